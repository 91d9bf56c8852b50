/*
 * Plain property bag for one link's settings and payload: serial-port parameters using the Parity
 * and StopBits enums that Utils.Int2Parity and Utils.Int2Stopbits produce, IP addresses and ports
 * kept as strings, device and frame bytes, raw and text forms of sent and received data, and
 * network configuration arrays. It has no behaviour; every member is an auto-property without
 * checks.
 */
using System.IO.Ports;

namespace ModbusManager
{
    /// <summary>
    /// Tcp/IP 數據實體類
    /// </summary>
    public class Tcp_CommData
    {
        public bool UsingSerialPortFlag { get; set; }
        public string ComName { get; set; }
        public int BaudRate { get; set; }
        public Parity Parity { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public string mIPAddress { get; set; }
        public string mSvrIPAddress { get; set; }
        public string mIPport { get; set; }
        public string mBdIPAddress { get; set; }
        public string mBdIPport { get; set; }
        public string mSvrIPport { get; set; }
        public byte mDeviceType { get; set; }
        public byte mDeviceAddress { get; set; }
        public string mDoorAddress { get; set; }
        public byte mFC1 { get; set; }
        public byte mFNo { get; set; }
        /// <summary>
        /// Arrays are held by reference, so a caller that changes an assigned array also changes
        /// what this object holds.
        /// </summary>
        public byte[] mTxData { get; set; }
        public byte[] mRxData { get; set; }
        public int mWaittime { get; set; }

        public byte m_StationNo { get; set; }
        public int m_Address { get; set; }
        public int m_ReadNumber { get; set; }
        public string mTxData2 { get; set; }
        public string mRxData2 { get; set; }

        public string m_Mac { get; set; }
        public string m_IPAddress { get; set; }
        public string m_Subnetmask { get; set; }
        public string m_Gateway { get; set; }
        /// <summary>
        /// The port arrays start null until assigned, and their lengths are not checked here.
        /// </summary>
        public int[] m_TcpPort { get; set; }
        public int[] m_UdpRxPort { get; set; }
        public int[] m_UdpTxPort { get; set; }      
    }
}
