/*
 * Keeps the program's settings in an INI file through static properties. Each getter calls
 * GetValue, which asks IniUtil for the section's key names, writes the supplied default when the
 * key is absent, and then reads the value back. Each setter writes straight to the file through
 * SaveValue. Every property has a private field holding the last value read or written, and most
 * getters pass that field as the default for the next read, so a deleted key is refilled with the
 * cached value. Numeric and enum properties parse the stored text again on every read.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace ModbusManager
{
    /// <summary>
    ///  配置文件类
    /// </summary>
    public class IniFile
    {

        #region
        /// <summary>
        /// This is a relative path, so it resolves against the process's current working directory
        /// rather than the executable's folder. It is a public, writable static, and GetValue and
        /// SaveValue read it on every call. Reassigning it therefore sends all later reads, default
        /// writes and saves to a different file, and nothing already cached in the fields is
        /// reloaded.
        /// </summary>
        public static string strFileName = ".\\config.ini";//保存文件路径
        /// <summary>
        /// Section for the serial-port, network, timing and flag settings. Every property from
        /// SystemCom1 through CommType reads and writes its key under this section name.
        /// </summary>
        public const string SectionProtocolName = "Protocol";
        /// <summary>
        /// Although the name suggests a key, this string is used as a section name. TitleName1 and
        /// all the input, output, button and channel label properties store their keys in a section
        /// called TitleName.
        /// </summary>
        public const string TitleName = "TitleName";
        /// <summary>
        /// Section name for the command strings. In this class only the ten CustomCommand
        /// properties pass it, which keeps those strings in their own section apart from the
        /// display labels.
        /// </summary>
        public const string TitleName2 = "CustomCommand";
        /// <summary>
        /// The initializer is the default only until the first read or set. After that the field
        /// holds the file's value, and that value is written back if the key is later removed.
        /// </summary>
        private static string _SystemCom1 = "COM3";
        /// <summary>
        /// The port name is returned exactly as stored. Nothing here checks that the port exists,
        /// so a value such as COM12 or a mistyped name passes through unchanged.
        /// </summary>
        public static string SystemCom1
        {
            get
            {
                // Assigning the result back to the field lets the next call use the last file
                // value as its default. For example, if COM5 is read once and the line is then
                // deleted, the next read writes COM5 rather than COM3.
                _SystemCom1 = IniFile.GetValue(SectionProtocolName, "SystemCom1", _SystemCom1);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _SystemCom1;
            }
            set
            {
                // Each assignment stores the value in the field and writes it to the file at once.
                // There is no batching, so setting ten properties means ten separate writes
                // through IniUtil.
                _SystemCom1 = value;
                IniFile.SaveValue(SectionProtocolName, "SystemCom1", _SystemCom1);
            }
        }

        /// <summary>
        /// The initializer only seeds the first default. After that the field carries whatever the
        /// last get parsed or the last set stored, including a 0 left behind by a failed parse.
        /// </summary>
        private static int _baudRate = 9600; //波特率
        public static int BaudRate
        {
            // Parsing happens on every read, so a hand edit from 9600 to 19200 takes effect the
            // next time the property is read, without a restart.
            get
            {
                // The default text is built from the current field. After a bad parse has left the
                // field at 0, a missing key is written back as 0 rather than 9600.
                string strvalue = IniFile.GetValue(SectionProtocolName, "Baudrate", _baudRate.ToString());//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                // The parse result is ignored. int.TryParse sets its out argument to 0 on failure,
                // so stored text such as 9600bps or an empty value yields 0. Leading and trailing
                // spaces are accepted, so text such as " 19200" yields 19200.
                int.TryParse(strvalue, out _baudRate);
                return _baudRate;
            }
            set
            {
                _baudRate = value;
                // Stored as decimal text so the getter's int.TryParse can read it back. Setting
                // 115200 puts Baudrate=115200 in the Protocol section.
                IniFile.SaveValue(SectionProtocolName, "Baudrate", _baudRate.ToString());
            }
        }

        /// <summary>
        /// Holds the last parsed or assigned parity. Its enum name, for example None, becomes the
        /// default text on each read.
        /// </summary>
        private static Parity _parity = Parity.None; //指定奇偶校验方式
        public static System.IO.Ports.Parity ParityFlag
        {
            get
            {
                // The default text is the enum name from ToString, so a missing key is written as
                // a name such as None or Even, not as a number.
                string strvalue = IniFile.GetValue(SectionProtocolName, "Parity", _parity.ToString());//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                int val = 0;
                // Numeric text is tried first and cast straight to the enum, so 2 gives
                // Parity.Even and 1 gives Parity.Odd. Other text goes to Enum.TryParse, which is
                // case-sensitive in this form: Even parses and even does not. A failed name parse
                // sets the field to default(Parity), which is None.
                if (int.TryParse(strvalue, out val))
                    _parity = (System.IO.Ports.Parity)val;
                else
                    Enum.TryParse(strvalue, out _parity);
                // The returned field also becomes the next read's default, which is written by
                // name even if the file held a number.
                return _parity;
            }
            set
            {
                _parity = value;
                // The value is saved as its name. A file edited by hand to Parity=2 and then saved
                // from code changes to Parity=Even, and the getter accepts both forms.
                IniFile.SaveValue(SectionProtocolName, "Parity", _parity.ToString());
            }
        }

        /// <summary>
        /// Holds the last parsed data-bits value. Unlike BaudRate, this field is not used as the
        /// default text.
        /// </summary>
        private static int _databit = 8; //数据位
        public static int dataBits
        {
            get
            {
                // The default is the literal 8 instead of the field, so a missing key is always
                // written as 8, whatever was cached before.
                string strvalue = IniFile.GetValue(SectionProtocolName, "Databits", "8");//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                // Text that is not an integer becomes 0 through int.TryParse's out argument.
                // Parsed numbers are returned without range limits, so a stored 7 returns 7 and a
                // stored 12 returns 12.
                int.TryParse(strvalue, out _databit);
                return _databit;
            }
            set
            {
                _databit = value;
                // Saved as digits under Databits, the same key the getter reads, so a set followed
                // by a get round-trips the number.
                IniFile.SaveValue(SectionProtocolName, "Databits", _databit.ToString());
            }
        }


        /// <summary>
        /// A separate data-bits value stored under its own key, Databits1. Apart from the literal
        /// default 8, it shares nothing with dataBits.
        /// </summary>
        private static int _databit1 = 8; //数据位
        public static int dataBits1
        {
            get
            {
                // This getter also falls back to the literal 8 when its key is missing. Setting
                // dataBits therefore does not change what this property returns.
                string strvalue = IniFile.GetValue(SectionProtocolName, "Databits1", "8");//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                int.TryParse(strvalue, out _databit1);
                return _databit1;
            }
            set
            {
                _databit1 = value;
                // Writes only Databits1. The Databits line in the same section is left as it was.
                IniFile.SaveValue(SectionProtocolName, "Databits1", _databit1.ToString());
            }
        }

        /// <summary>
        /// Holds the last successfully parsed stop-bits value. Unlike the integer properties, a
        /// failed parse leaves this field unchanged.
        /// </summary>
        private static StopBits _stopbits = StopBits.One;  //停止位
        public static System.IO.Ports.StopBits stopBits
        {
            get
            {
                // The default is the text 1, which Enum.TryParse accepts as the underlying value
                // of StopBits.One. A fresh file therefore gets Stopbits=1, while a value saved
                // through the setter is stored by name.
                string strvalue = IniFile.GetValue(SectionProtocolName, "Stopbits", "1");//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                StopBits bits;
                // Parsing into a local first means bad text such as 1.5 keeps the previous value
                // instead of resetting it. Numeric text maps by value, so 2 gives Two and 3 gives
                // OnePointFive, and names such as Two parse directly.
                if (Enum.TryParse(strvalue, out bits))
                    _stopbits = bits;
                // Returns the field, which is replaced only when the stored text parsed.
                return _stopbits;
            }
            set
            {
                _stopbits = value;
                // Stored as the enum name, for example Two, which the getter's Enum.TryParse reads
                // back by name.
                IniFile.SaveValue(SectionProtocolName, "Stopbits", _stopbits.ToString());
            }
        }

        /// <summary>
        /// Holds the station number as last parsed. The getter's default is the literal 1, not this
        /// field.
        /// </summary>
        private static int _StationNo = 1; //站号
        public static int StationNo
        {
            get
            {
                // A missing key is written as 1. Text that is not an integer returns 0, because
                // TryParse resets its out argument on failure.
                string strvalue = IniFile.GetValue(SectionProtocolName, "StationNo", "1");//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                int.TryParse(strvalue, out _StationNo);
                return _StationNo;
            }
            set
            {
                _StationNo = value;
                // Saved as decimal text, for example StationNo=17, which the getter parses back to
                // 17.
                IniFile.SaveValue(SectionProtocolName, "StationNo", _StationNo.ToString());
            }
        }

        /// <summary>
        /// Address text stored under the IPAddress key. This class never parses it, so host names
        /// or malformed text are returned as they are.
        /// </summary>
        private static string _IPAddress = "127.0.0.1";
        public static string IPAddress
        {
            get
            {
                _IPAddress = IniFile.GetValue(SectionProtocolName, "IPAddress", _IPAddress);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _IPAddress;
            }
            set
            {
                // The text is saved as given, with no format check on the way in.
                _IPAddress = value;
                IniFile.SaveValue(SectionProtocolName, "IPAddress", _IPAddress);
            }
        }

        /// <summary>
        /// The port is kept as text with no numeric conversion here. 8080 comes back as the string
        /// 8080, and non-numeric text comes back unchanged.
        /// </summary>
        private static string _IPPort = ("8080");
        public static string IPPort
        {
            get
            {
                _IPPort = IniFile.GetValue(SectionProtocolName, "IPPort", _IPPort);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _IPPort;
            }
            set
            {
                // Writes the port text verbatim, so leading zeros or spaces in the assigned value
                // reach the file as they are.
                _IPPort = value;
                IniFile.SaveValue(SectionProtocolName, "IPPort", _IPPort);
            }
        }

        /// <summary>
        /// An independent address stored under IPAddress1. Reading or setting IPAddress never
        /// touches this key.
        /// </summary>
        private static string _IPAddress1 = "192.168.1.118";
        public static string IPAddress1
        {
            get
            {
                // Like IPAddress, once the field has been read it takes the initializer's place as
                // the default for this key.
                _IPAddress1 = IniFile.GetValue(SectionProtocolName, "IPAddress1", _IPAddress1);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _IPAddress1;
            }
            set
            {
                _IPAddress1 = value;
                IniFile.SaveValue(SectionProtocolName, "IPAddress1", _IPAddress1);
            }
        }

        /// <summary>
        /// Port text stored under IPPort1. It is saved and returned without any check that it is a
        /// number.
        /// </summary>
        private static string _IPPort1 = ("500");
        public static string IPPort1
        {
            get
            {
                _IPPort1 = IniFile.GetValue(SectionProtocolName, "IPPort1", _IPPort1);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _IPPort1;
            }
            set
            {
                _IPPort1 = value;
                IniFile.SaveValue(SectionProtocolName, "IPPort1", _IPPort1);
            }
        }

        /// <summary>
        /// A third port string, stored under IPPort2. This class has no address property with a
        /// matching suffix.
        /// </summary>
        private static string _IPPort2 = ("5000");
        public static string IPPort2
        {
            get
            {
                _IPPort2 = IniFile.GetValue(SectionProtocolName, "IPPort2", _IPPort2);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _IPPort2;
            }
            set
            {
                _IPPort2 = value;
                IniFile.SaveValue(SectionProtocolName, "IPPort2", _IPPort2);
            }
        }

        /// <summary>
        /// The flag is free text. The getter neither normalises case nor restricts the value to ON
        /// or OFF, so on or 1 is returned exactly as written.
        /// </summary>
        private static string _SystemTcpIpFlag = "ON";
        public static string SystemTcpIpFlag
        {
            get
            {
                _SystemTcpIpFlag = IniFile.GetValue(SectionProtocolName, "SystemTcpIpFlag", _SystemTcpIpFlag);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _SystemTcpIpFlag;
            }
            set
            {
                // Stored exactly as assigned, with no change of case.
                _SystemTcpIpFlag = value;
                IniFile.SaveValue(SectionProtocolName, "SystemTcpIpFlag", _SystemTcpIpFlag);
            }
        }

        /// <summary>
        /// Holds the communication-mode text. Unlike the other strings, this value is repaired on
        /// read when it is empty.
        /// </summary>
        private static string _SystemCommModel = "1";//选择通讯方式
        public static string SystemCommModel
        {
            get
            {
                _SystemCommModel = IniFile.GetValue(SectionProtocolName, "SystemCommModel", _SystemCommModel);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                // When Utils.IsEmptyString reports the stored value as empty, the getter resets
                // both the field and the file to 1. An edited line SystemCommModel= therefore
                // becomes SystemCommModel=1 on the next read.
                if (Utils.IsEmptyString(_SystemCommModel))
                {
                    _SystemCommModel = "1";
                    // Writing here keeps the file and the field in step. Without this write, the
                    // next read would find the empty text again and repeat the reset.
                    IniFile.SaveValue(SectionProtocolName, "SystemCommModel", _SystemCommModel);
                }
                return _SystemCommModel;
            }
            set
            {
                // The setter does not apply the empty check. Assigning an empty string saves it,
                // and the next get turns it into 1.
                _SystemCommModel = value;
                IniFile.SaveValue(SectionProtocolName, "SystemCommModel", _SystemCommModel);
            }
        }

        /// <summary>
        /// Holds the response delay as last parsed. The default text comes from this field, so a
        /// failed parse (0) becomes the written default if the key is later deleted.
        /// </summary>
        private static int _ResponseDelay = 200; //响应延时
        public static int ResponseDelay
        {
            get
            {
                string strvalue = IniFile.GetValue(SectionProtocolName, "ResponseDelay", _ResponseDelay.ToString());//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                // Text such as 200ms is not an integer and gives 0, while a plain 350 gives 350.
                // Unit handling, if any, is not done here.
                int.TryParse(strvalue, out _ResponseDelay);
                return _ResponseDelay;
            }
            set
            {
                _ResponseDelay = value;
                IniFile.SaveValue(SectionProtocolName, "ResponseDelay", _ResponseDelay.ToString());
            }
        }

        /// <summary>
        /// Stored under Judgmentdelay. Parsing and fallback work as for ResponseDelay, including 0
        /// for text that is not an integer.
        /// </summary>
        private static int _Judgmentdelay = 200; //判断波形延时
        public static int Judgmentdelay
        {
            get
            {
                string strvalue = IniFile.GetValue(SectionProtocolName, "Judgmentdelay", _Judgmentdelay.ToString());//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                // No range is applied, so a negative number in the file is returned as negative.
                int.TryParse(strvalue, out _Judgmentdelay);
                return _Judgmentdelay;
            }
            set
            {
                _Judgmentdelay = value;
                IniFile.SaveValue(SectionProtocolName, "Judgmentdelay", _Judgmentdelay.ToString());
            }
        }

        /// <summary>
        /// Threshold value stored under Coilthreshold. It follows the same rule of parsing to 0 on
        /// failure, and negative numbers pass through.
        /// </summary>
        private static int _Coilthreshold = 200;
        public static int Coilthreshold
        {
            get
            {
                string strvalue = IniFile.GetValue(SectionProtocolName, "Coilthreshold", _Coilthreshold.ToString());//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                int.TryParse(strvalue, out _Coilthreshold);
                return _Coilthreshold;
            }
            set
            {
                _Coilthreshold = value;
                IniFile.SaveValue(SectionProtocolName, "Coilthreshold", _Coilthreshold.ToString());
            }
        }

        /// <summary>
        /// The flag is kept as an int. The getter does not limit it to 0 or 1, so a stored 2 is
        /// returned as 2.
        /// </summary>
        private static int _RestoreFlag = 1; //恢复标志,1需要恢复;0不需要恢复
        public static int RestoreFlag
        {
            get
            {
                string strvalue = IniFile.GetValue(SectionProtocolName, "RestoreFlag", _RestoreFlag.ToString());//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                // A value such as true is not an integer, so it reads as 0.
                int.TryParse(strvalue, out _RestoreFlag);
                return _RestoreFlag;
            }
            set
            {
                _RestoreFlag = value;
                IniFile.SaveValue(SectionProtocolName, "RestoreFlag", _RestoreFlag.ToString());
            }
        }


        /// <summary>
        /// Communication type stored as an int under CommType. It is kept separately from the
        /// string SystemCommModel, and neither property reads the other.
        /// </summary>
        private static int _CommType = 1; //通讯方式
        public static int CommType
        {
            get
            {
                string strvalue = IniFile.GetValue(SectionProtocolName, "CommType", _CommType.ToString());//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                // A file line CommType=2 returns 2, and CommType=two returns 0.
                int.TryParse(strvalue, out _CommType);
                return _CommType;
            }
            set
            {
                _CommType = value;
                IniFile.SaveValue(SectionProtocolName, "CommType", _CommType.ToString());
            }
        }

        /// <summary>
        /// Title text stored under the key TitleName1 inside the section named TitleName.
        /// </summary>
        private static string _TitleName1 = "模块状态监控";
        public static string TitleName1
        {
            get
            {
                _TitleName1 = IniFile.GetValue(TitleName, "TitleName1", _TitleName1);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _TitleName1;
            }
            set
            {
                // Writes to the TitleName section, the same section that holds every label
                // property below.
                _TitleName1 = value;
                IniFile.SaveValue(TitleName, "TitleName1", _TitleName1);
            }
        }

        /// <summary>
        /// Stored in a section of its own, named Website, with a key of the same name.
        /// </summary>
        private static string _Website = "www.device-vendor.example";
        public static string Website
        {
            get
            {
                _Website = IniFile.GetValue("Website", "Website", _Website);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Website;
            }
            set
            {
                _Website = value;
                IniFile.SaveValue("Website", "Website", _Website);
            }
        }

        /// <summary>
        /// Like Website, this uses its own section, ComName, with a key of the same name.
        /// </summary>
        private static string _ComName = "某某电子厂";
        public static string ComName
        {
            get
            {
                _ComName = IniFile.GetValue("ComName", "ComName", _ComName);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ComName;
            }
            set
            {
                _ComName = value;
                IniFile.SaveValue("ComName", "ComName", _ComName);
            }
        }

        /// <summary>
        /// First of 32 label properties for input group 1, keyed Inputsignal1_00 to
        /// Inputsignal1_31. Each default is the index without a leading zero followed by #, so _05
        /// defaults to 5#.
        /// </summary>
        private static string _Inputsignal1_00 = "0#";
        /// <summary>
        /// Each read costs a key listing and a value read through IniUtil, plus a write the first
        /// time. Refreshing all 32 labels therefore makes at least 64 IniUtil calls.
        /// </summary>
        public static string Inputsignal1_00
        {
            get
            {
                // On a fresh file, the first read writes Inputsignal1_00=0# under TitleName and
                // returns 0#.
                _Inputsignal1_00 = IniFile.GetValue(TitleName, "Inputsignal1_00", _Inputsignal1_00);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_00;
            }
            set
            {
                // Setting Start writes Inputsignal1_00=Start at once, and the field then holds
                // Start as the default for the next read.
                _Inputsignal1_00 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_00", _Inputsignal1_00);
            }
        }

        /// <summary>
        /// The key name, not the line's position in the file, is what links this property to its
        /// entry.
        /// </summary>
        private static string _Inputsignal1_01 = "1#";
        public static string Inputsignal1_01
        {
            get
            {
                _Inputsignal1_01 = IniFile.GetValue(TitleName, "Inputsignal1_01", _Inputsignal1_01);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_01;
            }
            set
            {
                _Inputsignal1_01 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_01", _Inputsignal1_01);
            }
        }

        /// <summary>
        /// A label edited by hand in the file is picked up on the next get, because every read goes
        /// back to the file.
        /// </summary>
        private static string _Inputsignal1_02 = "2#";
        public static string Inputsignal1_02
        {
            get
            {
                _Inputsignal1_02 = IniFile.GetValue(TitleName, "Inputsignal1_02", _Inputsignal1_02);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_02;
            }
            set
            {
                _Inputsignal1_02 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_02", _Inputsignal1_02);
            }
        }

        /// <summary>
        /// GetValue writes a default only when the key name is absent from the section's key list,
        /// not when the stored text is empty.
        /// </summary>
        private static string _Inputsignal1_03 = "3#";
        public static string Inputsignal1_03
        {
            get
            {
                _Inputsignal1_03 = IniFile.GetValue(TitleName, "Inputsignal1_03", _Inputsignal1_03);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_03;
            }
            set
            {
                _Inputsignal1_03 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_03", _Inputsignal1_03);
            }
        }

        /// <summary>
        /// The setter does not compare with the old value, so assigning the same text still
        /// rewrites the file.
        /// </summary>
        private static string _Inputsignal1_04 = "4#";
        public static string Inputsignal1_04
        {
            get
            {
                _Inputsignal1_04 = IniFile.GetValue(TitleName, "Inputsignal1_04", _Inputsignal1_04);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_04;
            }
            set
            {
                _Inputsignal1_04 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_04", _Inputsignal1_04);
            }
        }

        /// <summary>
        /// If the line is deleted after a read returned Pump, the next read writes Pump back,
        /// because the field is the default.
        /// </summary>
        private static string _Inputsignal1_05 = "5#";
        public static string Inputsignal1_05
        {
            get
            {
                _Inputsignal1_05 = IniFile.GetValue(TitleName, "Inputsignal1_05", _Inputsignal1_05);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_05;
            }
            set
            {
                _Inputsignal1_05 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_05", _Inputsignal1_05);
            }
        }

        /// <summary>
        /// Labels are free text, and this class applies no length or character limits.
        /// </summary>
        private static string _Inputsignal1_06 = "6#";
        public static string Inputsignal1_06
        {
            get
            {
                _Inputsignal1_06 = IniFile.GetValue(TitleName, "Inputsignal1_06", _Inputsignal1_06);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_06;
            }
            set
            {
                _Inputsignal1_06 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_06", _Inputsignal1_06);
            }
        }

        /// <summary>
        /// Keys are matched case-sensitively by the Contains check in GetValue, so a line named
        /// inputsignal1_07 is not treated as this key.
        /// </summary>
        private static string _Inputsignal1_07 = "7#";
        public static string Inputsignal1_07
        {
            get
            {
                _Inputsignal1_07 = IniFile.GetValue(TitleName, "Inputsignal1_07", _Inputsignal1_07);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_07;
            }
            set
            {
                _Inputsignal1_07 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_07", _Inputsignal1_07);
            }
        }

        /// <summary>
        /// As with the other labels, the getter's assignment to the field is the only place where
        /// the cached value is refreshed from the file.
        /// </summary>
        private static string _Inputsignal1_08 = "8#";
        public static string Inputsignal1_08
        {
            get
            {
                _Inputsignal1_08 = IniFile.GetValue(TitleName, "Inputsignal1_08", _Inputsignal1_08);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_08;
            }
            set
            {
                _Inputsignal1_08 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_08", _Inputsignal1_08);
            }
        }

        /// <summary>
        /// This is the last single-digit default. From _10 onward the default has two digits, for
        /// example 10#.
        /// </summary>
        private static string _Inputsignal1_09 = "9#";
        public static string Inputsignal1_09
        {
            get
            {
                _Inputsignal1_09 = IniFile.GetValue(TitleName, "Inputsignal1_09", _Inputsignal1_09);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_09;
            }
            set
            {
                _Inputsignal1_09 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_09", _Inputsignal1_09);
            }
        }

        /// <summary>
        /// Key suffixes use two digits for every index, so index 10 is _10 while index 1 is _01.
        /// </summary>
        private static string _Inputsignal1_10 = "10#";
        public static string Inputsignal1_10
        {
            get
            {
                _Inputsignal1_10 = IniFile.GetValue(TitleName, "Inputsignal1_10", _Inputsignal1_10);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_10;
            }
            set
            {
                _Inputsignal1_10 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_10", _Inputsignal1_10);
            }
        }

        /// <summary>
        /// Reading this label writes nothing when the key already exists, so the file is left
        /// untouched.
        /// </summary>
        private static string _Inputsignal1_11 = "11#";
        public static string Inputsignal1_11
        {
            get
            {
                _Inputsignal1_11 = IniFile.GetValue(TitleName, "Inputsignal1_11", _Inputsignal1_11);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_11;
            }
            set
            {
                _Inputsignal1_11 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_11", _Inputsignal1_11);
            }
        }

        /// <summary>
        /// The key string appears in both the get and the set. Both must stay identical, or the
        /// setter would write a line the getter never reads.
        /// </summary>
        private static string _Inputsignal1_12 = "12#";
        public static string Inputsignal1_12
        {
            get
            {
                _Inputsignal1_12 = IniFile.GetValue(TitleName, "Inputsignal1_12", _Inputsignal1_12);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_12;
            }
            set
            {
                _Inputsignal1_12 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_12", _Inputsignal1_12);
            }
        }

        /// <summary>
        /// The field is private, so other code sees only the value most recently read from or
        /// written to the file.
        /// </summary>
        private static string _Inputsignal1_13 = "13#";
        public static string Inputsignal1_13
        {
            get
            {
                _Inputsignal1_13 = IniFile.GetValue(TitleName, "Inputsignal1_13", _Inputsignal1_13);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_13;
            }
            set
            {
                _Inputsignal1_13 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_13", _Inputsignal1_13);
            }
        }

        /// <summary>
        /// After a set, the next get still reads the file rather than returning the field directly.
        /// </summary>
        private static string _Inputsignal1_14 = "14#";
        public static string Inputsignal1_14
        {
            get
            {
                _Inputsignal1_14 = IniFile.GetValue(TitleName, "Inputsignal1_14", _Inputsignal1_14);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_14;
            }
            set
            {
                _Inputsignal1_14 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_14", _Inputsignal1_14);
            }
        }

        /// <summary>
        /// This is the last label of the first sixteen in input group 1.
        /// </summary>
        private static string _Inputsignal1_15 = "15#";
        public static string Inputsignal1_15
        {
            get
            {
                _Inputsignal1_15 = IniFile.GetValue(TitleName, "Inputsignal1_15", _Inputsignal1_15);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_15;
            }
            set
            {
                _Inputsignal1_15 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_15", _Inputsignal1_15);
            }
        }

        /// <summary>
        /// Each getter writes at most one default, and only on the read that finds the key missing.
        /// </summary>
        private static string _Inputsignal1_16 = "16#";
        public static string Inputsignal1_16
        {
            get
            {
                _Inputsignal1_16 = IniFile.GetValue(TitleName, "Inputsignal1_16", _Inputsignal1_16);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_16;
            }
            set
            {
                _Inputsignal1_16 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_16", _Inputsignal1_16);
            }
        }

        /// <summary>
        /// The field and the file can differ until the next get, for example after the file is
        /// edited while the program runs.
        /// </summary>
        private static string _Inputsignal1_17 = "17#";
        public static string Inputsignal1_17
        {
            get
            {
                _Inputsignal1_17 = IniFile.GetValue(TitleName, "Inputsignal1_17", _Inputsignal1_17);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_17;
            }
            set
            {
                _Inputsignal1_17 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_17", _Inputsignal1_17);
            }
        }

        /// <summary>
        /// Setting this label does not affect Inputsignal2_18, which has its own key with the same
        /// default text.
        /// </summary>
        private static string _Inputsignal1_18 = "18#";
        public static string Inputsignal1_18
        {
            get
            {
                _Inputsignal1_18 = IniFile.GetValue(TitleName, "Inputsignal1_18", _Inputsignal1_18);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_18;
            }
            set
            {
                _Inputsignal1_18 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_18", _Inputsignal1_18);
            }
        }

        /// <summary>
        /// This group's labels all live in the shared TitleName section, alongside the output and
        /// channel labels.
        /// </summary>
        private static string _Inputsignal1_19 = "19#";
        public static string Inputsignal1_19
        {
            get
            {
                _Inputsignal1_19 = IniFile.GetValue(TitleName, "Inputsignal1_19", _Inputsignal1_19);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_19;
            }
            set
            {
                _Inputsignal1_19 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_19", _Inputsignal1_19);
            }
        }

        /// <summary>
        /// A read that finds the key missing writes it and then immediately reads the same key
        /// back.
        /// </summary>
        private static string _Inputsignal1_20 = "20#";
        public static string Inputsignal1_20
        {
            get
            {
                _Inputsignal1_20 = IniFile.GetValue(TitleName, "Inputsignal1_20", _Inputsignal1_20);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_20;
            }
            set
            {
                _Inputsignal1_20 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_20", _Inputsignal1_20);
            }
        }

        /// <summary>
        /// The initializer is used only until the first read or set replaces the field.
        /// </summary>
        private static string _Inputsignal1_21 = "21#";
        public static string Inputsignal1_21
        {
            get
            {
                _Inputsignal1_21 = IniFile.GetValue(TitleName, "Inputsignal1_21", _Inputsignal1_21);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_21;
            }
            set
            {
                _Inputsignal1_21 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_21", _Inputsignal1_21);
            }
        }

        /// <summary>
        /// Labels are returned as strings and never parsed, so text such as 22 or 22# is equally
        /// valid.
        /// </summary>
        private static string _Inputsignal1_22 = "22#";
        public static string Inputsignal1_22
        {
            get
            {
                _Inputsignal1_22 = IniFile.GetValue(TitleName, "Inputsignal1_22", _Inputsignal1_22);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_22;
            }
            set
            {
                _Inputsignal1_22 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_22", _Inputsignal1_22);
            }
        }

        private static string _Inputsignal1_23 = "23#";
        public static string Inputsignal1_23
        {
            get
            {
                _Inputsignal1_23 = IniFile.GetValue(TitleName, "Inputsignal1_23", _Inputsignal1_23);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_23;
            }
            set
            {
                _Inputsignal1_23 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_23", _Inputsignal1_23);
            }
        }

        /// <summary>
        /// Like every property here, this one is static, so all code reading it shares one field
        /// and one file entry.
        /// </summary>
        private static string _Inputsignal1_24 = "24#";
        public static string Inputsignal1_24
        {
            get
            {
                _Inputsignal1_24 = IniFile.GetValue(TitleName, "Inputsignal1_24", _Inputsignal1_24);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_24;
            }
            set
            {
                _Inputsignal1_24 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_24", _Inputsignal1_24);
            }
        }

        /// <summary>
        /// Setting an empty string saves an empty value. It does not restore 25#.
        /// </summary>
        private static string _Inputsignal1_25 = "25#";
        public static string Inputsignal1_25
        {
            get
            {
                _Inputsignal1_25 = IniFile.GetValue(TitleName, "Inputsignal1_25", _Inputsignal1_25);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_25;
            }
            set
            {
                _Inputsignal1_25 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_25", _Inputsignal1_25);
            }
        }

        /// <summary>
        /// The key is added to the file only the first time this property is read, not at startup.
        /// </summary>
        private static string _Inputsignal1_26 = "26#";
        public static string Inputsignal1_26
        {
            get
            {
                _Inputsignal1_26 = IniFile.GetValue(TitleName, "Inputsignal1_26", _Inputsignal1_26);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_26;
            }
            set
            {
                _Inputsignal1_26 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_26", _Inputsignal1_26);
            }
        }

        private static string _Inputsignal1_27 = "27#";
        public static string Inputsignal1_27
        {
            get
            {
                _Inputsignal1_27 = IniFile.GetValue(TitleName, "Inputsignal1_27", _Inputsignal1_27);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_27;
            }
            set
            {
                _Inputsignal1_27 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_27", _Inputsignal1_27);
            }
        }

        /// <summary>
        /// The key contains no spaces, so it matches the Contains check exactly as written.
        /// </summary>
        private static string _Inputsignal1_28 = "28#";
        public static string Inputsignal1_28
        {
            get
            {
                _Inputsignal1_28 = IniFile.GetValue(TitleName, "Inputsignal1_28", _Inputsignal1_28);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_28;
            }
            set
            {
                _Inputsignal1_28 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_28", _Inputsignal1_28);
            }
        }

        private static string _Inputsignal1_29 = "29#";
        public static string Inputsignal1_29
        {
            get
            {
                _Inputsignal1_29 = IniFile.GetValue(TitleName, "Inputsignal1_29", _Inputsignal1_29);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_29;
            }
            set
            {
                _Inputsignal1_29 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_29", _Inputsignal1_29);
            }
        }
        private static string _Inputsignal1_30 = "30#";
        public static string Inputsignal1_30
        {
            get
            {
                _Inputsignal1_30 = IniFile.GetValue(TitleName, "Inputsignal1_30", _Inputsignal1_30);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_30;
            }
            set
            {
                _Inputsignal1_30 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_30", _Inputsignal1_30);
            }
        }
        /// <summary>
        /// This is the last of the 32 input-group-1 labels. There is no _32 key.
        /// </summary>
        private static string _Inputsignal1_31 = "31#";
        public static string Inputsignal1_31
        {
            get
            {
                _Inputsignal1_31 = IniFile.GetValue(TitleName, "Inputsignal1_31", _Inputsignal1_31);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal1_31;
            }
            set
            {
                _Inputsignal1_31 = value;
                IniFile.SaveValue(TitleName, "Inputsignal1_31", _Inputsignal1_31);
            }
        }

        /// <summary>
        /// First of 32 labels for input group 2, keyed Inputsignal2_00 to Inputsignal2_31 in the
        /// TitleName section. The defaults repeat group 1's 0# to 31#, so the two groups look
        /// identical until renamed.
        /// </summary>
        private static string _Inputsignal2_00 = "0#";
        /// <summary>
        /// This property shares no storage with Inputsignal1_00, even though both default to 0#.
        /// Each reads its own key.
        /// </summary>
        public static string Inputsignal2_00
        {
            get
            {
                // A fresh file gains Inputsignal2_00=0# on the first read.
                _Inputsignal2_00 = IniFile.GetValue(TitleName, "Inputsignal2_00", _Inputsignal2_00);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_00;
            }
            set
            {
                _Inputsignal2_00 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_00", _Inputsignal2_00);
            }
        }

        /// <summary>
        /// Setting this label writes Inputsignal2_01, never the group-1 key with the same index.
        /// </summary>
        private static string _Inputsignal2_01 = "1#";
        public static string Inputsignal2_01
        {
            get
            {
                _Inputsignal2_01 = IniFile.GetValue(TitleName, "Inputsignal2_01", _Inputsignal2_01);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_01;
            }
            set
            {
                _Inputsignal2_01 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_01", _Inputsignal2_01);
            }
        }

        private static string _Inputsignal2_02 = "2#";
        public static string Inputsignal2_02
        {
            get
            {
                _Inputsignal2_02 = IniFile.GetValue(TitleName, "Inputsignal2_02", _Inputsignal2_02);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_02;
            }
            set
            {
                _Inputsignal2_02 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_02", _Inputsignal2_02);
            }
        }

        /// <summary>
        /// The get path passes the cached field as the default and the set path passes the new
        /// value. Both go through strFileName as it stands at the time of the call.
        /// </summary>
        private static string _Inputsignal2_03 = "3#";
        public static string Inputsignal2_03
        {
            get
            {
                _Inputsignal2_03 = IniFile.GetValue(TitleName, "Inputsignal2_03", _Inputsignal2_03);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_03;
            }
            set
            {
                _Inputsignal2_03 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_03", _Inputsignal2_03);
            }
        }

        private static string _Inputsignal2_04 = "4#";
        public static string Inputsignal2_04
        {
            get
            {
                _Inputsignal2_04 = IniFile.GetValue(TitleName, "Inputsignal2_04", _Inputsignal2_04);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_04;
            }
            set
            {
                _Inputsignal2_04 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_04", _Inputsignal2_04);
            }
        }

        /// <summary>
        /// Reading this label costs two IniUtil calls even when nothing has changed.
        /// </summary>
        private static string _Inputsignal2_05 = "5#";
        public static string Inputsignal2_05
        {
            get
            {
                _Inputsignal2_05 = IniFile.GetValue(TitleName, "Inputsignal2_05", _Inputsignal2_05);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_05;
            }
            set
            {
                _Inputsignal2_05 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_05", _Inputsignal2_05);
            }
        }

        private static string _Inputsignal2_06 = "6#";
        public static string Inputsignal2_06
        {
            get
            {
                _Inputsignal2_06 = IniFile.GetValue(TitleName, "Inputsignal2_06", _Inputsignal2_06);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_06;
            }
            set
            {
                _Inputsignal2_06 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_06", _Inputsignal2_06);
            }
        }

        /// <summary>
        /// A hand edit of this line is visible on the next get without a restart.
        /// </summary>
        private static string _Inputsignal2_07 = "7#";
        public static string Inputsignal2_07
        {
            get
            {
                _Inputsignal2_07 = IniFile.GetValue(TitleName, "Inputsignal2_07", _Inputsignal2_07);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_07;
            }
            set
            {
                _Inputsignal2_07 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_07", _Inputsignal2_07);
            }
        }

        private static string _Inputsignal2_08 = "8#";
        public static string Inputsignal2_08
        {
            get
            {
                _Inputsignal2_08 = IniFile.GetValue(TitleName, "Inputsignal2_08", _Inputsignal2_08);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_08;
            }
            set
            {
                _Inputsignal2_08 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_08", _Inputsignal2_08);
            }
        }

        /// <summary>
        /// The key suffix is _09, while the default text is 9# without a leading zero.
        /// </summary>
        private static string _Inputsignal2_09 = "9#";
        public static string Inputsignal2_09
        {
            get
            {
                _Inputsignal2_09 = IniFile.GetValue(TitleName, "Inputsignal2_09", _Inputsignal2_09);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_09;
            }
            set
            {
                _Inputsignal2_09 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_09", _Inputsignal2_09);
            }
        }

        private static string _Inputsignal2_10 = "10#";
        public static string Inputsignal2_10
        {
            get
            {
                _Inputsignal2_10 = IniFile.GetValue(TitleName, "Inputsignal2_10", _Inputsignal2_10);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_10;
            }
            set
            {
                _Inputsignal2_10 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_10", _Inputsignal2_10);
            }
        }

        /// <summary>
        /// As in group 1, the key string appears in both accessors, and the two must match.
        /// </summary>
        private static string _Inputsignal2_11 = "11#";
        public static string Inputsignal2_11
        {
            get
            {
                _Inputsignal2_11 = IniFile.GetValue(TitleName, "Inputsignal2_11", _Inputsignal2_11);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_11;
            }
            set
            {
                _Inputsignal2_11 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_11", _Inputsignal2_11);
            }
        }

        private static string _Inputsignal2_12 = "12#";
        public static string Inputsignal2_12
        {
            get
            {
                _Inputsignal2_12 = IniFile.GetValue(TitleName, "Inputsignal2_12", _Inputsignal2_12);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_12;
            }
            set
            {
                _Inputsignal2_12 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_12", _Inputsignal2_12);
            }
        }

        /// <summary>
        /// A set followed by deleting the line makes the next get write back the value just set.
        /// </summary>
        private static string _Inputsignal2_13 = "13#";
        public static string Inputsignal2_13
        {
            get
            {
                _Inputsignal2_13 = IniFile.GetValue(TitleName, "Inputsignal2_13", _Inputsignal2_13);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_13;
            }
            set
            {
                _Inputsignal2_13 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_13", _Inputsignal2_13);
            }
        }

        private static string _Inputsignal2_14 = "14#";
        public static string Inputsignal2_14
        {
            get
            {
                _Inputsignal2_14 = IniFile.GetValue(TitleName, "Inputsignal2_14", _Inputsignal2_14);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_14;
            }
            set
            {
                _Inputsignal2_14 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_14", _Inputsignal2_14);
            }
        }

        private static string _Inputsignal2_15 = "15#";
        public static string Inputsignal2_15
        {
            get
            {
                _Inputsignal2_15 = IniFile.GetValue(TitleName, "Inputsignal2_15", _Inputsignal2_15);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_15;
            }
            set
            {
                _Inputsignal2_15 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_15", _Inputsignal2_15);
            }
        }

        /// <summary>
        /// First of the upper sixteen labels of input group 2.
        /// </summary>
        private static string _Inputsignal2_16 = "16#";
        public static string Inputsignal2_16
        {
            get
            {
                _Inputsignal2_16 = IniFile.GetValue(TitleName, "Inputsignal2_16", _Inputsignal2_16);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_16;
            }
            set
            {
                _Inputsignal2_16 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_16", _Inputsignal2_16);
            }
        }

        private static string _Inputsignal2_17 = "17#";
        public static string Inputsignal2_17
        {
            get
            {
                _Inputsignal2_17 = IniFile.GetValue(TitleName, "Inputsignal2_17", _Inputsignal2_17);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_17;
            }
            set
            {
                _Inputsignal2_17 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_17", _Inputsignal2_17);
            }
        }

        private static string _Inputsignal2_18 = "18#";
        public static string Inputsignal2_18
        {
            get
            {
                _Inputsignal2_18 = IniFile.GetValue(TitleName, "Inputsignal2_18", _Inputsignal2_18);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_18;
            }
            set
            {
                _Inputsignal2_18 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_18", _Inputsignal2_18);
            }
        }

        /// <summary>
        /// No parsing happens here, so no value is ever replaced by 0 the way the integer
        /// properties replace bad text.
        /// </summary>
        private static string _Inputsignal2_19 = "19#";
        public static string Inputsignal2_19
        {
            get
            {
                _Inputsignal2_19 = IniFile.GetValue(TitleName, "Inputsignal2_19", _Inputsignal2_19);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_19;
            }
            set
            {
                _Inputsignal2_19 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_19", _Inputsignal2_19);
            }
        }

        private static string _Inputsignal2_20 = "20#";
        public static string Inputsignal2_20
        {
            get
            {
                _Inputsignal2_20 = IniFile.GetValue(TitleName, "Inputsignal2_20", _Inputsignal2_20);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_20;
            }
            set
            {
                _Inputsignal2_20 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_20", _Inputsignal2_20);
            }
        }

        private static string _Inputsignal2_21 = "21#";
        public static string Inputsignal2_21
        {
            get
            {
                _Inputsignal2_21 = IniFile.GetValue(TitleName, "Inputsignal2_21", _Inputsignal2_21);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_21;
            }
            set
            {
                _Inputsignal2_21 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_21", _Inputsignal2_21);
            }
        }

        /// <summary>
        /// If strFileName is changed, this label is read from the new file and its default is
        /// written there.
        /// </summary>
        private static string _Inputsignal2_22 = "22#";
        public static string Inputsignal2_22
        {
            get
            {
                _Inputsignal2_22 = IniFile.GetValue(TitleName, "Inputsignal2_22", _Inputsignal2_22);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_22;
            }
            set
            {
                _Inputsignal2_22 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_22", _Inputsignal2_22);
            }
        }

        private static string _Inputsignal2_23 = "23#";
        public static string Inputsignal2_23
        {
            get
            {
                _Inputsignal2_23 = IniFile.GetValue(TitleName, "Inputsignal2_23", _Inputsignal2_23);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_23;
            }
            set
            {
                _Inputsignal2_23 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_23", _Inputsignal2_23);
            }
        }

        private static string _Inputsignal2_24 = "24#";
        public static string Inputsignal2_24
        {
            get
            {
                _Inputsignal2_24 = IniFile.GetValue(TitleName, "Inputsignal2_24", _Inputsignal2_24);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_24;
            }
            set
            {
                _Inputsignal2_24 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_24", _Inputsignal2_24);
            }
        }

        private static string _Inputsignal2_25 = "25#";
        public static string Inputsignal2_25
        {
            get
            {
                _Inputsignal2_25 = IniFile.GetValue(TitleName, "Inputsignal2_25", _Inputsignal2_25);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_25;
            }
            set
            {
                _Inputsignal2_25 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_25", _Inputsignal2_25);
            }
        }

        private static string _Inputsignal2_26 = "26#";
        public static string Inputsignal2_26
        {
            get
            {
                _Inputsignal2_26 = IniFile.GetValue(TitleName, "Inputsignal2_26", _Inputsignal2_26);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_26;
            }
            set
            {
                _Inputsignal2_26 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_26", _Inputsignal2_26);
            }
        }

        private static string _Inputsignal2_27 = "27#";
        public static string Inputsignal2_27
        {
            get
            {
                _Inputsignal2_27 = IniFile.GetValue(TitleName, "Inputsignal2_27", _Inputsignal2_27);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_27;
            }
            set
            {
                _Inputsignal2_27 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_27", _Inputsignal2_27);
            }
        }

        private static string _Inputsignal2_28 = "28#";
        public static string Inputsignal2_28
        {
            get
            {
                _Inputsignal2_28 = IniFile.GetValue(TitleName, "Inputsignal2_28", _Inputsignal2_28);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_28;
            }
            set
            {
                _Inputsignal2_28 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_28", _Inputsignal2_28);
            }
        }

        private static string _Inputsignal2_29 = "29#";
        public static string Inputsignal2_29
        {
            get
            {
                _Inputsignal2_29 = IniFile.GetValue(TitleName, "Inputsignal2_29", _Inputsignal2_29);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_29;
            }
            set
            {
                _Inputsignal2_29 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_29", _Inputsignal2_29);
            }
        }

        private static string _Inputsignal2_30 = "30#";
        public static string Inputsignal2_30
        {
            get
            {
                _Inputsignal2_30 = IniFile.GetValue(TitleName, "Inputsignal2_30", _Inputsignal2_30);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_30;
            }
            set
            {
                _Inputsignal2_30 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_30", _Inputsignal2_30);
            }
        }

        /// <summary>
        /// This is the last input-group-2 label. There is no Inputsignal2_32 key.
        /// </summary>
        private static string _Inputsignal2_31 = "31#";
        public static string Inputsignal2_31
        {
            get
            {
                _Inputsignal2_31 = IniFile.GetValue(TitleName, "Inputsignal2_31", _Inputsignal2_31);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _Inputsignal2_31;
            }
            set
            {
                _Inputsignal2_31 = value;
                IniFile.SaveValue(TitleName, "Inputsignal2_31", _Inputsignal2_31);
            }
        }



        /// <summary>
        /// First of 32 output labels, keyed OutputCoil1_00 to OutputCoil1_31. They share the
        /// TitleName section with the input labels, and their defaults again run from 0# to 31#.
        /// </summary>
        private static string _OutputCoil1_00 = "0#";
        /// <summary>
        /// The key names differ from the input keys only by prefix. Using an Inputsignal key string
        /// here by mistake would read and overwrite the input label instead.
        /// </summary>
        public static string OutputCoil1_00
        {
            get
            {
                // The first read on a fresh file adds OutputCoil1_00=0#.
                _OutputCoil1_00 = IniFile.GetValue(TitleName, "OutputCoil1_00", _OutputCoil1_00);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_00;
            }
            set
            {
                // Assigning Valve writes OutputCoil1_00=Valve and caches Valve for the next
                // missing-key default.
                _OutputCoil1_00 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_00", _OutputCoil1_00);
            }
        }

        private static string _OutputCoil1_01 = "1#";
        public static string OutputCoil1_01
        {
            get
            {
                _OutputCoil1_01 = IniFile.GetValue(TitleName, "OutputCoil1_01", _OutputCoil1_01);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_01;
            }
            set
            {
                _OutputCoil1_01 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_01", _OutputCoil1_01);
            }
        }

        private static string _OutputCoil1_02 = "2#";
        public static string OutputCoil1_02
        {
            get
            {
                _OutputCoil1_02 = IniFile.GetValue(TitleName, "OutputCoil1_02", _OutputCoil1_02);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_02;
            }
            set
            {
                _OutputCoil1_02 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_02", _OutputCoil1_02);
            }
        }

        private static string _OutputCoil1_03 = "3#";
        public static string OutputCoil1_03
        {
            get
            {
                _OutputCoil1_03 = IniFile.GetValue(TitleName, "OutputCoil1_03", _OutputCoil1_03);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_03;
            }
            set
            {
                _OutputCoil1_03 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_03", _OutputCoil1_03);
            }
        }

        private static string _OutputCoil1_04 = "4#";
        public static string OutputCoil1_04
        {
            get
            {
                _OutputCoil1_04 = IniFile.GetValue(TitleName, "OutputCoil1_04", _OutputCoil1_04);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_04;
            }
            set
            {
                _OutputCoil1_04 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_04", _OutputCoil1_04);
            }
        }

        /// <summary>
        /// Output and input labels with the same index are separate keys and can be renamed
        /// independently.
        /// </summary>
        private static string _OutputCoil1_05 = "5#";
        public static string OutputCoil1_05
        {
            get
            {
                _OutputCoil1_05 = IniFile.GetValue(TitleName, "OutputCoil1_05", _OutputCoil1_05);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_05;
            }
            set
            {
                _OutputCoil1_05 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_05", _OutputCoil1_05);
            }
        }

        private static string _OutputCoil1_06 = "6#";
        public static string OutputCoil1_06
        {
            get
            {
                _OutputCoil1_06 = IniFile.GetValue(TitleName, "OutputCoil1_06", _OutputCoil1_06);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_06;
            }
            set
            {
                _OutputCoil1_06 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_06", _OutputCoil1_06);
            }
        }

        private static string _OutputCoil1_07 = "7#";
        public static string OutputCoil1_07
        {
            get
            {
                _OutputCoil1_07 = IniFile.GetValue(TitleName, "OutputCoil1_07", _OutputCoil1_07);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_07;
            }
            set
            {
                _OutputCoil1_07 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_07", _OutputCoil1_07);
            }
        }

        private static string _OutputCoil1_08 = "8#";
        public static string OutputCoil1_08
        {
            get
            {
                _OutputCoil1_08 = IniFile.GetValue(TitleName, "OutputCoil1_08", _OutputCoil1_08);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_08;
            }
            set
            {
                _OutputCoil1_08 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_08", _OutputCoil1_08);
            }
        }

        /// <summary>
        /// The key suffix keeps its leading zero, and the default text does not.
        /// </summary>
        private static string _OutputCoil1_09 = "9#";
        public static string OutputCoil1_09
        {
            get
            {
                _OutputCoil1_09 = IniFile.GetValue(TitleName, "OutputCoil1_09", _OutputCoil1_09);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_09;
            }
            set
            {
                _OutputCoil1_09 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_09", _OutputCoil1_09);
            }
        }

        private static string _OutputCoil1_10 = "10#";
        public static string OutputCoil1_10
        {
            get
            {
                _OutputCoil1_10 = IniFile.GetValue(TitleName, "OutputCoil1_10", _OutputCoil1_10);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_10;
            }
            set
            {
                _OutputCoil1_10 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_10", _OutputCoil1_10);
            }
        }

        private static string _OutputCoil1_11 = "11#";
        public static string OutputCoil1_11
        {
            get
            {
                _OutputCoil1_11 = IniFile.GetValue(TitleName, "OutputCoil1_11", _OutputCoil1_11);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_11;
            }
            set
            {
                _OutputCoil1_11 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_11", _OutputCoil1_11);
            }
        }

        private static string _OutputCoil1_12 = "12#";
        public static string OutputCoil1_12
        {
            get
            {
                _OutputCoil1_12 = IniFile.GetValue(TitleName, "OutputCoil1_12", _OutputCoil1_12);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_12;
            }
            set
            {
                _OutputCoil1_12 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_12", _OutputCoil1_12);
            }
        }

        private static string _OutputCoil1_13 = "13#";
        public static string OutputCoil1_13
        {
            get
            {
                _OutputCoil1_13 = IniFile.GetValue(TitleName, "OutputCoil1_13", _OutputCoil1_13);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_13;
            }
            set
            {
                _OutputCoil1_13 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_13", _OutputCoil1_13);
            }
        }

        private static string _OutputCoil1_14 = "14#";
        public static string OutputCoil1_14
        {
            get
            {
                _OutputCoil1_14 = IniFile.GetValue(TitleName, "OutputCoil1_14", _OutputCoil1_14);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_14;
            }
            set
            {
                _OutputCoil1_14 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_14", _OutputCoil1_14);
            }
        }

        private static string _OutputCoil1_15 = "15#";
        public static string OutputCoil1_15
        {
            get
            {
                _OutputCoil1_15 = IniFile.GetValue(TitleName, "OutputCoil1_15", _OutputCoil1_15);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_15;
            }
            set
            {
                _OutputCoil1_15 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_15", _OutputCoil1_15);
            }
        }

        /// <summary>
        /// The upper sixteen output labels start here.
        /// </summary>
        private static string _OutputCoil1_16 = "16#";
        public static string OutputCoil1_16
        {
            get
            {
                _OutputCoil1_16 = IniFile.GetValue(TitleName, "OutputCoil1_16", _OutputCoil1_16);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_16;
            }
            set
            {
                _OutputCoil1_16 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_16", _OutputCoil1_16);
            }
        }

        private static string _OutputCoil1_17 = "17#";
        public static string OutputCoil1_17
        {
            get
            {
                _OutputCoil1_17 = IniFile.GetValue(TitleName, "OutputCoil1_17", _OutputCoil1_17);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_17;
            }
            set
            {
                _OutputCoil1_17 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_17", _OutputCoil1_17);
            }
        }

        private static string _OutputCoil1_18 = "18#";
        public static string OutputCoil1_18
        {
            get
            {
                _OutputCoil1_18 = IniFile.GetValue(TitleName, "OutputCoil1_18", _OutputCoil1_18);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_18;
            }
            set
            {
                _OutputCoil1_18 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_18", _OutputCoil1_18);
            }
        }

        private static string _OutputCoil1_19 = "19#";
        public static string OutputCoil1_19
        {
            get
            {
                _OutputCoil1_19 = IniFile.GetValue(TitleName, "OutputCoil1_19", _OutputCoil1_19);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_19;
            }
            set
            {
                _OutputCoil1_19 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_19", _OutputCoil1_19);
            }
        }

        private static string _OutputCoil1_20 = "20#";
        public static string OutputCoil1_20
        {
            get
            {
                _OutputCoil1_20 = IniFile.GetValue(TitleName, "OutputCoil1_20", _OutputCoil1_20);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_20;
            }
            set
            {
                _OutputCoil1_20 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_20", _OutputCoil1_20);
            }
        }

        private static string _OutputCoil1_21 = "21#";
        public static string OutputCoil1_21
        {
            get
            {
                _OutputCoil1_21 = IniFile.GetValue(TitleName, "OutputCoil1_21", _OutputCoil1_21);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_21;
            }
            set
            {
                _OutputCoil1_21 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_21", _OutputCoil1_21);
            }
        }

        private static string _OutputCoil1_22 = "22#";
        public static string OutputCoil1_22
        {
            get
            {
                _OutputCoil1_22 = IniFile.GetValue(TitleName, "OutputCoil1_22", _OutputCoil1_22);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_22;
            }
            set
            {
                _OutputCoil1_22 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_22", _OutputCoil1_22);
            }
        }

        private static string _OutputCoil1_23 = "23#";
        public static string OutputCoil1_23
        {
            get
            {
                _OutputCoil1_23 = IniFile.GetValue(TitleName, "OutputCoil1_23", _OutputCoil1_23);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_23;
            }
            set
            {
                _OutputCoil1_23 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_23", _OutputCoil1_23);
            }
        }

        /// <summary>
        /// Reading this property on a fresh file is what creates its key. There is no separate step
        /// that writes all the defaults at once.
        /// </summary>
        private static string _OutputCoil1_24 = "24#";
        public static string OutputCoil1_24
        {
            get
            {
                _OutputCoil1_24 = IniFile.GetValue(TitleName, "OutputCoil1_24", _OutputCoil1_24);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_24;
            }
            set
            {
                _OutputCoil1_24 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_24", _OutputCoil1_24);
            }
        }

        private static string _OutputCoil1_25 = "25#";
        public static string OutputCoil1_25
        {
            get
            {
                _OutputCoil1_25 = IniFile.GetValue(TitleName, "OutputCoil1_25", _OutputCoil1_25);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_25;
            }
            set
            {
                _OutputCoil1_25 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_25", _OutputCoil1_25);
            }
        }

        private static string _OutputCoil1_26 = "26#";
        public static string OutputCoil1_26
        {
            get
            {
                _OutputCoil1_26 = IniFile.GetValue(TitleName, "OutputCoil1_26", _OutputCoil1_26);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_26;
            }
            set
            {
                _OutputCoil1_26 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_26", _OutputCoil1_26);
            }
        }

        private static string _OutputCoil1_27 = "27#";
        public static string OutputCoil1_27
        {
            get
            {
                _OutputCoil1_27 = IniFile.GetValue(TitleName, "OutputCoil1_27", _OutputCoil1_27);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_27;
            }
            set
            {
                _OutputCoil1_27 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_27", _OutputCoil1_27);
            }
        }

        private static string _OutputCoil1_28 = "28#";
        public static string OutputCoil1_28
        {
            get
            {
                _OutputCoil1_28 = IniFile.GetValue(TitleName, "OutputCoil1_28", _OutputCoil1_28);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_28;
            }
            set
            {
                _OutputCoil1_28 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_28", _OutputCoil1_28);
            }
        }

        private static string _OutputCoil1_29 = "29#";
        public static string OutputCoil1_29
        {
            get
            {
                _OutputCoil1_29 = IniFile.GetValue(TitleName, "OutputCoil1_29", _OutputCoil1_29);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_29;
            }
            set
            {
                _OutputCoil1_29 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_29", _OutputCoil1_29);
            }
        }

        private static string _OutputCoil1_30 = "30#";
        public static string OutputCoil1_30
        {
            get
            {
                _OutputCoil1_30 = IniFile.GetValue(TitleName, "OutputCoil1_30", _OutputCoil1_30);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_30;
            }
            set
            {
                _OutputCoil1_30 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_30", _OutputCoil1_30);
            }
        }

        /// <summary>
        /// This is the last output label. The output keys stop at _31.
        /// </summary>
        private static string _OutputCoil1_31 = "31#";
        public static string OutputCoil1_31
        {
            get
            {
                _OutputCoil1_31 = IniFile.GetValue(TitleName, "OutputCoil1_31", _OutputCoil1_31);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _OutputCoil1_31;
            }
            set
            {
                _OutputCoil1_31 = value;
                IniFile.SaveValue(TitleName, "OutputCoil1_31", _OutputCoil1_31);
            }
        }

        /// <summary>
        /// First of ten button captions, keyed CustomButton_00 to CustomButton_09 in the TitleName
        /// section. Each default is a fixed caption ending in the button's index.
        /// </summary>
        private static string _CustomButton_00 = "自定义按钮0";
        public static string CustomButton_00
        {
            get
            {
                // A fresh file gets CustomButton_00 with its default caption on the first read.
                _CustomButton_00 = IniFile.GetValue(TitleName, "CustomButton_00", _CustomButton_00);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomButton_00;
            }
            set
            {
                _CustomButton_00 = value;
                IniFile.SaveValue(TitleName, "CustomButton_00", _CustomButton_00);
            }
        }

        private static string _CustomButton_01 = "自定义按钮1";
        public static string CustomButton_01
        {
            get
            {
                _CustomButton_01 = IniFile.GetValue(TitleName, "CustomButton_01", _CustomButton_01);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomButton_01;
            }
            set
            {
                _CustomButton_01 = value;
                IniFile.SaveValue(TitleName, "CustomButton_01", _CustomButton_01);
            }
        }

        private static string _CustomButton_02 = "自定义按钮2";
        public static string CustomButton_02
        {
            get
            {
                _CustomButton_02 = IniFile.GetValue(TitleName, "CustomButton_02", _CustomButton_02);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomButton_02;
            }
            set
            {
                _CustomButton_02 = value;
                IniFile.SaveValue(TitleName, "CustomButton_02", _CustomButton_02);
            }
        }

        private static string _CustomButton_03 = "自定义按钮3";
        public static string CustomButton_03
        {
            get
            {
                _CustomButton_03 = IniFile.GetValue(TitleName, "CustomButton_03", _CustomButton_03);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomButton_03;
            }
            set
            {
                _CustomButton_03 = value;
                IniFile.SaveValue(TitleName, "CustomButton_03", _CustomButton_03);
            }
        }

        /// <summary>
        /// The caption is returned as stored. The index inside the default text plays no part in
        /// finding the key.
        /// </summary>
        private static string _CustomButton_04 = "自定义按钮4";
        public static string CustomButton_04
        {
            get
            {
                _CustomButton_04 = IniFile.GetValue(TitleName, "CustomButton_04", _CustomButton_04);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomButton_04;
            }
            set
            {
                _CustomButton_04 = value;
                IniFile.SaveValue(TitleName, "CustomButton_04", _CustomButton_04);
            }
        }

        private static string _CustomButton_05 = "自定义按钮5";
        public static string CustomButton_05
        {
            get
            {
                _CustomButton_05 = IniFile.GetValue(TitleName, "CustomButton_05", _CustomButton_05);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomButton_05;
            }
            set
            {
                _CustomButton_05 = value;
                IniFile.SaveValue(TitleName, "CustomButton_05", _CustomButton_05);
            }
        }

        private static string _CustomButton_06 = "自定义按钮6";
        public static string CustomButton_06
        {
            get
            {
                _CustomButton_06 = IniFile.GetValue(TitleName, "CustomButton_06", _CustomButton_06);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomButton_06;
            }
            set
            {
                _CustomButton_06 = value;
                IniFile.SaveValue(TitleName, "CustomButton_06", _CustomButton_06);
            }
        }

        private static string _CustomButton_07 = "自定义按钮7";
        public static string CustomButton_07
        {
            get
            {
                _CustomButton_07 = IniFile.GetValue(TitleName, "CustomButton_07", _CustomButton_07);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomButton_07;
            }
            set
            {
                _CustomButton_07 = value;
                IniFile.SaveValue(TitleName, "CustomButton_07", _CustomButton_07);
            }
        }

        private static string _CustomButton_08 = "自定义按钮8";
        public static string CustomButton_08
        {
            get
            {
                _CustomButton_08 = IniFile.GetValue(TitleName, "CustomButton_08", _CustomButton_08);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomButton_08;
            }
            set
            {
                _CustomButton_08 = value;
                IniFile.SaveValue(TitleName, "CustomButton_08", _CustomButton_08);
            }
        }

        /// <summary>
        /// This is the last of the ten captions. There is no CustomButton_10.
        /// </summary>
        private static string _CustomButton_09 = "自定义按钮9";
        public static string CustomButton_09
        {
            get
            {
                _CustomButton_09 = IniFile.GetValue(TitleName, "CustomButton_09", _CustomButton_09);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomButton_09;
            }
            set
            {
                _CustomButton_09 = value;
                IniFile.SaveValue(TitleName, "CustomButton_09", _CustomButton_09);
            }
        }


        /// <summary>
        /// The default command is kept as a plain string, trailing space included. This class
        /// stores and returns it without splitting or converting it.
        /// </summary>
        private static string _CustomCommand_00 = "00 00 00 00 00 00 00 00 ";
        /// <summary>
        /// Unlike the labels, the command strings use the CustomCommand section through TitleName2.
        /// A CustomCommand_00 key placed under TitleName is not read.
        /// </summary>
        public static string CustomCommand_00
        {
            get
            {
                // A missing key is written under CustomCommand with the default text, and the
                // trailing space is included in the value passed to IniUtil.
                _CustomCommand_00 = IniFile.GetValue(TitleName2, "CustomCommand_00", _CustomCommand_00);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomCommand_00;
            }
            set
            {
                // Setting stores the new command text verbatim. A value typed without the trailing
                // space is saved without it.
                _CustomCommand_00 = value;
                IniFile.SaveValue(TitleName2, "CustomCommand_00", _CustomCommand_00);
            }
        }

        private static string _CustomCommand_01 = "00 00 00 00 00 00 00 01 ";
        public static string CustomCommand_01
        {
            get
            {
                _CustomCommand_01 = IniFile.GetValue(TitleName2, "CustomCommand_01", _CustomCommand_01);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomCommand_01;
            }
            set
            {
                _CustomCommand_01 = value;
                IniFile.SaveValue(TitleName2, "CustomCommand_01", _CustomCommand_01);
            }
        }

        private static string _CustomCommand_02 = "00 00 00 00 00 00 00 02 ";
        public static string CustomCommand_02
        {
            get
            {
                _CustomCommand_02 = IniFile.GetValue(TitleName2, "CustomCommand_02", _CustomCommand_02);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomCommand_02;
            }
            set
            {
                _CustomCommand_02 = value;
                IniFile.SaveValue(TitleName2, "CustomCommand_02", _CustomCommand_02);
            }
        }

        private static string _CustomCommand_03 = "00 00 00 00 00 00 00 03 ";
        public static string CustomCommand_03
        {
            get
            {
                _CustomCommand_03 = IniFile.GetValue(TitleName2, "CustomCommand_03", _CustomCommand_03);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomCommand_03;
            }
            set
            {
                _CustomCommand_03 = value;
                IniFile.SaveValue(TitleName2, "CustomCommand_03", _CustomCommand_03);
            }
        }

        private static string _CustomCommand_04 = "00 00 00 00 00 00 00 04 ";
        public static string CustomCommand_04
        {
            get
            {
                _CustomCommand_04 = IniFile.GetValue(TitleName2, "CustomCommand_04", _CustomCommand_04);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomCommand_04;
            }
            set
            {
                _CustomCommand_04 = value;
                IniFile.SaveValue(TitleName2, "CustomCommand_04", _CustomCommand_04);
            }
        }

        /// <summary>
        /// Each command is cached in its own field, so changing one command does not affect the
        /// others.
        /// </summary>
        private static string _CustomCommand_05 = "00 00 00 00 00 00 00 05 ";
        public static string CustomCommand_05
        {
            get
            {
                _CustomCommand_05 = IniFile.GetValue(TitleName2, "CustomCommand_05", _CustomCommand_05);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomCommand_05;
            }
            set
            {
                _CustomCommand_05 = value;
                IniFile.SaveValue(TitleName2, "CustomCommand_05", _CustomCommand_05);
            }
        }

        private static string _CustomCommand_06 = "00 00 00 00 00 00 00 06 ";
        public static string CustomCommand_06
        {
            get
            {
                _CustomCommand_06 = IniFile.GetValue(TitleName2, "CustomCommand_06", _CustomCommand_06);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomCommand_06;
            }
            set
            {
                _CustomCommand_06 = value;
                IniFile.SaveValue(TitleName2, "CustomCommand_06", _CustomCommand_06);
            }
        }

        private static string _CustomCommand_07 = "00 00 00 00 00 00 00 07 ";
        public static string CustomCommand_07
        {
            get
            {
                _CustomCommand_07 = IniFile.GetValue(TitleName2, "CustomCommand_07", _CustomCommand_07);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomCommand_07;
            }
            set
            {
                _CustomCommand_07 = value;
                IniFile.SaveValue(TitleName2, "CustomCommand_07", _CustomCommand_07);
            }
        }

        private static string _CustomCommand_08 = "00 00 00 00 00 00 00 08 ";
        public static string CustomCommand_08
        {
            get
            {
                _CustomCommand_08 = IniFile.GetValue(TitleName2, "CustomCommand_08", _CustomCommand_08);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomCommand_08;
            }
            set
            {
                _CustomCommand_08 = value;
                IniFile.SaveValue(TitleName2, "CustomCommand_08", _CustomCommand_08);
            }
        }

        /// <summary>
        /// This is the last of the ten command strings, CustomCommand_00 to CustomCommand_09.
        /// </summary>
        private static string _CustomCommand_09 = "00 00 00 00 00 00 00 09 ";
        public static string CustomCommand_09
        {
            get
            {
                _CustomCommand_09 = IniFile.GetValue(TitleName2, "CustomCommand_09", _CustomCommand_09);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _CustomCommand_09;
            }
            set
            {
                _CustomCommand_09 = value;
                IniFile.SaveValue(TitleName2, "CustomCommand_09", _CustomCommand_09);
            }
        }



        /// <summary>
        /// First of 16 channel titles, keyed ChannelTitle_00 to ChannelTitle_15 in TitleName. Each
        /// default is a fixed prefix followed by the index.
        /// </summary>
        private static string _ChannelTitle_00 = "通道0";
        public static string ChannelTitle_00
        {
            get
            {
                // A fresh file gains ChannelTitle_00 with its default on the first read.
                _ChannelTitle_00 = IniFile.GetValue(TitleName, "ChannelTitle_00", _ChannelTitle_00);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_00;
            }
            set
            {
                _ChannelTitle_00 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_00", _ChannelTitle_00);
            }
        }
        private static string _ChannelTitle_01 = "通道1";
        public static string ChannelTitle_01
        {
            get
            {
                _ChannelTitle_01 = IniFile.GetValue(TitleName, "ChannelTitle_01", _ChannelTitle_01);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_01;
            }
            set
            {
                _ChannelTitle_01 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_01", _ChannelTitle_01);
            }
        }
        private static string _ChannelTitle_02 = "通道2";
        public static string ChannelTitle_02
        {
            get
            {
                _ChannelTitle_02 = IniFile.GetValue(TitleName, "ChannelTitle_02", _ChannelTitle_02);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_02;
            }
            set
            {
                _ChannelTitle_02 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_02", _ChannelTitle_02);
            }
        }
        private static string _ChannelTitle_03 = "通道3";
        public static string ChannelTitle_03
        {
            get
            {
                _ChannelTitle_03 = IniFile.GetValue(TitleName, "ChannelTitle_03", _ChannelTitle_03);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_03;
            }
            set
            {
                _ChannelTitle_03 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_03", _ChannelTitle_03);
            }
        }
        private static string _ChannelTitle_04 = "通道4";
        public static string ChannelTitle_04
        {
            get
            {
                _ChannelTitle_04 = IniFile.GetValue(TitleName, "ChannelTitle_04", _ChannelTitle_04);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_04;
            }
            set
            {
                _ChannelTitle_04 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_04", _ChannelTitle_04);
            }
        }
        private static string _ChannelTitle_05 = "通道5";
        public static string ChannelTitle_05
        {
            get
            {
                _ChannelTitle_05 = IniFile.GetValue(TitleName, "ChannelTitle_05", _ChannelTitle_05);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_05;
            }
            set
            {
                _ChannelTitle_05 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_05", _ChannelTitle_05);
            }
        }
        private static string _ChannelTitle_06 = "通道6";
        public static string ChannelTitle_06
        {
            get
            {
                _ChannelTitle_06 = IniFile.GetValue(TitleName, "ChannelTitle_06", _ChannelTitle_06);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_06;
            }
            set
            {
                _ChannelTitle_06 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_06", _ChannelTitle_06);
            }
        }
        private static string _ChannelTitle_07 = "通道7";
        public static string ChannelTitle_07
        {
            get
            {
                _ChannelTitle_07 = IniFile.GetValue(TitleName, "ChannelTitle_07", _ChannelTitle_07);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_07;
            }
            set
            {
                _ChannelTitle_07 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_07", _ChannelTitle_07);
            }
        }
        private static string _ChannelTitle_08 = "通道8";
        public static string ChannelTitle_08
        {
            get
            {
                _ChannelTitle_08 = IniFile.GetValue(TitleName, "ChannelTitle_08", _ChannelTitle_08);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_08;
            }
            set
            {
                _ChannelTitle_08 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_08", _ChannelTitle_08);
            }
        }
        private static string _ChannelTitle_09 = "通道9";
        public static string ChannelTitle_09
        {
            get
            {
                _ChannelTitle_09 = IniFile.GetValue(TitleName, "ChannelTitle_09", _ChannelTitle_09);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_09;
            }
            set
            {
                _ChannelTitle_09 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_09", _ChannelTitle_09);
            }
        }
        private static string _ChannelTitle_10 = "通道10";
        public static string ChannelTitle_10
        {
            get
            {
                _ChannelTitle_10 = IniFile.GetValue(TitleName, "ChannelTitle_10", _ChannelTitle_10);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_10;
            }
            set
            {
                _ChannelTitle_10 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_10", _ChannelTitle_10);
            }
        }
        private static string _ChannelTitle_11 = "通道11";
        public static string ChannelTitle_11
        {
            get
            {
                _ChannelTitle_11 = IniFile.GetValue(TitleName, "ChannelTitle_11", _ChannelTitle_11);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_11;
            }
            set
            {
                _ChannelTitle_11 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_11", _ChannelTitle_11);
            }
        }
        private static string _ChannelTitle_12 = "通道12";
        public static string ChannelTitle_12
        {
            get
            {
                _ChannelTitle_12 = IniFile.GetValue(TitleName, "ChannelTitle_12", _ChannelTitle_12);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_12;
            }
            set
            {
                _ChannelTitle_12 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_12", _ChannelTitle_12);
            }
        }
        private static string _ChannelTitle_13 = "通道13";
        public static string ChannelTitle_13
        {
            get
            {
                _ChannelTitle_13 = IniFile.GetValue(TitleName, "ChannelTitle_13", _ChannelTitle_13);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_13;
            }
            set
            {
                _ChannelTitle_13 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_13", _ChannelTitle_13);
            }
        }
        private static string _ChannelTitle_14 = "通道14";
        public static string ChannelTitle_14
        {
            get
            {
                _ChannelTitle_14 = IniFile.GetValue(TitleName, "ChannelTitle_14", _ChannelTitle_14);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_14;
            }
            set
            {
                _ChannelTitle_14 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_14", _ChannelTitle_14);
            }
        }
        /// <summary>
        /// This is the last of the first 16 channel titles.
        /// </summary>
        private static string _ChannelTitle_15 = "通道15";
        public static string ChannelTitle_15
        {
            get
            {
                _ChannelTitle_15 = IniFile.GetValue(TitleName, "ChannelTitle_15", _ChannelTitle_15);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle_15;
            }
            set
            {
                _ChannelTitle_15 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle_15", _ChannelTitle_15);
            }
        }

        /// <summary>
        /// Second set of 16 channel titles, keyed ChannelTitle2_00 to ChannelTitle2_15. The
        /// defaults match the first set, so both sets show the same text until renamed.
        /// </summary>
        private static string _ChannelTitle2_00 = "通道0";
        /// <summary>
        /// Independent of ChannelTitle_00. The extra 2 in the key is the only difference between
        /// the two names.
        /// </summary>
        public static string ChannelTitle2_00
        {
            get
            {
                _ChannelTitle2_00 = IniFile.GetValue(TitleName, "ChannelTitle2_00", _ChannelTitle2_00);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_00;
            }
            set
            {
                _ChannelTitle2_00 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_00", _ChannelTitle2_00);
            }
        }
        private static string _ChannelTitle2_01 = "通道1";
        public static string ChannelTitle2_01
        {
            get
            {
                _ChannelTitle2_01 = IniFile.GetValue(TitleName, "ChannelTitle2_01", _ChannelTitle2_01);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_01;
            }
            set
            {
                _ChannelTitle2_01 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_01", _ChannelTitle2_01);
            }
        }
        private static string _ChannelTitle2_02 = "通道2";
        public static string ChannelTitle2_02
        {
            get
            {
                _ChannelTitle2_02 = IniFile.GetValue(TitleName, "ChannelTitle2_02", _ChannelTitle2_02);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_02;
            }
            set
            {
                _ChannelTitle2_02 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_02", _ChannelTitle2_02);
            }
        }
        private static string _ChannelTitle2_03 = "通道3";
        public static string ChannelTitle2_03
        {
            get
            {
                _ChannelTitle2_03 = IniFile.GetValue(TitleName, "ChannelTitle2_03", _ChannelTitle2_03);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_03;
            }
            set
            {
                _ChannelTitle2_03 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_03", _ChannelTitle2_03);
            }
        }
        private static string _ChannelTitle2_04 = "通道4";
        public static string ChannelTitle2_04
        {
            get
            {
                _ChannelTitle2_04 = IniFile.GetValue(TitleName, "ChannelTitle2_04", _ChannelTitle2_04);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_04;
            }
            set
            {
                _ChannelTitle2_04 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_04", _ChannelTitle2_04);
            }
        }
        private static string _ChannelTitle2_05 = "通道5";
        public static string ChannelTitle2_05
        {
            get
            {
                _ChannelTitle2_05 = IniFile.GetValue(TitleName, "ChannelTitle2_05", _ChannelTitle2_05);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_05;
            }
            set
            {
                _ChannelTitle2_05 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_05", _ChannelTitle2_05);
            }
        }
        private static string _ChannelTitle2_06 = "通道6";
        public static string ChannelTitle2_06
        {
            get
            {
                _ChannelTitle2_06 = IniFile.GetValue(TitleName, "ChannelTitle2_06", _ChannelTitle2_06);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_06;
            }
            set
            {
                _ChannelTitle2_06 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_06", _ChannelTitle2_06);
            }
        }
        private static string _ChannelTitle2_07 = "通道7";
        public static string ChannelTitle2_07
        {
            get
            {
                _ChannelTitle2_07 = IniFile.GetValue(TitleName, "ChannelTitle2_07", _ChannelTitle2_07);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_07;
            }
            set
            {
                _ChannelTitle2_07 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_07", _ChannelTitle2_07);
            }
        }
        private static string _ChannelTitle2_08 = "通道8";
        public static string ChannelTitle2_08
        {
            get
            {
                _ChannelTitle2_08 = IniFile.GetValue(TitleName, "ChannelTitle2_08", _ChannelTitle2_08);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_08;
            }
            set
            {
                _ChannelTitle2_08 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_08", _ChannelTitle2_08);
            }
        }
        private static string _ChannelTitle2_09 = "通道9";
        public static string ChannelTitle2_09
        {
            get
            {
                _ChannelTitle2_09 = IniFile.GetValue(TitleName, "ChannelTitle2_09", _ChannelTitle2_09);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_09;
            }
            set
            {
                _ChannelTitle2_09 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_09", _ChannelTitle2_09);
            }
        }
        private static string _ChannelTitle2_10 = "通道10";
        public static string ChannelTitle2_10
        {
            get
            {
                _ChannelTitle2_10 = IniFile.GetValue(TitleName, "ChannelTitle2_10", _ChannelTitle2_10);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_10;
            }
            set
            {
                _ChannelTitle2_10 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_10", _ChannelTitle2_10);
            }
        }
        private static string _ChannelTitle2_11 = "通道11";
        public static string ChannelTitle2_11
        {
            get
            {
                _ChannelTitle2_11 = IniFile.GetValue(TitleName, "ChannelTitle2_11", _ChannelTitle2_11);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_11;
            }
            set
            {
                _ChannelTitle2_11 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_11", _ChannelTitle2_11);
            }
        }
        private static string _ChannelTitle2_12 = "通道12";
        public static string ChannelTitle2_12
        {
            get
            {
                _ChannelTitle2_12 = IniFile.GetValue(TitleName, "ChannelTitle2_12", _ChannelTitle2_12);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_12;
            }
            set
            {
                _ChannelTitle2_12 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_12", _ChannelTitle2_12);
            }
        }
        private static string _ChannelTitle2_13 = "通道13";
        public static string ChannelTitle2_13
        {
            get
            {
                _ChannelTitle2_13 = IniFile.GetValue(TitleName, "ChannelTitle2_13", _ChannelTitle2_13);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_13;
            }
            set
            {
                _ChannelTitle2_13 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_13", _ChannelTitle2_13);
            }
        }
        private static string _ChannelTitle2_14 = "通道14";
        public static string ChannelTitle2_14
        {
            get
            {
                _ChannelTitle2_14 = IniFile.GetValue(TitleName, "ChannelTitle2_14", _ChannelTitle2_14);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_14;
            }
            set
            {
                _ChannelTitle2_14 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_14", _ChannelTitle2_14);
            }
        }
        /// <summary>
        /// This is the last title of the second set.
        /// </summary>
        private static string _ChannelTitle2_15 = "通道15";
        public static string ChannelTitle2_15
        {
            get
            {
                _ChannelTitle2_15 = IniFile.GetValue(TitleName, "ChannelTitle2_15", _ChannelTitle2_15);//配置文件不存在、节点或key值匹配不上 返回值为 defaultValue
                return _ChannelTitle2_15;
            }
            set
            {
                _ChannelTitle2_15 = value;
                IniFile.SaveValue(TitleName, "ChannelTitle2_15", _ChannelTitle2_15);
            }
        }

        /// <summary>
        /// Returns the stored text for a key, first creating the key with defaultValue when it is
        /// absent. Every getter above goes through here, so each property read costs a key listing
        /// and a value read, plus one write the first time.
        /// </summary>
        public static string GetValue(string sectionName, string keyName, string defaultValue)
        {
            // Lists the key names in the section so the method can tell a missing key from one
            // that exists.
            string[] strkeys = IniUtil.INIGetAllItemKeys(strFileName, sectionName);

            // Enumerable.Contains uses ordinal, case-sensitive string comparison here. A key
            // stored as BAUDRATE therefore does not count as Baudrate, and the default is written.
            if (!strkeys.Contains(keyName))
            {
                // Writing the default means every property read once leaves its key in the file.
                // For example, the first BaudRate read adds Baudrate=9600 under Protocol.
                IniUtil.INIWriteValue(strFileName, sectionName, keyName, defaultValue);
            }

            // The default is passed again so the read has a value to fall back on. On the usual
            // path the key now exists and the file's text is returned.
            return IniUtil.INIGetStringValue(strFileName, sectionName, keyName, defaultValue);
        }

        /// <summary>
        /// Writes the value unconditionally, without checking whether the key exists or whether the
        /// value changed. Every setter above calls this method.
        /// </summary>
        public static void SaveValue(string sectionName, string keyName, string strValue)
        {
            IniUtil.INIWriteValue(strFileName, sectionName, keyName, strValue);
        }
        #endregion
    }
}
