/*
 * Keeps process-wide settings and runtime state as static members, so every caller shares one
 * copy: serial-port and network parameters, transmit and receive strings, and a monitoring flag.
 * Nothing here reads or writes a file. Values are assigned elsewhere, except the TCP choice, which
 * is derived from IniFile.SystemTcpIpFlag on each read.
 */
using System;
using System.IO.Ports;


namespace ModbusManager
{
    /// <summary>
    /// Holds one static flag that starts false and is shared by every caller.
    /// </summary>
    internal class GlobalClass
    {
        //2015.06.17
        //mRunDataMonitorFlag屬於flag執行中要改變的東西#不能放在global parameter 裡面
        public static Boolean mRunDataMonitorFlag = false;

    }

    /// <summary>
    /// Settings that the library reads while it works.
    /// </summary>
    public static class Global_ParameterDLL
    {
        /// <summary>
        /// True (TCP) when IniFile.SystemTcpIpFlag is "ON", else false (UDP).
        /// </summary>
        public static bool SystemTcpIpFlag
        {
            // The comparison is exact and case-sensitive: "ON" gives true, while "on", "On" or
            // null give false.
            get { return IniFile.SystemTcpIpFlag == "ON"; }
        }
    }

    /// <summary>
    /// None of these properties gets an initial value, so numbers start at 0, strings at null, and
    /// Parity and StopBits at their zero members, None.
    /// </summary>
    public class Global_Parameter   // 搬移到另外一個檔案作為一個Global說明使用
    {
        // 串列埠通訊參數
        public static int baudRate { get; set; }
        public static Parity parity { get; set; }
        public static int databit { get; set; }
        public static StopBits stopbits { get; set; }
        public static int StationNo { get; set; }

        public static int ResponseDelay { get; set; }
        public static int Judgmentdelay { get; set; }
        public static int Coilthreshold { get; set; }
        public static int RestoreFlag { get; set; }
        public static int CommType { get; set; }
        public static int OffLineTime { get; set; }      
        public static string SystemCom1 { get; set; }

        // 初始化參數讀取的訊息變數
        public static int baudRate1 { get; set; }
        public static Parity parity1 { get; set; }
        public static int databit1 { get; set; }
        public static StopBits stopbits1 { get; set; }
        public static int StationNo1 { get; set; }
        public static string IPAddress { get; set; }
        public static string IPPort { get; set; }
        public static string IPAddress1 { get; set; }
        public static string IPPort1 { get; set; }

        //2014.09.08 
        public static string SystemCommModel { get; set; }

        // 2014.10.16 傳送及接收 data 
        public static string mTxData2 { get; set; }
        public static string mRxData2 { get; set; }

        // 2014.10.16 Parameter Setting 使用
        public static string m_Mac { get; set; }
        public static string m_IPAddress { get; set; }
        public static string m_Subnetmask { get; set; }
        public static string m_Gateway { get; set; }
        /// <summary>
        /// These port arrays stay null until assigned, so indexing them before that throws.
        /// </summary>
        public static Int32 [] m_TcpPort { get; set; }
        public static Int32[] m_UdpRxPort { get; set; }
        public static Int32[] m_UdpTxPort { get; set; }



    }
}
