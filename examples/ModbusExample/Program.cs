/*
 * Runs one example of each Modbus request against the module whose address, port and station come
 * from IniFile, and prints each call's outcome with the sent and received bytes that
 * Global_Parameter holds as hex text. Main reuses a single Tcp_CommData throughout. Before each
 * call, Select sets the start address and a number that is the count for reads and the value for
 * single writes. Multiple writes also take their packed payload from mTxData. After
 * Set_NetParameter, a fresh object from Connection is used, so the printed network fields can only
 * be ones that Get_NetParameter filled in.
 */
using System;
using ModbusManager;

namespace ModbusExample
{
    /// <summary>
    /// Talks to the module named in config.ini (IPAddress, IPPort, StationNo) and prints each
    /// exchange.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var module = new TCPUDP_Common();
            Tcp_CommData data = Connection();

            // 0xFF00 is the Modbus value that switches a coil on, passed through the same field
            // that reads use as a count.
            Select(data, 0, 0xFF00);
            Print("Write_SingleCoil 0 on", Result(module.Write_SingleCoil(data)));
            Select(data, 0, 1234);
            Print("Write_SingleRegister 0 = 1234", Result(module.Write_SingleRegister(data)));
            Select(data, 0, 8);
            Print("Read_Coilstate 0..7", Result(module.Read_Coilstate(data)));
            // Reuses address 0 and count 8 from the coil read, so discrete inputs 0..7 are read.
            Print("Read_InputState 0..7", Result(module.Read_InputState(data)));
            Select(data, 0, 2);
            Print("Hold_TypeRegisterRead 0..1", Result(module.Hold_TypeRegisterRead(data)));
            Select(data, 0, 8);
            // Coils are packed low bit first, so 0xA5 (1010 0101) sets coils 0, 2, 5 and 7 and
            // clears the rest.
            data.mTxData = new byte[] { 0xA5 };
            Print("Write_MultipleCoils 0..7 = A5", Result(module.Write_MultipleCoils(data)));
            Select(data, 1, 2);
            // Each register takes two bytes, high byte first: 0x000A is 10 for register 1 and
            // 0x000B is 11 for register 2.
            data.mTxData = new byte[] { 0x00, 0x0A, 0x00, 0x0B };
            Print("Write_MultipleRegister 1..2 = 10, 11", Result(module.Write_MultipleRegister(data)));

            // Read_ModuleSn gives text rather than a status code, so it is printed without Result.
            Print("Read_ModuleSn", module.Read_ModuleSn(data));

            data.m_Mac = "00-1A-2B-3C-4D-5E";
            data.m_IPAddress = "192.168.0.20";
            data.m_Subnetmask = "255.255.255.0";
            data.m_Gateway = "192.168.0.1";
            // Six TCP ports, two UDP receive ports and two UDP send ports, the same counts the
            // network tests round-trip.
            data.m_TcpPort = new[] { 502, 503, 504, 505, 506, 507 };
            data.m_UdpRxPort = new[] { 8000, 8001 };
            data.m_UdpTxPort = new[] { 9000, 9001 };
            Print("Set_NetParameter", Result(module.Set_NetParameter(data)));
            data = Connection();
            Print("Get_NetParameter", Result(module.Get_NetParameter(data)));
            Console.WriteLine("  MAC " + data.m_Mac + ", IP " + data.m_IPAddress + ", mask " + data.m_Subnetmask
                + ", gateway " + data.m_Gateway + ", TCP ports " + string.Join(",", data.m_TcpPort)
                + ", UDP ports " + string.Join(",", data.m_UdpRxPort) + " / " + string.Join(",", data.m_UdpTxPort));
        }

        /// <summary>
        /// The module's address, port and station, from config.ini.
        /// </summary>
        private static Tcp_CommData Connection()
        {
            // Each call builds a new object, so fields set by earlier requests (network
            // parameters, mTxData) are not carried over.
            return new Tcp_CommData
            {
                mIPAddress = IniFile.IPAddress,
                mIPport = IniFile.IPPort,
                m_StationNo = (byte)IniFile.StationNo,
                mWaittime = 1000
            };
        }

        /// <summary>
        /// The address, and the count to read or the value to write.
        /// </summary>
        private static void Select(Tcp_CommData data, int address, int number)
        {
            data.m_Address = address;
            data.m_ReadNumber = number;
        }

        /// <summary>
        /// Zero means success; any other code is shown, so -1 prints as "failed (-1)".
        /// </summary>
        private static string Result(int result)
        {
            return result == 0 ? "ok" : "failed (" + result + ")";
        }

        private static void Print(string request, string result)
        {
            Console.WriteLine(request + ": " + result);
            // These globals hold the text of the most recent exchange, so Print must follow the
            // request it reports on.
            Console.WriteLine("  sent     " + Global_Parameter.mTxData2);
            Console.WriteLine("  received " + Global_Parameter.mRxData2);
        }
    }
}
