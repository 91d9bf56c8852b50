/*
 * Acts as a Modbus RTU master over a TCP socket, a UDP socket or a serial port, for a device whose
 * frames carry a three-byte header and an XOR mask taken from BKKEY. The request builders,
 * Read_Coilstate through Set_NetParameter, put station, function, address, count and CRC-16 into
 * Tcp_CommData.mTxData and call Tcp_Sends. Tcp_Sends masks and sends the frame, waits for a reply,
 * unmasks it, cuts out the reply frame and checks it by echo or by CRC. On the network path,
 * client_Connect starts ReceiveMsg on a background thread, which fills arrMsgRec and recLength and
 * raises RxDataFlag for the waiting sender. The serial path polls ComPort, which ComPort_Open must
 * have opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace ModbusManager
{
    /// <summary>
    /// Holds one connection, either a socket pair or a serial port, together with the receive state
    /// it shares with the background receive thread and the serial event handler.
    /// </summary>
    public class TCPUDP_Common
    {
        /// <summary>
        /// Created once per instance. ComPort_Open copies name, baud rate, parity, data bits and
        /// stop bits onto it before opening, so new settings take effect only after ComPort_Close.
        /// </summary>
        private SerialPort ComPort = new SerialPort();
        /// <summary>
        /// Read only by ComReceive. While it is true, pending serial bytes go into Rxbuffers; while
        /// it is false, they are thrown away with DiscardInBuffer.
        /// </summary>
        private bool recStatus = true;
        /// <summary>
        /// Set true only after ComPort.Open succeeds, and cleared by SetAfterClose. The serial
        /// branches of Tcp_Sends and Tcp_Sends1 return -1 at once while it is false, and
        /// ComPort_Open returns true without reopening while it is true.
        /// </summary>
        public bool ComPortIsOpen = false;//串口是否偂为开启
        /// <summary>
        /// Busy flag for a reply being collected. A send that finds it set returns -1 and bumps
        /// m_ListNo instead of sending. ComReceive also holds it while it reads.
        /// </summary>
        private bool Listening = false;//是否没有执行完
        /// <summary>
        /// Raised only while ComPort_Close or SetComLose runs, so ComReceive ignores data events
        /// that arrive during closing.
        /// </summary>
        private bool WaitClose = false;
        /// <summary>
        /// Written by ReceiveMsg and ComReceive and read by the sender's wait loop, which is why it
        /// is volatile. The frame parse loops also set it once a whole reply frame has been cut
        /// out.
        /// </summary>
        volatile bool RxDataFlag = false;
        /// <summary>
        /// Socket that carries requests and replies. client_Connect replaces it on every reconnect,
        /// and ReceiveMsg reads from it.
        /// </summary>
        private Socket clientSocket = null;
        /// <summary>
        /// Used only to test, within 500 ms, whether the endpoint answers before clientSocket
        /// connects. It is closed right after the test.
        /// </summary>
        private Socket probeSocket = null;
        /// <summary>
        /// Reply accumulation buffer of 2,097,152 bytes, filled by ReceiveMsg starting at offset
        /// recLength. Bytes beyond its end are dropped, not wrapped.
        /// </summary>
        private byte[] arrMsgRec = new byte[2097152];
        /// <summary>
        /// Count of valid bytes in arrMsgRec. The network paths set it to 0 just before sending, so
        /// only bytes that arrive after the request are counted.
        /// </summary>
        int recLength = 0;
        /// <summary>
        /// Last address asked for. Together with Old_In_Port it lets client_Connect reuse an open
        /// connection when the same address and port are requested again.
        /// </summary>
        string Old_In_IPAddress = "";
        string Old_In_Port = "";
        /// <summary>
        /// True once client_Connect has connected and started ReceiveMsg. It is cleared on a
        /// connect failure and on any exception in the network branch of Tcp_Sends, which forces
        /// the next call to rebuild the sockets.
        /// </summary>
        public bool client_Connect_Flag = false;//连接成功是否已完成
        private int sys_ControllerVer = 0;   //控制器对应的版本号
        /// <summary>
        /// Stop signal for ReceiveMsg: while it is true, the thread returns at its next pass.
        /// client_Connect raises it before tearing down and clears it just before starting the new
        /// thread.
        /// </summary>
        public bool ReceiveMsg_Flag=false;
        /// <summary>
        /// Handle of the current ReceiveMsg thread. client_Connect joins it so the old loop has
        /// finished before a new one is started.
        /// </summary>
        private Thread myReceive = null;
        /// <summary>
        /// Working list for reply bytes. Serial polling and ComReceive append raw bytes to it; the
        /// parse step then rebuilds it with only the extracted frame. It is set to null between
        /// these stages.
        /// </summary>
        protected List<byte> Rxbuffers ;
        /// <summary>
        /// Mask table of 256 entries. BK_Encryption and BK_Decode index it by a position that
        /// starts at the frame's key byte and steps by one modulo 256.
        /// </summary>
        static byte[] BKKEY = new byte[256];//frame key placeholder
        /// <summary>
        /// Key byte written into the header of each masked frame. It is incremented after each
        /// successful BK_Encryption and, being a byte, wraps from 255 to 0.
        /// </summary>
        private byte m_Key = 0;
        /// <summary>
        /// Counts sends rejected because Listening was set. When it passes 50 it resets to 0 and
        /// Listening is cleared, so the 52nd call after a stuck reply can proceed.
        /// </summary>
        private byte m_ListNo = 0;
        /// <summary>
        /// Unmasks a received frame. It returns -1 unless the frame starts with 0x42 0x4B, then
        /// takes byte 2 as the starting table index and XORs each following byte with BKKEY,
        /// stepping the index and wrapping 255 to 0. Returns 0 on success. An index error, from an
        /// E_Data shorter than 3 bytes or a P_Data shorter than E_Data.Length - 3, is caught and
        /// gives -1. Example: an 11-byte frame with key 254 yields 8 bytes masked with entries 254,
        /// 255, 0, 1, 2, 3, 4 and 5.
        /// </summary>
        public int BK_Decode(byte[] E_Data, byte[] P_Data)
        {
            int hr = -1;
            int j=0;
            int i=0;

            try
            {
                //判断e 0x42 L0x4B
                if (E_Data[0] != 0x42 || E_Data[1] != 0x4B) return hr;

                //D数据关键字
                i = E_Data[2];

                j = 0;
                // A frame of exactly 3 bytes runs no iterations and still returns 0, with nothing
                // written to P_Data.
                for (; j < E_Data.Length - 3; j++)
                {
                    P_Data[j] = (byte)(E_Data[j + 3] ^ BKKEY[i]);
                    i = i < 255 ? i + 1 : 0;
                }

                // Reached only when every byte has been written. If the loop throws partway
                // through, P_Data is left partly filled and -1 is returned.
                hr = 0;
            }
            catch
            {
            }

            return hr;
        }
        //数据蕚臭
        public int BK_Encryption(byte[] E_Data, byte[] P_Data, byte Keyword)
        {
            // Masks P_Data into E_Data, which needs P_Data.Length + 3 bytes, as the inverse of
            // BK_Decode. It walks back from the last byte with the table index counting down from
            // Keyword + length - 1, so byte k still uses index (Keyword + k) mod 256. Example:
            // Keyword 250 with 8 bytes starts at 257 - 256 = 1. Byte 7 uses entry 1, byte 6 entry
            // 0, byte 5 entry 255, down to byte 0 with entry 250 — the same sequence BK_Decode
            // uses for key 250. Returns 0, or -1 for overlong input or a too-short E_Data.
            int j= 0;
            int i = 0;
            int hr=-1;

            try
            {
                // Payloads over 252 bytes return -1 before anything is written, which keeps a
                // whole masked frame within 255 bytes.
                if (P_Data.Length > 252) return hr;

                i = Keyword + P_Data.Length - 1;
                // One subtraction is enough: with Keyword at most 255 and length at most 252, the
                // sum is at most 506, which becomes 250.
                if (i > 255) i -= 256;

                j= P_Data.Length;
                for (; j > 0; j--)
                {
                    E_Data[j + 2] = (byte)(P_Data[j - 1] ^ BKKEY[i]);
                    // Counts down, wrapping from 0 to 255, mirroring the upward wrap in BK_Decode.
                    i = i <= 0 ? 255 : i - 1;
                }
                // The header is written after the payload, so if the loop throws, the caller gets
                // -1 and an E_Data without its marker.
                E_Data[0] = 0x42;
                E_Data[1] = 0x4B;
                E_Data[2] = Keyword;

                hr = 0;
            }
            catch
            {
            }
            return hr;
        }

        /// <summary>
        /// 关闭端口后的设置
        /// </summary>
        private void SetAfterClose()
        {
            // Only the open flag changes; the SerialPort object is kept and reconfigured by the
            // next ComPort_Open.
            ComPortIsOpen = false;
        }
        /// <summary>
        /// 数据接受回调函数
        /// </summary>
        private void ComReceive(object sender, SerialDataReceivedEventArgs e)
        {
            // Has the SerialPort.DataReceived handler signature. Unless a close is in progress, it
            // reads every byte pending at that moment into Rxbuffers, creating the list if needed,
            // and raises RxDataFlag, holding Listening while it reads. With recStatus false it
            // discards the input instead. The finally block returns Listening to false even if the
            // read throws, so a failed read does not leave senders rejected.
            if (!WaitClose)
            {
                

                if (recStatus == true)
                {
                    try
                    {
                        Listening = true;
                       
                        // Sized from BytesToRead at this moment; bytes that arrive afterwards are
                        // left for the next event.
                        byte[] mybuf = new byte[ComPort.BytesToRead];
                        ComPort.Read(mybuf, 0, mybuf.Length);
                        if (Rxbuffers == null)
                        {
                            Rxbuffers = new List<byte>();
                        }
                        if (mybuf != null)
                        {
                      
                            Rxbuffers.AddRange(mybuf);


                        }
                        RxDataFlag = true;
           
                    }
                    finally
                    {
                        Listening = false;
                    }

                }
                else
                {
                    // Dropping the pending input here keeps it from appearing at the front of a
                    // later reply.
                    ComPort.DiscardInBuffer();
                }
            }
        }
        /// <summary>
        /// Called from the serial catch blocks once the port is found closed. It leaves WaitClose
        /// false and clears ComPortIsOpen, so later serial sends return -1 until ComPort_Open
        /// succeeds again.
        /// </summary>
        private void SetComLose()
        {
            WaitClose = true;
            WaitClose = false;
            SetAfterClose();
        }

        /// <summary>
        /// 连接啄
        /// </summary>
        /// <param name="In_IPAddress"></param>
        /// <param name="In_Port"></param>
        /// <returns></returns>
        public bool client_Connect(string In_IPAddress, string In_Port, string In_BdIPAddress, string In_BdPort)
        {
            // Opens, or reuses, the network connection used by the send methods. If the address
            // and port match the last request and the connected flag is set, it returns true at
            // once. Otherwise it closes both sockets, stops the old receive thread, and probes the
            // endpoint with a 500 ms asynchronous connect. It then connects clientSocket, binding
            // the given local endpoint first for UDP, and starts a new ReceiveMsg thread. Any
            // exception, such as a bad port string, bad address or refused connection, clears the
            // connected flag and returns false.
            bool r_Connect = false;
            try
            {
                // Same endpoint but flag cleared, for example after an exception in Tcp_Sends:
                // falls through and reconnects.
                if (Old_In_IPAddress == In_IPAddress && Old_In_Port == In_Port)
                {
                    if (client_Connect_Flag)
                        return true;

                }
                else
                {
                    Old_In_IPAddress = In_IPAddress;
                    Old_In_Port = In_Port;
                    // A different endpoint always forces a new connection, even if the old one is
                    // still up.
                    if (client_Connect_Flag) client_Connect_Flag = false;
                }

                // Raised before teardown so the old ReceiveMsg loop returns at its next check
                // instead of reading the socket being replaced.
                ReceiveMsg_Flag = true;
                // Closing the old sockets makes the old thread's next socket call throw, which
                // also ends it, so the Join below can return.
                if (probeSocket != null) SafeClose(probeSocket);
                if (clientSocket != null) SafeClose(clientSocket);
                if (myReceive != null) myReceive.Join();//the old ReceiveMsg thread ends before the flag is cleared

                // The same setting picks stream TCP or datagram UDP for both sockets, and later
                // decides whether a local endpoint is bound.
                if (Global_ParameterDLL.SystemTcpIpFlag)
                {
                    clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    probeSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                }
                else
                {
                    //UDP皕接
                    clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    probeSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                }

           
                // A non-numeric port throws here and an out-of-range one throws at BeginConnect;
                // either way the catch returns false.
                int iPort = int.Parse(In_Port);

                IAsyncResult mResult = probeSocket.BeginConnect(In_IPAddress, iPort, null, null);
                // Waits at most 500 ms for the probe; the calling thread blocks for that time when
                // the endpoint does not answer.
                mResult.AsyncWaitHandle.WaitOne(500, true);
                // Only completion is tested, not success. A refused connect that completes within
                // 500 ms passes here, then fails in clientSocket.Connect and lands in the catch.
                if (!mResult.IsCompleted)
                {
                    SafeClose(probeSocket);
                    SafeClose(clientSocket);
                    return r_Connect;
                }

                // The probe is closed after the test, leaving clientSocket as the only open
                // socket.
                if (probeSocket != null) SafeClose(probeSocket);


                // IPAddress.Parse accepts only a literal address, so a host name that BeginConnect
                // accepted still fails here and returns false.
                IPAddress ip = IPAddress.Parse(In_IPAddress);
                IPEndPoint endpoint = new IPEndPoint(ip, int.Parse(In_Port));



                if (Global_ParameterDLL.SystemTcpIpFlag == false)
                {
                    IPAddress Bd = IPAddress.Parse(In_BdIPAddress);
                    IPEndPoint Bdendpoint = new IPEndPoint(Bd, int.Parse(In_BdPort));

                    // For UDP, the local address and port from In_BdIPAddress and In_BdPort are
                    // bound before connecting, so replies come back to that port. The TCP path
                    // ignores both values.
                    clientSocket.Bind(Bdendpoint);
                }
                // For UDP, Connect only fixes the default remote endpoint for Send and the source
                // filter for Receive.
                clientSocket.Connect(endpoint);

                // Cleared only after the old thread has been joined, so the old loop cannot miss
                // the stop signal. It is cleared before Start so the new loop does not exit at
                // once.
                ReceiveMsg_Flag = false;
                myReceive = new Thread(new ThreadStart(ReceiveMsg));
                // Background, so an open connection does not keep the process alive at exit.
                myReceive.IsBackground = true;
                myReceive.Start();

                client_Connect_Flag = true;
                return true;
             
            }
            catch (Exception)
            {
                client_Connect_Flag = false;
                return false;
            }
        }
       /// <summary>
       /// Shuts down both directions, then closes, each step in its own try. A socket that was
       /// never connected makes Shutdown throw but is still closed. Null is ignored.
       /// </summary>
       public void SafeClose(Socket socket)
       {
            if (socket != null)
            {
                try
                {
                    socket.Shutdown(SocketShutdown.Both);
                }
                catch { }
                try
                {
                    socket.Close();
                }
                catch { }
            }
        }
       
        /// <summary>
        /// TCPモ式傦人翊当法
        /// </summary>
        public int Tcp_Sends(Tcp_CommData mData)
        {
            // Sends the request frame already in mData.mTxData and judges the reply, returning 0
            // when it is accepted and -1 otherwise. Network branch: connect or reuse, mask with
            // m_Key, send, wait for ReceiveMsg, copy arrMsgRec, unmask and cut out the frame.
            // Serial branch: mask, write, poll ComPort up to an expected length, unmask and cut
            // out the frame. Both branches store the extracted frame in mData.mRxData and hex text
            // of request and reply in mTxData2 and mRxData2. mTxData needs at least two bytes,
            // because its first two are read before any try block.
            int retByte = -1;

            int waitT = mData.mWaittime;
            int txLen;
            string TxData_str = "";
            string RxData_str = "";
            byte[] TxData_byte = null;
            byte[] RxData_byte = null;
            byte[] RxData_Decode = null;
            double timeoutCount = 0;
            byte stationNo = mData.mTxData[0];
            byte functionCode = mData.mTxData[1];
            byte loCRC = 0;
            byte hiCRC = 0;


            if (!mData.UsingSerialPortFlag)
            {
                
                //TCP Data

                if (waitT == 0) waitT = 120;

                try
                {

                    // Busy guard. While a reply is being collected, the call returns -1 and
                    // counts; the 51st rejected call resets the count, clears Listening and still
                    // returns -1, so the next call can proceed.
                    if (Listening)
                    {
                        m_ListNo++;
                        if (m_ListNo > 50)
                        {
                            m_ListNo = 0;
                            Listening = false;
                        }
                        return retByte;
                    }

                    TxData_str = "";
                    RxData_str = "";
                    mData.mRxData2 = "";
                    mData.mTxData2 = "";

                    // Reuses the open connection when the endpoint is unchanged and still flagged
                    // connected. A failed connect returns -1 before anything is built.
                    if (!client_Connect(mData.mIPAddress, mData.mIPport, mData.mBdIPAddress, mData.mBdIPport))
                    {
                        return retByte;
                    }

                    TxData_byte = new byte[mData.mTxData.Length];
                    // The three extra bytes hold the 0x42 0x4B marker and the key byte written by
                    // BK_Encryption.
                    Byte[] Tx_Buffer = new byte[TxData_byte.Length + 3];


                    txLen = 0;
                    for (int i = 0; i < mData.mTxData.Length; i++)
                    {
                        DispatcherHelper.DoEvents();
                        TxData_byte[txLen++] = mData.mTxData[i];
                        TxData_str = TxData_str + mData.mTxData[i].ToString("X2") + " ";
                    }

                    if (m_Key > 255) m_Key = 0;
                    // Masks with the current key. Requests longer than 252 bytes return -1 here
                    // without being sent.
                    retByte = BK_Encryption(Tx_Buffer, TxData_byte, m_Key);
                    if (retByte != 0) return retByte;
                    retByte = -1;
                    // The key advances only after a successful mask, so consecutive frames carry
                    // consecutive key bytes, with 255 wrapping to 0.
                    m_Key++;

                    mData.mTxData2 = TxData_str;
                    Global_Parameter.mTxData2 = mData.mTxData2;
                    // Cleared just before sending so the wait below reacts only to data ReceiveMsg
                    // stores after this point.
                    RxDataFlag = false;
                    recLength = 0;
                    clientSocket.Send(Tx_Buffer);

                    DateTime myNow = System.DateTime.Now;
                    TimeSpan myCount = System.DateTime.Now - myNow;
                    // Busy-waits until ReceiveMsg stores a chunk or waitT ms pass (120 ms by
                    // default). The first stored chunk ends the wait, and whatever recLength holds
                    // at that moment is used.
                    while (!RxDataFlag && myCount.TotalMilliseconds < waitT)
                    {
                        DispatcherHelper.DoEvents();
                        myCount = System.DateTime.Now - myNow;
                    }
                    // No bytes arrived within the wait: clear the busy flag and return -1.
                    if (recLength <= 0)
                    {
                        Listening = false;
                        return retByte;
                    }

                    RxData_byte = new byte[recLength];
                    // The unmasked reply is 3 bytes shorter than what was received. Fewer than 3
                    // received bytes make this size negative, which throws into the catch and
                    // drops the connected flag.
                    RxData_Decode = new byte[recLength - 3];
                    for (int i = 0; i < recLength; i++)
                    {
                        RxData_byte[i] = arrMsgRec[i];

                    }

                    // Clears anything left in the list so the parse below starts from an empty
                    // frame.
                    Rxbuffers = null;
                    retByte = BK_Decode(RxData_byte, RxData_Decode);
                    if (retByte != 0)
                    {
                        Listening = false;
                        return retByte;
                    }
                    retByte = -1;

                    int stationFound = 0;
                    int functionFound = 0;
                    int headAdded = 0;
                    byte byteCount = 0;
                    byte rxCount = 0;
                    byte[] headBytes = new byte[3];
                    byte[] rxBytes = new byte[1];

                   
                    Listening = false;

                    stationFound = 0;
                    rxCount = 0;

                    if (Rxbuffers == null)
                    {
                        Rxbuffers = new List<byte>();
                    }

                    // Cuts the reply frame out of the unmasked bytes. Bytes are skipped until one
                    // equals the request's station number, then until one equals its function
                    // code. For reads, meaning functions other than 05, 06, 0F and 10, the next
                    // byte is the byte count; the three header bytes go into Rxbuffers, and data
                    // and CRC bytes follow until rxCount reaches byteCount + 5. Example: reading 3
                    // registers gives byte count 6, so the loop stops at 11 bytes (3 header, 6
                    // data, 2 CRC).
                    for (int i = 0; i < RxData_Decode.Length; i++)
                    {
                        rxBytes[0] = RxData_Decode[i];
                        if (stationFound == 0)
                        {
                            if (rxBytes[0] == stationNo)
                            {
                                stationFound = 1;
                                rxCount++;
                                headBytes[0] = rxBytes[0];
                            }
                        }
                        else if (functionFound == 0)
                        {
                            if ((rxBytes[0] == functionCode))
                            {
                                functionFound = 1;
                                rxCount++;
                                headBytes[1] = rxBytes[0];
                            }
                        }
                        else if ((byteCount == 0) && (functionCode != 0x05) && (functionCode != 0x06) && (functionCode != 0x10) && (functionCode != 0x0F))
                        {
                            // The count byte is taken from the reply, not from the request, so it
                            // alone decides how many further bytes are kept.
                            byteCount = rxBytes[0];
                            rxCount++;
                            headBytes[2] = rxBytes[0];
                            Rxbuffers.AddRange(headBytes);
                        }
                        else if ((functionCode == 0x05) || (functionCode == 0x06) || (functionCode == 0x10) || (functionCode == 0x0F))
                        {
                            // Write replies are a fixed 8 bytes: station, function, two address
                            // bytes, two value or count bytes, and CRC. The third byte completes
                            // the header and the rest are appended one by one. Example: 01 06 00
                            // 10 00 2A followed by two CRC bytes stops at rxCount 8.
                            rxCount++;
                            if (headAdded == 0)
                            {
                                headAdded = 1;
                                headBytes[2] = rxBytes[0];
                                Rxbuffers.AddRange(headBytes);
                            }
                            else
                            {
                                Rxbuffers.AddRange(rxBytes);
                            }

                            if (rxCount == 8)
                            {
                                RxDataFlag = true;
                                break;
                            }
                        }
                        else
                        {
                            Rxbuffers.AddRange(rxBytes);
                            rxCount++;
                            // If the unmasked data ends before byteCount + 5 bytes, the loop
                            // simply runs out and the short frame goes on to the CRC check.
                            if (rxCount >= (byteCount + 5))
                            {
                                RxDataFlag = true;
                                break;
                            }
                        }
                    }

                    Listening = false;

                    // Without a station and function match there is nothing to check, so the
                    // result is -1.
                    if (Rxbuffers.Count <=0)
                    {
                        Listening = false;
                        return retByte;
                    }


                    if (Rxbuffers != null)
                    {
                        byte[] Lo_RxBuffers = new byte[Rxbuffers.Count];
                        for (int i = 0; i < Rxbuffers.Count; i++)
                        {
                            Lo_RxBuffers[i] = Rxbuffers[i];
                            RxData_str = RxData_str + Lo_RxBuffers[i].ToString("X2") + " ";
                        }

                        mData.mRxData2 = RxData_str;
                        Global_Parameter.mRxData2 = mData.mRxData2;
                        mData.mRxData = Lo_RxBuffers;
                        // Replies to 05 and 06 must echo the request byte for byte. retByte
                        // becomes 0 after each matching byte; a mismatch, or a reply shorter than
                        // the request, leaves -1.
                        if ((functionCode == 0x05) || (functionCode == 0x06))
                        {
                            for (int i = 0; i < mData.mTxData.Length; i++)
                            {
                                if (i >= Lo_RxBuffers.Length || Lo_RxBuffers[i] != mData.mTxData[i])
                                {
                                    retByte = -1;
                                    break;
                                }
                                retByte = 0;
                            }
                        }
                        else
                        {
                            // Other replies pass when the CRC of all but the last two bytes equals
                            // those two bytes, low byte first, which is the order the request
                            // builders use.
                            CalculateCRC(Lo_RxBuffers, Rxbuffers.Count - 2, out hiCRC, out loCRC);
                            if ((loCRC == Lo_RxBuffers[Rxbuffers.Count - 2]) && (hiCRC == Lo_RxBuffers[Rxbuffers.Count - 1]))
                            {
                                retByte = 0;
                            }
                        }

                        Rxbuffers = null;
                    }
               
                    // Reset so the next wait starts from an empty receive count.
                    recLength = 0;
                }
                catch (Exception)
                {
                    // Any exception, such as a short reply or a failed send, clears the connected
                    // flag. The next call's client_Connect then skips its reuse shortcut and
                    // rebuilds the sockets.
                    client_Connect_Flag = false;

                }

                Listening = false;
                return retByte;
            }

            //串口模式
            else
            {
                // Serial wait defaults: 500 ms when mFNo is 8, 9 or 10, which Read_ModuleSn,
                // Get_NetParameter and Set_NetParameter set, and 80 ms otherwise. A nonzero
                // mWaittime is used as given.
                if (waitT == 0) waitT = (mData.mFNo == 8 || mData.mFNo == 9 || mData.mFNo == 10) ? 500 : 80;

                try
                {
                    TxData_str = "";
                    RxData_str = "";
                    mData.mRxData2 = "";
                    mData.mTxData2 = "";

                    // A closed port fails at once with -1, before the busy check, so calls on a
                    // closed port do not count toward m_ListNo.
                    if (!ComPortIsOpen)
                    {
                        return retByte;
                    }
                    if (Listening)
                    {
                        m_ListNo++;
                        if (m_ListNo > 50)
                        {
                            m_ListNo = 0;
                            Listening = false;//可以产生新的事了
                        }
                        return retByte;
                    }

                    TxData_byte = new byte[mData.mTxData.Length];
                    Byte[] Tx_Buffer = new byte[TxData_byte.Length +3];

                

                    txLen = 0;
                    int mylen;
                    for (int i = 0; i < mData.mTxData.Length; i++)
                    {

                        TxData_byte[txLen++] = mData.mTxData[i];
                        TxData_str = TxData_str + mData.mTxData[i].ToString("X2") + " ";
                    }

                    if (m_Key > 255) m_Key = 0;
                    retByte = BK_Encryption(Tx_Buffer, TxData_byte, m_Key);
                    if (retByte != 0) return retByte;
                    m_Key++;
                    retByte = -1;

                    mData.mTxData2 = TxData_str;
                    Global_Parameter.mTxData2 = mData.mTxData2;

                    // Writes the masked frame in pieces of up to 1000 bytes. Example: an 11-byte
                    // frame gives mylen 0, so the loop is skipped and the remainder write sends
                    // all 11 bytes.
                    mylen = Tx_Buffer.Length / 1000;
                    for (int i = 0; i < mylen; i++)
                    {
                        ComPort.Write(Tx_Buffer, i * 1000, 1000);
                    }

                    if (Tx_Buffer.Length % 1000 != 0)
                    {
                        ComPort.Write(Tx_Buffer, mylen * 1000, Tx_Buffer.Length % 1000);
                    



                    }

                    mData.mRxData = null;
                    // Marks a reply as being collected; calls arriving before it is cleared are
                    // turned away by the busy check.
                    Listening = true;//应该是决定是否开始了接受

                    int stationFound = 0;
                    int functionFound = 0;
                    int headAdded = 0;
                    byte byteCount = 0;
                    byte rxCount = 0;
                    byte[] headBytes = new byte[3];
                    byte[] rxBytes = new byte[1];


                    //reply length: "BK" 3 + 01/02 a bit per coil or input, 03 two bytes per register, 05/06/0F/10 8 bytes
                    int rxNumber = mData.mTxData[4] << 8 | mData.mTxData[5];
                    // Expected serial reply length, including the 3-byte mask header. Examples:
                    // function 03 for 10 registers gives 3 + 5 + 20 = 28; function 01 for 13 coils
                    // gives 3 + 5 + (13 + 7) / 8 = 10; writes (05, 06, 0F, 10) give 3 + 8 = 11.
                    int rxLength = 3 + ((functionCode == 0x01 || functionCode == 0x02) ? 5 + (rxNumber + 7) / 8 : (functionCode == 0x03) ? 5 + rxNumber * 2 : 8);

                    // Cleared before polling; the loop also ends early if it becomes true.
                    RxDataFlag = false;
                    DateTime myNow = System.DateTime.Now;
                    timeoutCount = (System.DateTime.Now - myNow).TotalMilliseconds;
                    Rxbuffers = new List<byte>();
                    // Polls the port one byte at a time until rxLength bytes have arrived or waitT
                    // ms pass. Read errors are swallowed and polling continues. The elapsed time
                    // is measured before the reads, so one more drain of the port can happen after
                    // the deadline.
                    while (!RxDataFlag && timeoutCount < waitT)
                    {
                        timeoutCount = (System.DateTime.Now - myNow).TotalMilliseconds;
                        try
                        {
                            while (ComPort.BytesToRead > 0)
                            {

                                ComPort.Read(rxBytes, 0, 1);
                                Rxbuffers.AddRange(rxBytes);
                            }

                            if (Rxbuffers.Count >= rxLength)   //the whole reply, "BK" header included
                            {
                                break;
                            }



                        }
                        catch (Exception)
                        {

                        }
                    }

                    // Nothing arrived in time: clear the busy flag and return -1.
                    if (Rxbuffers.Count <= 0)
                    {
                        Listening = false;
                        return retByte;
                    }


                    RxData_byte  = new byte[Rxbuffers.Count];
                    // Room for the unmasked payload. Fewer than 3 received bytes make this size
                    // negative, which throws into the catch below and returns -1.
                    RxData_Decode = new byte[Rxbuffers.Count-3];
                    for (int i = 0; i < Rxbuffers.Count; i++)
                    {
                        RxData_byte[i] = Rxbuffers[i];
                    }
                    // Released here and recreated below to hold only the extracted frame.
                    Rxbuffers = null;
                        retByte = BK_Decode(RxData_byte, RxData_Decode);
                        if (retByte != 0)
                        {
                            Listening = false;
                            return retByte;
                        }
                        retByte = -1;
                    Listening = false;

                    stationFound = 0;
                    rxCount = 0;

                    if (Rxbuffers == null)
                    {
                        Rxbuffers = new List<byte>();
                    }

                    for (int i = 0; i < RxData_Decode.Length; i++)
                    {
                        rxBytes[0] = RxData_Decode[i];
                        if (stationFound == 0)
                        {
                            if (rxBytes[0] == stationNo)
                            {
                                stationFound = 1;
                                rxCount++;
                                headBytes[0] = rxBytes[0];
                            }
                        }
                        else if (functionFound == 0)
                        {
                            if ((rxBytes[0] == functionCode))
                            {
                                functionFound = 1;
                                rxCount++;
                                headBytes[1] = rxBytes[0];
                            }
                        }
                        else if ((byteCount == 0) && (functionCode != 0x05) && (functionCode != 0x06) && (functionCode != 0x10) && (functionCode != 0x0F))
                        {
                            byteCount = rxBytes[0];
                            rxCount++;
                            headBytes[2] = rxBytes[0];
                            Rxbuffers.AddRange(headBytes);
                        }
                        else if ((functionCode == 0x05) || (functionCode == 0x06) || (functionCode == 0x10) || (functionCode == 0x0F))
                        {
                            rxCount++;
                            if (headAdded == 0)
                            {
                                headAdded = 1;
                                headBytes[2] = rxBytes[0];
                                Rxbuffers.AddRange(headBytes);
                            }
                            else
                            {
                                Rxbuffers.AddRange(rxBytes);
                            }

                            if (rxCount == 8)
                            {
                                RxDataFlag = true;
                                break;
                            }
                        }
                        else
                        {
                            Rxbuffers.AddRange(rxBytes);
                            rxCount++;
                            
                            if (rxCount >= (byteCount + 5))
                            {
                                RxDataFlag = true;
                                break;
                            }

                        }
                    }
                 

                    Listening = false;
                   
                    if (Rxbuffers != null)
                    {
                        byte[] Lo_RxBuffers=new byte[Rxbuffers.Count];
                        for (int i = 0; i < Rxbuffers.Count; i++)
                        {
                            Lo_RxBuffers[i] = Rxbuffers[i];
                            RxData_str = RxData_str + Lo_RxBuffers[i].ToString("X2") + " ";
                        }

                        mData.mRxData2 = RxData_str;
                        Global_Parameter.mRxData2 = mData.mRxData2;
                        mData.mRxData = Lo_RxBuffers;

                        //Modbus/RTU协议数之gH校介对其它务彭摺
                        //LRC├块之g品笔项Modbus/ASCII协议者¥一样嗍Modbus/RTU协议校samp;怓

                        if ((functionCode == 0x05) || (functionCode == 0x06))
                        {
                            // Starts at 0 so the echo loop only has to reset it on a mismatch; the
                            // outcome matches the network branch, which sets it per byte.
                            retByte = 0;
                            for (int i = 0; i < mData.mTxData.Length; i++)
                            {
                                if (i >= Lo_RxBuffers.Length || Lo_RxBuffers[i] != mData.mTxData[i])
                                {
                                    retByte = -1;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            CalculateCRC(Lo_RxBuffers, Rxbuffers.Count - 2, out hiCRC, out loCRC);
                            if ((loCRC == Lo_RxBuffers[Rxbuffers.Count - 2]) && (hiCRC == Lo_RxBuffers[Rxbuffers.Count - 1]))
                            {
                                retByte = 0;
                            }
                        }

              

                        Rxbuffers = null;
                    }
                }
                catch
                {
                    // On any exception the busy flag is cleared. If the port has meanwhile closed,
                    // SetComLose marks it closed so later sends fail fast until ComPort_Open.
                    Listening = false;
                    if (!ComPort.IsOpen) SetComLose();
                }

                return retByte;
            }
        }

        
        /// <summary>
        /// Variant of Tcp_Sends that sends mData.mTxData without the 3-byte header or masking and
        /// parses the reply exactly as received. The network branch waits for ReceiveMsg as
        /// Tcp_Sends does. The serial branch has no expected length, so it keeps reading until
        /// waitT ms pass unless RxDataFlag is raised, which ComReceive does. Unlike Tcp_Sends, the
        /// network catch leaves client_Connect_Flag unchanged, so a connection whose send threw is
        /// reused on the next call.
        /// </summary>
        public int Tcp_Sends1(Tcp_CommData mData)
        {
            int retByte = -1;

            int waitT = mData.mWaittime;
            byte loCRC = 0;
            byte hiCRC = 0;
            string TxData_str = "";
            string RxData_str = "";
            byte[] RxData = null;
            byte[] TxData_byte = null;
            double timeoutCount = 0;
            byte stationNo = mData.mTxData[0];
            byte functionCode = mData.mTxData[1];
         
      

            // The default applies to both branches here, unlike Tcp_Sends, whose serial branch
            // chooses between 80 and 500 ms.
            if (waitT == 0) waitT = 120;

            if (!mData.UsingSerialPortFlag)
            {
                //TCP Data

                
                try
                {
                    if (Listening)
                    {
                        m_ListNo++;
                        if (m_ListNo > 50)
                        {
                            m_ListNo = 0;
                            Listening = false;//可以产生新的事了
                        }
                        return retByte;
                    }
                    // Makes a single attempt; the break at its end exits on success, and otherwise
                    // the loop just finishes.
                    for (int j = 0; j < 1; j++)
                    {
                        TxData_str = "";
                        RxData_str = "";
                        mData.mRxData2 = "";
                        mData.mTxData2 = "";

                        if (!client_Connect(mData.mIPAddress, mData.mIPport, mData.mBdIPAddress, mData.mBdIPport))
                        {
                            return retByte;
                        }

                        for (int i = 0; i < mData.mTxData.Length; i++)
                        {
                            TxData_str = TxData_str + mData.mTxData[i].ToString("X2") + " ";
                        }

                        mData.mTxData2 = TxData_str;
                        Global_Parameter.mTxData2 = mData.mTxData2;

                        RxDataFlag = false;
                        recLength = 0;
                        // The raw request, CRC included, goes out unmasked.
                        clientSocket.Send(mData.mTxData);

                        DateTime myNow = System.DateTime.Now;
                        TimeSpan myCount = System.DateTime.Now - myNow;
                        while (!RxDataFlag && myCount.TotalMilliseconds < waitT)
                        {
                            DispatcherHelper.DoEvents();
                            myCount = System.DateTime.Now - myNow;
                        }
                        // With no bytes received the attempt ends with -1. Otherwise the received
                        // bytes go straight to the frame parser without unmasking.
                        if (recLength > 0)
                        {
                            RxData = new byte[recLength];
                            for (int i = 0; i < recLength; i++)
                            {
                                RxData[i] = arrMsgRec[i];
                            }

                            Rxbuffers = null;
                            retByte = -1;

                            try
                            {
                                int stationFound = 0;
                                int functionFound = 0;
                                int headAdded = 0;
                                byte byteCount = 0;
                                byte rxCount = 0;
                                byte[] headBytes = new byte[3];
                                byte[] rxBytes = new byte[1];

                                if (Rxbuffers == null)
                                {
                                    Rxbuffers = new List<byte>();
                                }

                                // Same station, function and byte-count state machine as in
                                // Tcp_Sends, reading RxData directly.
                                for (int i = 0; i < recLength; i++)
                                {
                                    if (stationFound == 0)
                                    {
                                        if (RxData[i] == stationNo)
                                        {
                                            stationFound = 1;
                                            rxCount++;
                                            headBytes[0] = RxData[i];
                                        }
                                    }
                                    else if (functionFound == 0)
                                    {
                                        if ((RxData[i] == functionCode))
                                        {
                                            functionFound = 1;
                                            rxCount++;
                                            headBytes[1] = RxData[i];
                                        }
                                    }
                                    else if ((byteCount == 0) && (functionCode != 0x05) && (functionCode != 0x06) && (functionCode != 0x10) && (functionCode != 0x0F))
                                    {
                                        byteCount = RxData[i];
                                        rxCount++;
                                        headBytes[2] = RxData[i];
                                        Rxbuffers.AddRange(headBytes);
                                    }
                                    else if ((functionCode == 0x05) || (functionCode == 0x06) || (functionCode == 0x10) || (functionCode == 0x0F))
                                    {
                                        rxCount++;
                                        if (headAdded == 0)
                                        {
                                            headAdded = 1;
                                            headBytes[2] = RxData[i];
                                            Rxbuffers.AddRange(headBytes);
                                        }
                                        else
                                        {
                                            rxBytes[0] = RxData[i];
                                            Rxbuffers.AddRange(rxBytes);
                                        }

                                        if (rxCount == 8)
                                        {
                                            RxDataFlag = true;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        rxBytes[0] = RxData[i];
                                        Rxbuffers.AddRange(rxBytes);

                                        rxCount++;
                                        if (rxCount >= (byteCount + 5))
                                        {
                                            RxDataFlag = true;
                                            break;
                                        }

                                    }
                                    // Zeroes each consumed received byte. The byte that completes
                                    // a frame is left as it was, because the break skips this
                                    // line.
                                    RxData[i] = 0;
                                }

                            }
                            finally
                            {
                            }


                            if (Rxbuffers != null)
                            {
                                byte[] Lo_RxBuffers = new byte[Rxbuffers.Count];
                                for (int i = 0; i < Rxbuffers.Count; i++)
                                {
                                    Lo_RxBuffers[i] = Rxbuffers[i];
                                    RxData_str = RxData_str + Lo_RxBuffers[i].ToString("X2") + " ";
                                }

                                mData.mRxData2 = RxData_str;
                                Global_Parameter.mRxData2 = mData.mRxData2;
                                mData.mRxData = Lo_RxBuffers;

                                //Modbus/RTU协议数之gH校介对其它务彭摺
                                //LRC├块之g品笔项Modbus/ASCII协议者¥一样嗍Modbus/RTU协议校samp;怓

                                if ((functionCode == 0x05) || (functionCode == 0x06))
                                {
                                    for (int i = 0; i < mData.mTxData.Length; i++)
                                    {
                                        if (i >= Lo_RxBuffers.Length || Lo_RxBuffers[i] != mData.mTxData[i])
                                        {
                                            retByte = -1;
                                            break;
                                        }
                                        retByte = 0;
                                    }
                                }
                                else
                                {
                                    CalculateCRC(Lo_RxBuffers, Rxbuffers.Count - 2, out hiCRC, out loCRC);
                                    if ((loCRC == Lo_RxBuffers[Rxbuffers.Count - 2]) && (hiCRC == Lo_RxBuffers[Rxbuffers.Count - 1]))
                                    {
                                        retByte = 0;
                                    }
                                }

                                Rxbuffers = null;
                            }
                            recLength = 0;
                        }

                        if (retByte == 0) break;
                    }
                }
                catch
                {
                }

                // Also reached after a swallowed exception, so the busy flag is cleared on that
                // path as well.
                Listening = false;
                return retByte;
            }

            //串口模式
            else
            {

                try
                {
                    TxData_str = "";
                    RxData_str = "";
                    mData.mRxData2 = "";
                    mData.mTxData2 = "";

                    if (!ComPortIsOpen)
                    {
                        return retByte;
                    }
                    if (Listening)
                    {
                        m_ListNo++;
                        if (m_ListNo > 50)
                        {
                            m_ListNo = 0;
                            Listening = false;//可以产生新的事了
                        }
                        return retByte;
                    }

                    // Sends the caller's own array, unmasked; no copy is made.
                    TxData_byte = mData.mTxData;


                    for (int i = 0; i < mData.mTxData.Length; i++)
                    {
                        TxData_str = TxData_str + mData.mTxData[i].ToString("X2") + " ";
                    }

                    if (m_Key > 255) m_Key = 0;

                    mData.mTxData2 = TxData_str;
                    Global_Parameter.mTxData2 = mData.mTxData2;

                    int mylen;
                    mylen = TxData_byte.Length / 1000;
                    for (int i = 0; i < mylen; i++)
                    {
                        ComPort.Write  (TxData_byte, i * 1000, 1000);
                    }

                    if (TxData_byte.Length % 1000 != 0)
                    {
                        ComPort.Write(TxData_byte, mylen * 1000, TxData_byte.Length % 1000);
                    }

                    mData.mRxData = null;


                    RxDataFlag = false;
                    DateTime myNow = System.DateTime.Now;
                    timeoutCount = (System.DateTime.Now - myNow).TotalMilliseconds;

                    // Reuses a list that already exists, so any bytes ComReceive stored before
                    // this request are parsed together with the reply.
                    if (Rxbuffers == null)
                    {
                        Rxbuffers = new List<byte>();
                    }

                    byte[] tempBuffers = new byte[1];
                    // Set only after the write, so the busy check covers the reply wait and the
                    // parse.
                    Listening = true;
                    // Without an expected length, this loop ends only when RxDataFlag is raised or
                    // after the full waitT.
                    while (!RxDataFlag && timeoutCount < waitT)
                    {
                        DispatcherHelper.DoEvents();

                        timeoutCount = (System.DateTime.Now - myNow).TotalMilliseconds;

                        try
                        {
                            while (ComPort.BytesToRead > 0)
                            {
                                ComPort.Read(tempBuffers, 0, 1);
                                Rxbuffers.AddRange(tempBuffers);
                            }
                        }
                        catch
                        {
                        }
                    }

                    // Nothing was received within the wait: clear the busy flag and return -1.
                    if (Rxbuffers.Count <= 0)
                    {
                        Listening = false;
                        return retByte;
                    }

                    RxData = new byte[Rxbuffers.Count];
                    for (int i = 0; i < Rxbuffers.Count; i++)
                    {
                        RxData[i] = Rxbuffers[i];
                    }
                    // Released here and recreated below for the extracted frame.
                    Rxbuffers = null;
                   

                    Listening = false;

                    int stationFound = 0;
                    int functionFound = 0;
                    int headAdded = 0;
                    byte byteCount = 0;
                    byte rxCount = 0;
                    byte[] headBytes = new byte[3];

                    if (Rxbuffers == null)
                    {
                        Rxbuffers = new List<byte>();
                    }
                  
                    // Same frame extraction as in Tcp_Sends, applied to the raw, unmasked bytes.
                    for (int i = 0; i < RxData.Length; i++)
                    {
                        tempBuffers[0] = RxData[i];
                        if (stationFound == 0)
                        {
                            if (tempBuffers[0] == stationNo)
                            {
                                stationFound = 1;
                                rxCount++;
                                headBytes[0] = tempBuffers[0];

                            }
                        }
                        else if (functionFound == 0)
                        {
                            if ((tempBuffers[0] == functionCode))
                            {
                                functionFound = 1;
                                rxCount++;
                                headBytes[1] = tempBuffers[0];
                            }
                        }
                        else if ((byteCount == 0) && (functionCode != 0x05) && (functionCode != 0x06) && (functionCode != 0x10) && (functionCode != 0x0F))
                        {
                            byteCount = tempBuffers[0];
                            rxCount++;
                            headBytes[2] = tempBuffers[0];
                            Rxbuffers.AddRange(headBytes);
                        }
                        else if ((functionCode == 0x05) || (functionCode == 0x06) || (functionCode == 0x10) || (functionCode == 0x0F))
                        {
                            rxCount++;
                            if (headAdded == 0)
                            {
                                headAdded = 1;
                                headBytes[2] = tempBuffers[0];
                                Rxbuffers.AddRange(headBytes);
                            }
                            else
                            {
                                Rxbuffers.AddRange(tempBuffers);
                            }

                            if (rxCount == 8)
                            {
                                RxDataFlag = true;
                                break;
                            }
                        }
                        else
                        {
                            Rxbuffers.AddRange(tempBuffers);
                            rxCount++;
                            
                            if (rxCount >= (byteCount + 5))
                            {
                                RxDataFlag = true;
                                break;
                            }
                        }
                    }

                    Listening = false;
                    if (Rxbuffers != null)
                    {
                        byte[] Lo_RxBuffers = new byte[Rxbuffers.Count];
                        for (int i = 0; i < Rxbuffers.Count; i++)
                        {
                            Lo_RxBuffers[i] = Rxbuffers[i];
                            RxData_str = RxData_str + Lo_RxBuffers[i].ToString("X2") + " ";
                        }

                        mData.mRxData2 = RxData_str;
                        Global_Parameter.mRxData2 = mData.mRxData2;
                        mData.mRxData = Lo_RxBuffers;

                        //Modbus/RTU协议数之gH校介对其它务彭摺
                        //LRC├块之g品笔项Modbus/ASCII协议者¥一样嗍Modbus/RTU协议校samp;怓

                        if ((functionCode == 0x05) || (functionCode == 0x06))
                        {
                            for (int i = 0; i < mData.mTxData.Length; i++)
                            {
                                if (i >= Lo_RxBuffers.Length || Lo_RxBuffers[i] != mData.mTxData[i])
                                {
                                    retByte = -1;
                                    break;
                                }
                                retByte = 0;
                            }
                        }
                        else
                        {
                            CalculateCRC(Lo_RxBuffers, Rxbuffers.Count - 2, out hiCRC, out loCRC);
                            if ((loCRC == Lo_RxBuffers[Rxbuffers.Count - 2]) && (hiCRC == Lo_RxBuffers[Rxbuffers.Count - 1]))
                            {
                                retByte = 0;
                            }
                        }

                        Rxbuffers = null;
                    }
                }
                catch
                {
                    // Same failure handling as the serial branch of Tcp_Sends.
                    Listening = false;
                    if (!ComPort.IsOpen) SetComLose();
                }

                return retByte;
            }



        }

        /// <summary>
        /// 苡姹韪
        /// </summary>
        public void ReceiveMsg()
        {
            // Background receive loop started by client_Connect. Every 10 ms it reads up to 1024
            // available bytes from clientSocket, appends them to arrMsgRec at recLength and raises
            // RxDataFlag for the waiting sender. It returns when ReceiveMsg_Flag is set, leaves
            // the loop when Receive returns 0 or less, and ends quietly on any exception, for
            // example after SafeClose has closed the socket. Only the zero-length case reaches the
            // final RxDataFlag assignment.
            int wRecLen=0;
            byte[] buffer = new byte[1024];
            try
            {
                // Starts the count fresh for the new connection; the senders also reset it before
                // each request.
                recLength = 0;
                while (true)
                {
                    // Checked at the top of each pass, so client_Connect's Join returns within
                    // roughly one sleep interval.
                    if (ReceiveMsg_Flag) return;
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(10);

                    // Receive is called only when data is already waiting, so the thread does not
                    // block inside Receive and keeps seeing the stop flag.
                    if (clientSocket.Available > 0 && clientSocket != null)
                    {
                        wRecLen = clientSocket.Receive(buffer);
                        // A return of 0 means the peer closed the connection. Leaving the loop
                        // raises RxDataFlag, so a waiting sender stops waiting at once.
                        if (wRecLen <= 0)
                        {
                            break;
                        }
                        // Appends after the bytes already stored and copies only what fits.
                        // Example: recLength 2,097,000 and a 300-byte chunk leave 152 bytes of
                        // room, so 152 bytes are copied and recLength becomes 2,097,152. Later
                        // chunks copy nothing but still raise RxDataFlag.
                        int recStart = recLength;
                        int recRoom = arrMsgRec.Length - recStart;
                        if (recRoom < 0) recRoom = 0;
                        int recCopy = wRecLen < recRoom ? wRecLen : recRoom;
                        for (int i = 0; i < wRecLen; i++)
                        {
                            if (i < recCopy)
                            {
                                arrMsgRec[i + recStart] = buffer[i];
                            }
                            buffer[i] = 0;
                        }
                        recLength = recStart + recCopy;
                        // Raised for every chunk; the sender's wait loop stops at the first one.
                        RxDataFlag = true;
                     }
                }

                RxDataFlag = true;
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 关闭配置()tcp)
        /// </summary>
        public void CloseClientSocket()
        {
            // Shuts down and closes clientSocket, each step in its own try, so a failed Shutdown
            // still lets Close run and a null socket is absorbed. It leaves client_Connect_Flag,
            // ReceiveMsg_Flag and the remembered endpoint unchanged. While the flag stays set, a
            // later client_Connect for the same endpoint returns true without reconnecting.
            try
            {
                clientSocket.Shutdown(SocketShutdown.Both);
            }
            catch { }
            try
            {
                clientSocket.Close();
            }
            catch { }
        }

        /// <summary>
        /// 打开端口
        /// </summary>
        /// <returns></returns>
        public bool ComPort_Open(Tcp_CommData InComm)
        {      
            // Configures and opens the serial port from InComm. A null port name gives false. An
            // already open port gives true without applying the new settings. Any exception from
            // the setters or Open, such as a missing or busy port or an invalid value, gives false
            // and leaves ComPortIsOpen false.
            if (InComm.ComName == null)
                return false;

            if (ComPortIsOpen) return true;

            try
            {
                ComPort.PortName = InComm.ComName;
                ComPort.BaudRate = InComm.BaudRate;
                ComPort.Parity = InComm.Parity;
                ComPort.DataBits = InComm.DataBits;
                ComPort.StopBits = InComm.StopBits;

                

                ComPort.Open();//打开端口
            }
            catch
            {
                return false;
            }

            ComPortIsOpen = true;

            // Cleared so ComReceive handles incoming data again.
            WaitClose = false;
            return true;
        }
        /// <summary>
        /// 关闭端口
        /// </summary>
        public void ComPort_Close()
        {
            // Empties both driver buffers, closes the port with WaitClose raised so ComReceive
            // ignores late events, then clears ComPortIsOpen. Everything is in one try. If the
            // first Discard call throws, for example because the port is not open, the remaining
            // steps are skipped and ComPortIsOpen keeps its value.
            try
            {
                ComPort.DiscardOutBuffer();//清空串口的收发缓冲区
                ComPort.DiscardInBuffer();

                WaitClose = true;
                ComPort.Close();//关闭端口
                WaitClose = false;
                SetAfterClose();
            }
            catch { }
        }

        /// <summary>
        /// 03/01H 读线圈状态
        /// </summary>
        public int Read_Coilstate(Tcp_CommData mCommData)
        {
            // Builds the 8-byte function 01 request (station, function, address high and low,
            // count high and low, CRC low and high) and stores it in mTxData with mFC1 = 1 and
            // mFNo = 1. It sends the request with Tcp_Sends and returns that result, or -1 if
            // anything throws. Example: a count of 37 coils gives a reply byte count of (37 + 7) /
            // 8 = 5 and a reply frame of 3 + 5 + 2 = 10 bytes.
            int retByte = -1;
            Byte[] aryTxData = new Byte[8];
            byte loCRC = 0x00;
            byte hiCRC = 0x00;
            byte functionCode = 0x01;
            byte hiAddress = 0x00;
            byte loAddress = 0x00;
            byte hiReadNumber = 0x00;
            byte loReadNumber = 0x00;
            int mAddress = mCommData.m_Address;
            int mReadNumber = mCommData.m_ReadNumber;

            try
            {
                mCommData.mFC1 = functionCode;
                mCommData.mFNo = 1;

                // Only the low 16 bits are sent. Example: address 70000 (0x11170) gives high byte
                // 0x11 and low byte 0x70, so register 0x1170 is addressed.
                hiAddress = (byte)(mAddress >> 8);
                loAddress = (byte)(mAddress & 0xFF);
                hiReadNumber = (byte)(mReadNumber >> 8);
                loReadNumber = (byte)(mReadNumber & 0xFF);


                aryTxData[0] =mCommData.m_StationNo ;
                aryTxData[1] = functionCode;
                aryTxData[2] = hiAddress;
                aryTxData[3] = loAddress;
                aryTxData[4] = hiReadNumber;
                aryTxData[5] = loReadNumber;

                // The CRC covers the first 6 bytes and is stored low byte first, the order the
                // reply check in Tcp_Sends expects.
                CalculateCRC(aryTxData, 6, out hiCRC, out loCRC);
                aryTxData[6] = loCRC;
                aryTxData[7] = hiCRC;


                // The request replaces whatever mTxData held, so afterwards the caller's object
                // carries the frame that was sent.
                mCommData.mTxData = aryTxData;
                retByte = Tcp_Sends(mCommData);

            }
            catch (Exception)
            {
            }
            return retByte;
        }


        /// <summary>
        /// 02/01H 読芏输入状怠
        /// </summary>
        public int Read_InputState(Tcp_CommData mCommData)
        {
            // Same 8-byte layout as Read_Coilstate, with function 02 and mFNo 2. The reply carries
            // one bit per input. Example: 10 inputs give byte count 2 and a 7-byte reply frame.
            int retByte = -1;
            Byte[] aryTxData = new Byte[8];
            byte loCRC = 0x00;
            byte hiCRC = 0x00;
            byte functionCode = 0x02;
            byte hiAddress = 0x00;
            byte loAddress = 0x00;
            byte hiReadNumber = 0x00;
            byte loReadNumber = 0x00;
            int mAddress = mCommData.m_Address;
            int mReadNumber = mCommData.m_ReadNumber;

            try
            {
                mCommData.mFC1 = functionCode;
                mCommData.mFNo = 2;

                hiAddress = (byte)(mAddress >> 8);
                loAddress = (byte)(mAddress & 0xFF);
                hiReadNumber = (byte)(mReadNumber >> 8);
                loReadNumber = (byte)(mReadNumber & 0xFF);

                aryTxData[0] = mCommData.m_StationNo;
                aryTxData[1] = functionCode;
                aryTxData[2] = hiAddress;
                aryTxData[3] = loAddress;
                aryTxData[4] = hiReadNumber;
                aryTxData[5] = loReadNumber;

                CalculateCRC(aryTxData, 6, out hiCRC, out loCRC);
                aryTxData[6] = loCRC;
                aryTxData[7] = hiCRC;

                mCommData.mTxData = aryTxData;
                retByte = Tcp_Sends(mCommData);
            }
            catch (Exception)
            {
            }
            return retByte;
        }

        /// <summary>
        /// 03/03H 读保持记拇嫫
        /// </summary>
        public int Hold_TypeRegisterRead(Tcp_CommData mCommData)
        {
            // Function 03 request with mFNo 3. m_ReadNumber is the register count, and each
            // register takes two reply bytes. Example: station 1, address 0, count 1 gives 01 03
            // 00 00 00 01 84 0A, and the reply frame is 3 + 2 + 2 = 7 bytes.
            int retByte = -1;
            Byte[] aryTxData = new Byte[8];
            byte loCRC = 0x00;
            byte hiCRC = 0x00;
            byte functionCode = 0x03;
            byte hiAddress = 0x00;
            byte loAddress = 0x00;
            byte hiReadNumber = 0x00;
            byte loReadNumber = 0x00;

            int mAddress = mCommData.m_Address;
            int mReadNumber = mCommData.m_ReadNumber;

            try
            {
                mCommData.mFC1 = functionCode;
                mCommData.mFNo = 3;

                hiAddress = (byte)(mAddress >> 8);
                loAddress = (byte)(mAddress & 0xFF);
                hiReadNumber = (byte)(mReadNumber >> 8);
                loReadNumber = (byte)(mReadNumber & 0xFF);

                aryTxData[0] = mCommData.m_StationNo;
                aryTxData[1] = functionCode;
                aryTxData[2] = hiAddress;
                aryTxData[3] = loAddress;
                aryTxData[4] = hiReadNumber;
                aryTxData[5] = loReadNumber;

                CalculateCRC(aryTxData, 6, out hiCRC, out loCRC);
                aryTxData[6] = loCRC;
                aryTxData[7] = hiCRC;

                mCommData.mTxData = aryTxData;
                retByte = Tcp_Sends(mCommData);
            }
            catch (Exception)
            {
            }
            return retByte;
        }

        /// <summary>
        /// 05/05H 写单童
        /// </summary>
        public int Write_SingleCoil(Tcp_CommData mCommData)
        {
            // Function 05 request with mFNo 4. m_ReadNumber fills the value field in bytes 4 and
            // 5; under Modbus, 0xFF00 switches a coil on and 0x0000 switches it off. Tcp_Sends
            // accepts the reply only when it repeats the request byte for byte.
            int retByte = -1;
            Byte[] aryTxData = new Byte[8];
            byte loCRC = 0x00;
            byte hiCRC = 0x00;
            byte functionCode = 0x05;
            byte hiAddress = 0x00;
            byte loAddress = 0x00;
            byte hiReadNumber = 0x00;
            byte loReadNumber = 0x00;
            int mAddress = mCommData.m_Address;
            int mReadNumber = mCommData.m_ReadNumber;

            try
            {
                mCommData.mFC1 = functionCode;
                mCommData.mFNo = 4;

                hiAddress = (byte)(mAddress >> 8);
                loAddress = (byte)(mAddress & 0xFF);
                hiReadNumber = (byte)(mReadNumber >> 8);
                loReadNumber = (byte)(mReadNumber & 0xFF);

                aryTxData[0] = mCommData.m_StationNo;
                aryTxData[1] = functionCode;
                aryTxData[2] = hiAddress;
                aryTxData[3] = loAddress;
                aryTxData[4] = hiReadNumber;
                aryTxData[5] = loReadNumber;

                CalculateCRC(aryTxData, 6, out hiCRC, out loCRC);
                aryTxData[6] = loCRC;
                aryTxData[7] = hiCRC;

                mCommData.mTxData = aryTxData;
                retByte = Tcp_Sends(mCommData);
            }
            catch (Exception)
            {
            }
            return retByte;
        }

        /// <summary>
        /// 06/06H 写单鋼存嫫
        /// </summary>
        public int Write_SingleRegister(Tcp_CommData mCommData)
        {
            // Function 06 request with mFNo 5. m_ReadNumber is the 16-bit value, so 1234 is sent
            // as 04 D2, and the reply must echo the request exactly.
            int retByte = -1;
            Byte[] aryTxData = new Byte[8];
            byte loCRC = 0x00;
            byte hiCRC = 0x00;
            byte functionCode = 0x06;
            byte hiAddress = 0x00;
            byte loAddress = 0x00;
            byte hiReadNumber = 0x00;
            byte loReadNumber = 0x00;

            int mAddress = mCommData.m_Address;
            int mReadNumber = mCommData.m_ReadNumber;

            try
            {
                mCommData.mFC1 = functionCode;
                mCommData.mFNo = 5;

                hiAddress = (byte)(mAddress >> 8);
                loAddress = (byte)(mAddress & 0xFF);
                hiReadNumber = (byte)(mReadNumber >> 8);
                loReadNumber = (byte)(mReadNumber & 0xFF);

                aryTxData[0] = mCommData.m_StationNo;
                aryTxData[1] = functionCode;
                aryTxData[2] = hiAddress;
                aryTxData[3] = loAddress;
                aryTxData[4] = hiReadNumber;
                aryTxData[5] = loReadNumber;

                CalculateCRC(aryTxData, 6, out hiCRC, out loCRC);
                aryTxData[6] = loCRC;
                aryTxData[7] = hiCRC;

                mCommData.mTxData = aryTxData;
                retByte = Tcp_Sends(mCommData);
            }
            catch (Exception)
            {
            }
            return retByte;
        }

        /// <summary>
        /// 15/0FH 写多重娴奈恢盟
        /// </summary>
        public int Write_MultipleCoils(Tcp_CommData mCommData)
        {
            // Function 0F request with mFNo 6. On entry, mTxData holds the packed coil bytes; they
            // are wrapped into a frame of their length plus 9 bytes (7 header, data, 2 CRC), which
            // then replaces mTxData. Calling again with the same object would therefore wrap that
            // frame a second time. The byte-count field comes from the array length, independently
            // of the coil count in m_ReadNumber.
            int retByte = -1;
            byte loCRC = 0x00;
            byte hiCRC = 0x00;
            byte functionCode = 0x0F;
            byte hiAddress = 0x00;
            byte loAddress = 0x00;
            byte hiReadNumber = 0x00;
            byte loReadNumber = 0x00;
            int mAddress = mCommData.m_Address;
            int mReadNumber = mCommData.m_ReadNumber;
            int mLen = 0;
            int i = 0;

      

            try
            {

                // Null coil data returns -1 without sending.
                if (mCommData.mTxData == null) return retByte;


                mLen = mCommData.mTxData.Length;
                // Data longer than 243 bytes makes the frame exceed 252 bytes, so BK_Encryption in
                // Tcp_Sends returns -1 and nothing is sent.
                byte[] aryTxData = new byte[mLen + 9];


           

                mCommData.mFC1 = functionCode;
                mCommData.mFNo = 6;
                hiAddress = (byte)(mAddress >> 8);
                loAddress = (byte)(mAddress & 0xFF);
                hiReadNumber = (byte)(mReadNumber >> 8);
                loReadNumber = (byte)(mReadNumber & 0xFF);


                aryTxData[i++] = mCommData.m_StationNo;
                aryTxData[i++] = functionCode;
                aryTxData[i++] = hiAddress;
                aryTxData[i++] = loAddress;
                aryTxData[i++] = hiReadNumber;
                aryTxData[i++] = loReadNumber;
                // The byte-count field is the data length cast to a byte.
                aryTxData[i++] = (byte)mLen;
                

                for (int j = 0; j < mLen; j++)
                {
                    aryTxData[i++] = mCommData.mTxData[j];
                }

                // The CRC covers everything written so far: 7 header bytes plus the data.
                CalculateCRC(aryTxData, i, out hiCRC, out loCRC);
                aryTxData[i++] = loCRC;
                aryTxData[i++] = hiCRC;

                mCommData.mTxData = aryTxData;
                retByte = Tcp_Sends(mCommData);
            }
            catch (Exception)
            {
            }
            return retByte;
        }

        /// <summary>
        /// 16/10H 写多重娴娜≡嗪
        /// </summary>
        public int Write_MultipleRegister(Tcp_CommData mCommData)
        {
            // Function 10 request with mFNo 7. On entry, mTxData holds the register data, two
            // bytes per register in the order the caller supplied, and it is replaced by the full
            // frame. Example: 3 registers with 6 data bytes give station, 10, address high and
            // low, 00 03, 06, the 6 bytes and 2 CRC bytes, 15 bytes in all. The reply is the
            // 8-byte echo of station, function, address and count, checked by CRC.
            int retByte = -1;

            byte loCRC = 0x00;
            byte hiCRC = 0x00;
            byte functionCode = 0x10;
            byte hiAddress = 0x00;
            byte loAddress = 0x00;
            byte hiReadNumber = 0x00;
            byte loReadNumber = 0x00;
            int mAddress = mCommData.m_Address;
            int mReadNumber = mCommData.m_ReadNumber;
            int mLen = 0;
            int i = 0;

            try
            {
                // Null register data returns -1 without sending.
                if (mCommData.mTxData == null) return retByte;
                mLen = mCommData.mTxData.Length;
                byte[] aryTxData = new byte[mLen + 9];

                mCommData.mFC1 = functionCode;
                mCommData.mFNo = 7;
                hiAddress = (byte)(mAddress >> 8);
                loAddress = (byte)(mAddress & 0xFF);
                hiReadNumber = (byte)(mReadNumber >> 8);
                loReadNumber = (byte)(mReadNumber & 0xFF);


                aryTxData[i++] = mCommData.m_StationNo;
                aryTxData[i++] = functionCode;
                aryTxData[i++] = hiAddress;
                aryTxData[i++] = loAddress;
                aryTxData[i++] = hiReadNumber;
                aryTxData[i++] = loReadNumber;
                aryTxData[i++] = (byte)mLen;


                for (int j = 0; j < mLen; j++)
                {
                    aryTxData[i++] = mCommData.mTxData[j];
                }

                CalculateCRC(aryTxData, i, out hiCRC, out loCRC);
                aryTxData[i++] = loCRC;
                aryTxData[i++] = hiCRC;

                mCommData.mTxData = aryTxData;
                retByte = Tcp_Sends(mCommData);

            }
            catch (Exception)
            {
            }
            return retByte;
        }

        /// <summary>
        /// Reads 6 holding registers from address 10 with function 03 and mFNo 8, which gives a 500
        /// ms serial default. On success it returns the 12 data bytes as 24 uppercase hex digits;
        /// otherwise it returns an empty string.
        /// </summary>
        public string Read_ModuleSn(Tcp_CommData mCommData)
        {
           byte[] aryTxData = new Byte[8];
            byte loCRC = 0x00;
            byte hiCRC = 0x00;
            byte functionCode = 0x03;
            byte hiAddress = 0x00;
            byte loAddress = 0x00;
            byte hiReadNumber = 0x00;
            byte loReadNumber = 0x00;
            int mAddress = 10;
            int mReadNumber =6;
           int retByte = -1;
           string mSn = "";

           try
           {

               mCommData.mFC1 = functionCode;
               mCommData.mFNo = 8;

               hiAddress = (byte)(mAddress >> 8);
               loAddress = (byte)(mAddress & 0xFF);
               hiReadNumber = (byte)(mReadNumber >> 8);
               loReadNumber = (byte)(mReadNumber & 0xFF);

               aryTxData[0] = mCommData.m_StationNo;
               aryTxData[1] = functionCode;
               aryTxData[2] = hiAddress;
               aryTxData[3] = loAddress;
               aryTxData[4] = hiReadNumber;
               aryTxData[5] = loReadNumber;

               CalculateCRC(aryTxData, 6, out hiCRC, out loCRC);
               aryTxData[6] = loCRC;
               aryTxData[7] = hiCRC;

               mCommData.mTxData = aryTxData;
               retByte = Tcp_Sends(mCommData);
               if (retByte == 0)
               {
                   mSn = "";
                   // Data starts after station, function and byte count, so indices 3 to 14 hold
                   // the 12 bytes. A shorter reply throws here, and the digits gathered so far are
                   // returned.
                   for (int i = 3; i < (3+12); i++)
                   {
                       mSn += mCommData.mRxData[i].ToString("X2");
                   }


               }
           }
           catch (Exception)
           {
           }
           return mSn;

        }
         /// <summary>
         /// Reads 24 registers (48 data bytes) from address 17 with function 03 and mFNo 9, and on
         /// success parses them into m_Mac, m_IPAddress, m_Subnetmask, m_Gateway and the port
         /// arrays of mCommData. Data byte k of the block sits at mRxData[k + 3], matching byte k
         /// of the block Set_NetParameter writes. The fields are set only when Tcp_Sends returns 0,
         /// and a short reply throws into the catch before any field is set.
         /// </summary>
         public int  Get_NetParameter(Tcp_CommData mCommData)
        {
           byte[] aryTxData = new Byte[8];
            byte loCRC = 0x00;
            byte hiCRC = 0x00;
            byte functionCode = 0x03;
            byte hiAddress = 0x00;
            byte loAddress = 0x00;
            byte hiReadNumber = 0x00;
            byte loReadNumber = 0x00;
            int mAddress =17;
            int mReadNumber =24;
           int retByte = -1;


           try
           {

               mCommData.mFC1 = functionCode;
               mCommData.mFNo = 9;

               hiAddress = (byte)(mAddress >> 8);
               loAddress = (byte)(mAddress & 0xFF);
               hiReadNumber = (byte)(mReadNumber >> 8);
               loReadNumber = (byte)(mReadNumber & 0xFF);

               aryTxData[0] = mCommData.m_StationNo;
               aryTxData[1] = functionCode;
               aryTxData[2] = hiAddress;
               aryTxData[3] = loAddress;
               aryTxData[4] = hiReadNumber;
               aryTxData[5] = loReadNumber;

               CalculateCRC(aryTxData, 6, out hiCRC, out loCRC);
               aryTxData[6] = loCRC;
               aryTxData[7] = hiCRC;

               mCommData.mTxData = aryTxData;
               retByte = Tcp_Sends(mCommData);
               if (retByte == 0)
               {
                   string mMac = "";
                   string mIPAddress = "";
                   string mSubnetmask = "";
                   string mGateway = "";
                   int[] tcp_Port = new int[6];
                   int[] udp_RxPort = new int[2];
                   int[] udp_TxPort = new int[2];

                   // The six MAC bytes are swapped within each register, so data bytes 1, 0, 3, 2,
                   // 5, 4 give the text in order. Example: mRxData[3..8] = 1A 00 3C 2B 5E 4D gives
                   // 00-1A-2B-3C-4D-5E.
                   mMac = mCommData.mRxData[4].ToString("X2");
                   mMac += "-";
                   mMac += mCommData.mRxData[3].ToString("X2");
                   mMac += "-";
                   mMac += mCommData.mRxData[6].ToString("X2");
                   mMac += "-";
                   mMac += mCommData.mRxData[5].ToString("X2");
                   mMac += "-";
                   mMac += mCommData.mRxData[8].ToString("X2");
                   mMac += "-";
                   mMac += mCommData.mRxData[7].ToString("X2");

                   // Addresses use the same pairwise swap, printed in decimal. Example:
                   // mRxData[9..12] = 168, 192, 10, 1 gives 192.168.1.10.
                   mIPAddress = (mCommData.mRxData[10]).ToString();
                   mIPAddress += ".";
                   mIPAddress += (mCommData.mRxData[9]).ToString();
                   mIPAddress += ".";
                   mIPAddress += (mCommData.mRxData[12]).ToString();
                   mIPAddress += ".";
                   mIPAddress += (mCommData.mRxData[11]).ToString();

                   mSubnetmask = (mCommData.mRxData[14]).ToString();
                   mSubnetmask += ".";
                   mSubnetmask += (mCommData.mRxData[13]).ToString();
                   mSubnetmask += ".";
                   mSubnetmask += (mCommData.mRxData[16]).ToString();
                   mSubnetmask += ".";
                   mSubnetmask += (mCommData.mRxData[15]).ToString();
                   mGateway = (mCommData.mRxData[18]).ToString();
                   mGateway += ".";
                   mGateway += (mCommData.mRxData[17]).ToString();
                   mGateway += ".";
                   mGateway += (mCommData.mRxData[20]).ToString();
                   mGateway += ".";
                   mGateway += (mCommData.mRxData[19]).ToString();

                   int MyPort;
                   MyPort = 0;
                   // Ports are big-endian pairs starting at mRxData[31] (data bytes 28 to 47): six
                   // TCP ports, then two UDP receive ports and two UDP send ports. Example: 0x01,
                   // 0xF6 gives 502. Data bytes 18 to 27 are not read.
                   MyPort = (mCommData.mRxData[31]);
                   MyPort <<= 8;
                   MyPort = MyPort | (mCommData.mRxData[32]);
                   tcp_Port[0] = MyPort;

                   MyPort = (mCommData.mRxData[33]);
                   MyPort <<= 8;
                   MyPort = MyPort | (mCommData.mRxData[34]);
                   tcp_Port[1] = MyPort;

                   MyPort = (mCommData.mRxData[35]);
                   MyPort <<= 8;
                   MyPort = MyPort | (mCommData.mRxData[36]);
                   tcp_Port[2] = MyPort;

                   MyPort = (mCommData.mRxData[37]);
                   MyPort <<= 8;
                   MyPort = MyPort | (mCommData.mRxData[38]);
                   tcp_Port[3] = MyPort;

                   MyPort = (mCommData.mRxData[39]);
                   MyPort <<= 8;
                   MyPort = MyPort | (mCommData.mRxData[40]);
                   tcp_Port[4] = MyPort;

                   MyPort = (mCommData.mRxData[41]);
                   MyPort <<= 8;
                   MyPort = MyPort | (mCommData.mRxData[42]);
                   tcp_Port[5] = MyPort;


                   MyPort = (mCommData.mRxData[43]);
                   MyPort <<= 8;
                   MyPort = MyPort | (mCommData.mRxData[44]);
                   udp_RxPort[0] = MyPort;

                   MyPort = (mCommData.mRxData[45]);
                   MyPort <<= 8;
                   MyPort = MyPort | (mCommData.mRxData[46]);
                   udp_RxPort[1] = MyPort;

                   MyPort = (mCommData.mRxData[47]);
                   MyPort <<= 8;
                   MyPort = MyPort | (mCommData.mRxData[48]);
                   udp_TxPort[0] = MyPort;

                   MyPort = (mCommData.mRxData[49]);
                   MyPort <<= 8;
                   MyPort = MyPort | (mCommData.mRxData[50]);
                   udp_TxPort[1] = MyPort;
                   mCommData.m_Mac = mMac;
                   mCommData.m_IPAddress = mIPAddress;
                   mCommData.m_Subnetmask = mSubnetmask;
                   mCommData.m_Gateway = mGateway;
                   mCommData.m_TcpPort = tcp_Port;
                   mCommData.m_UdpRxPort = udp_RxPort;
                   mCommData.m_UdpTxPort = udp_TxPort;
               }

           }
           catch (Exception)
           {
           }
           return retByte;
        }



        /// <summary>
        /// Writes the network settings in mCommData as 24 registers starting at address 17, using
        /// function 10 and mFNo 10. The strings and port arrays are packed into a 48-byte block
        /// laid out as Get_NetParameter reads it, framed to 57 bytes and sent with Tcp_Sends. A MAC
        /// or address that does not split into enough parts, a non-numeric part or a null field
        /// throws into the catch and returns -1 without sending.
        /// </summary>
        public int Set_NetParameter(Tcp_CommData mCommData)
        {
           
            int retByte = -1;

            byte loCRC = 0x00;
            byte hiCRC = 0x00;
            byte functionCode = 0x10;
            byte hiAddress = 0x00;
            byte loAddress = 0x00;
            byte hiReadNumber = 0x00;
            byte loReadNumber = 0x00;
            int mAddress =17;
            int mReadNumber =24;
            int mLen = 0;
            int jj = 0;

            string mMac = "";
            string mIPAddress = "";
            string mSubnetmask = "";
            string mGateway = "";
            int[] tcp_Port = new int[6];
            int[] udp_RxPort = new int[2];
            int[] udp_TxPort = new int[2];


            int high = 0;
            int low = 0;


            // 48 bytes, two for each of the 24 registers written.
            byte[] P_data = new byte[48];

            try
            {
         

                mMac = mCommData.m_Mac;
                mIPAddress = mCommData.m_IPAddress;
                mSubnetmask = mCommData.m_Subnetmask;
                mGateway = mCommData.m_Gateway;
                tcp_Port = mCommData.m_TcpPort;
                udp_RxPort = mCommData.m_UdpRxPort;
                udp_TxPort = mCommData.m_UdpTxPort;


                string[] strs = mMac.Split('-');
                // Each MAC pair is swapped within its register. Example: 00-1A-2B-3C-4D-5E becomes
                // 1A 00 3C 2B 5E 4D.
                P_data[0] = (byte)Convert.ToInt32(strs[1], 16);
                P_data[1] = (byte)Convert.ToInt32(strs[0], 16);
                P_data[2] = (byte)Convert.ToInt32(strs[3], 16);
                P_data[3] = (byte)Convert.ToInt32(strs[2], 16);
                P_data[4] = (byte)Convert.ToInt32(strs[5], 16);
                P_data[5] = (byte)Convert.ToInt32(strs[4], 16);

                strs = mIPAddress.Split('.');
                P_data[6] = (byte)Convert.ToInt32(strs[1]);
                P_data[7] = (byte)Convert.ToInt32(strs[0]);
                P_data[8] = (byte)Convert.ToInt32(strs[3]);
                P_data[9] = (byte)Convert.ToInt32(strs[2]);

                strs = mSubnetmask.Split('.');
                P_data[10] = (byte)Convert.ToInt32(strs[1]);
                P_data[11] = (byte)Convert.ToInt32(strs[0]);
                P_data[12] = (byte)Convert.ToInt32(strs[3]);
                P_data[13] = (byte)Convert.ToInt32(strs[2]);

                strs = mGateway.Split('.');
                P_data[14] = (byte)Convert.ToInt32(strs[1]);
                P_data[15] = (byte)Convert.ToInt32(strs[0]);
                P_data[16] = (byte)Convert.ToInt32(strs[3]);
                P_data[17] = (byte)Convert.ToInt32(strs[2]);

                //68,69
                P_data[18] = 0x00;
                P_data[19] = 0x00;
                P_data[20] = 0x00;
                P_data[21] = 0x00;
                //72,73
                P_data[22] = 0x00;
                P_data[23] = 0x00;
                //74,75
                P_data[24] = 0x00;
                P_data[25] = 0x00;
                //76,77
                P_data[26] = 0x00;
                P_data[27] = 0x00;

                // Each port is stored high byte first. Example: 502 gives 0x01, 0xF6. Only the low
                // 16 bits survive the byte casts.
                high = tcp_Port[0];
                low = high;
                high = high >> 8;
                P_data[28] = (byte)(high);
                P_data[29] = (byte)(low);

                high = tcp_Port[1];
                low = high;
                high = high >> 8;
                P_data[30] = (byte)(high);
                P_data[31] = (byte)(low);

                high = tcp_Port[2];
                low = high;
                high = high >> 8;
                P_data[32] = (byte)(high);
                P_data[33] = (byte)(low);

                high = tcp_Port[3];
                low = high;
                high = high >> 8;
                P_data[34] = (byte)(high);
                P_data[35] = (byte)(low);

                high = tcp_Port[4];
                low = high;
                high = high >> 8;
                P_data[36] = (byte)(high);
                P_data[37] = (byte)(low);

                high = tcp_Port[5];
                low = high;
                high = high >> 8;
                P_data[38] = (byte)(high);
                P_data[39] = (byte)(low);

                high = udp_RxPort[0];
                low = high;
                high = high >> 8;
                P_data[40] = (byte)(high);
                P_data[41] = (byte)(low);

                high = udp_RxPort[1];
                low = high;
                high = high >> 8;
                P_data[42] = (byte)(high);
                P_data[43] = (byte)(low);

                high = udp_TxPort[0];
                low = high;
                high = high >> 8;
                P_data[44] = (byte)(high);
                P_data[45] = (byte)(low);

                high = udp_TxPort[1];
                low = high;
                high = high >> 8;
                P_data[46] = (byte)(high);
                P_data[47] = (byte)(low);

                // mTxData first holds the 48-byte block and is replaced by the framed request
                // further down.
                mCommData.mTxData =P_data;



                mLen = mCommData.mTxData.Length;
                // 57 bytes: 7 header bytes, 48 data bytes and 2 CRC bytes. With the masking
                // header, the frame sent is 60 bytes.
                byte[] aryTxData = new byte[mLen + 9];

                

                mCommData.mFC1 = functionCode;
                mCommData.mFNo = 10;
                hiAddress = (byte)(mAddress >> 8);
                loAddress = (byte)(mAddress & 0xFF);
                hiReadNumber = (byte)(mReadNumber >> 8);
                loReadNumber = (byte)(mReadNumber & 0xFF);


                aryTxData[jj++] = mCommData.m_StationNo;
                aryTxData[jj++] = functionCode;
                aryTxData[jj++] = hiAddress;
                aryTxData[jj++] = loAddress;
                aryTxData[jj++] = hiReadNumber;
                aryTxData[jj++] = loReadNumber;
                aryTxData[jj++] = (byte)mLen;


                for (int j = 0; j < mLen; j++)
                {
                    aryTxData[jj++] = mCommData.mTxData[j];
                }

                CalculateCRC(aryTxData, jj, out hiCRC, out loCRC);
                aryTxData[jj++] = loCRC;
                aryTxData[jj++] = hiCRC;

                mCommData.mTxData = aryTxData;
                retByte = Tcp_Sends(mCommData);

            }
            catch (Exception)
            {
            }
            return retByte;
        }





        /// <summary>
        /// Computes a longitudinal check over a string of hex digit pairs. The pairs are summed,
        /// reduced modulo 256 and negated in two's complement, and the last two hex digits are
        /// returned. Example: "0103" sums to 4; -4 formats as FFFFFFFC and yields "FC". An empty
        /// string sums to 0 and returns "00". An odd length throws from Substring, and a non-hex
        /// pair throws from Convert.
        /// </summary>
        public string getLRC(string str)
        {
            int count = 0;
            string mystr = "";
            int j = 0;
            int i = str.Length;

            for (j = 0; j < i; j += 2)
            {
                string temp;
                temp = str.Substring(j, 2);
                count += Convert.ToInt32(temp, 16);
            }

            // Example: a sum of 500 becomes 244; its negation, -244, formats as FFFFFF0C and gives
            // "0C", since 256 - 244 = 12.
            if (count >= 256)
            {
                count = count % 256;
            }

            mystr = (~count + 1).ToString("X2");
            // Negative values format as eight hex digits, so only the last two are kept. A zero
            // sum formats as "00" and passes through unchanged.
            if (mystr.Length > 2)
            {
                mystr = mystr.Substring(mystr.Length - 2, 2);
            }


            return mystr;
        }

        /// <summary>
        /// CRC算法校验
        /// </summary>
        private static void CalculateCRC(byte[] pByte, int nNumberOfBytes, out byte hi, out byte lo)
        {
            // Splits the 16-bit CRC of the first nNumberOfBytes bytes into high and low bytes; the
            // request builders store lo before hi. Example: 01 03 00 00 00 01 gives 0x0A84, so lo
            // is 0x84 and hi is 0x0A.
            ushort CRC;

            CalculateCRC(pByte, nNumberOfBytes, out CRC);

            lo = (byte)(CRC & 0xFF);
            hi = (byte)((CRC & 0xFF00) >> 8);
        }

        /// <summary>
        /// CRC算法校验
        /// <param name="pByte">计算CRC码的数据指针</param>
        /// <param name="nNumberOfBytes">计算CRC码的数据长 </param>
        /// <param name="pChecksum">计算的CRC值</param>
        /// </summary>
        private static void CalculateCRC(byte[] pByte, int nNumberOfBytes, out ushort pChecksum)
        {
            //0xa001是0x8005颠倒过来的，这个算法颠倒输出的。
            pChecksum = 0xFFFF;
            // Modbus CRC-16: start at 0xFFFF and XOR in each byte. For each of its 8 bits, shift
            // right and XOR with 0xA001 whenever the bit shifted out was 1. nNumberOfBytes must
            // not exceed the array length, and a count of 0 leaves 0xFFFF. The ASCII digits
            // 123456789 give 0x4B37.
            for (int i = 0; i < nNumberOfBytes; i++)
            {
                pChecksum ^= pByte[i];
                for (int j = 0; j < 8; ++j)
                {
                    // The low bit is captured before the shift, because the shift discards it.
                    UInt16 Lo_Uint16 = (UInt16)((pChecksum & 1) == 1 ? 0x01 : 0x00);
                    pChecksum = (UInt16)(pChecksum >> 1);
                    if (Lo_Uint16 != 0)
                    {
                        pChecksum ^= 0xa001;
                    }
                }
            }
        }


    }
}
