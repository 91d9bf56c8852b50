/*
 * Static helpers for byte and hex-string conversion, zero-aware string comparison, XOR checksums,
 * serial-port setting mapping, XML loading, WPF string-resource switching and DES string
 * encryption. Most are extension methods, so calls chain: a spaced hex string goes through
 * HEXString2Byte into CalcCR, and RemoveZero serves the comparison helpers. The only shared state
 * is the public static separator strings and the Key constant, which Encrypt and Decrypt both use
 * as key and IV. The language helpers need a running WPF Application that holds a "language"
 * resource dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows;
using System.Xml;
using System.Security.Cryptography;
using System.Security;
using ModbusManager;


namespace ModbusManager
{
    public static class Utils
    {
        /// <summary>
        /// Public mutable static fields, so any assignment changes the separator for every caller.
        /// </summary>
        public static string str_SPACE = " ";
        public static string str_NEWLINE = "\r\n";
      
       /// <summary>
        /// 固定密匙 KEY
        /// </summary>
        public const string Key = "00000000";

        /// <summary>
        /// Null and false both give false; only a stored true gives true.
        /// </summary>
        public static bool IsTrue(bool? source)
        {
            if (!source.HasValue)
            {
                return false;
            }
            else if (!source.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only uppercase 'F' counts, so "ff" gives false; an empty string gives true because All
        /// over no elements succeeds.
        /// </summary>
        public static bool IsAllF(this string srcString)
        {
            return srcString.ToCharArray().All(x => x == 'F');
        }

        /// <summary>
        /// Byte counterpart of the string check; an empty array also gives true.
        /// </summary>
        public static bool IsAllF(this byte[] bytes)
        {
            return bytes.All(x => x == 0xFF);
        }

        /// <summary>
        /// A null sequence counts as all zero, and a startIndex past the end leaves an empty array,
        /// which also gives true.
        /// </summary>
        internal static bool IsAll0(this IEnumerable<byte> bytes, int startIndex)
        {
            return bytes == null ? true : bytes.Skip(startIndex).ToArray().IsAll0();
        }

        public static bool IsAll0(this byte[] bytes)
        {
            return bytes.All(x => x == 0x0);
        }

        /// <summary>
        /// Lowercase a–f are rejected, and an empty string passes.
        /// </summary>
        public static bool IsHexString(this string source)
        {
            return source.ToCharArray().All(x => (x >= '0' && x <= '9') || (x >= 'A' && x <= 'F'));
        }

        /// <summary>
        /// Keeps the low 8 bits through the modulo, e.g. 300 % 256 gives 44.
        /// </summary>
        public static byte ToByte(this int source)
        {
            return (byte)(source % 256);
        }

        /// <summary>
        /// The cast truncates toward zero, so 3.9m becomes 3, and a value outside the int range
        /// throws OverflowException.
        /// </summary>
        public static byte ToByte(this decimal source)
        {
            return ((int)source).ToByte();
        }

        public static bool IsDecimal(this string source)
        {
            // The catch turns the NullReferenceException from a null source into false; an empty
            // string still gives true.
            var dec = false;
            try
            {
                dec = source.ToCharArray().All(x => x >= '0' && x <= '9');
            }
            catch
            {
            }
            return dec;
        }

        internal static string Hex2Dec(this string hexNum, int digit)
        {
            // Parses the hex text, then pads the decimal text to digit characters, e.g. "1F" with
            // 4 gives "0031"; longer results are not cut.
            return Convert.ToInt32(hexNum, 16).ToString().PadLeft(digit, '0');
        }

        internal static int Hex2Dec(this string hexNumString)
        {
            return Convert.ToInt32(hexNumString, 16);
        }

        internal static int Bytes2Int(byte[] bytes)
        {
            // Big-endian fold: each byte shifts the total up one byte, e.g. {0x01, 0x02} gives
            // 258; only four bytes fit in an int.
            int total = 0;
            bytes.ToList().ForEach(x => total = total * 256 + x);
            return total;
        }

        internal static string Byte2BinaryString(this byte source)
        {
            // E.g. 5 gives "00000101".
            return Convert.ToString(source, 2).PadLeft(8, '0');
        }

        internal static string Bytes2Binary(this byte[] sourceBytes, string seperateChar)
        {
            string result = string.Empty;
            foreach (var item in sourceBytes)
            {
                // The separator follows every byte, including the last, so {1, 2} with " " gives
                // "00000001 00000010 ".
                result += Byte2BinaryString(item) + seperateChar;
            }
            return result;
        }

        /// <summary>
        /// 字符串转化成ASCII码
        /// </summary>
        public static byte[] StringToASCII(string source)
        {
            return Encoding.ASCII.GetBytes(source);
        }

        /// <summary>
        /// 字符串16进制转十进制
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int HexStringToInt(this string str)
        {
            return Convert.ToInt32(str, 16);
        }

        /// <summary>
        /// Convert Int To HexString 2bit
        /// </summary>
        public static string IntToHEXString(int source)
        {
            // "X2" sets a minimum of two uppercase digits, so 300 gives "12C".
            return source.ToString("X2");
        }

        /// <summary>
        /// 字符串比较的签名(会比较相应的长度)
        /// </summary>
        public static bool CompareBytes(this byte[] source, byte[] destination, int compareCount)
        {
            // A null array on either side, or one shorter than compareCount, counts as unequal
            // instead of throwing.
            if (source == null || destination == null)
            {
                return false;
            }
            else if (source.Count() < compareCount || destination.Count() < compareCount)
            {
                return false;
            }
            // Only the first compareCount bytes are checked; later bytes may differ.
            for (int i = 0; i < compareCount; i++)
            {
                if (source[i] != destination[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 將byte轉換成10進制字串
        /// </summary>
        /// <returns></returns>
        public static string ByteToDecString(byte InBytes, int Len)
        {
            string OutString = "";
            try
            {
                OutString = Convert.ToString(InBytes);
                // Left-pads with zeros up to Len, e.g. 7 with Len 3 gives "007"; a Len at or below
                // the digit count leaves the text unchanged.
                while (OutString.Length < Len)
                    OutString = "0" + OutString;

                return OutString;
            }
            catch
            {
                return "";
            }
        }

        public static bool CompareBytes(this byte[] source, byte[] destination)
        {
            // Takes the destination's full length as the count, so destination must match a prefix
            // of source, and source may be longer.
            return source.CompareBytes(destination, destination.Count());
        }

        /// <summary>
        /// 将Byte数组转换成Ascii编码的字符串
        /// </summary>
        public static string Ascii2String(this IEnumerable<byte> bytes, int index, int count)
        {
            return Encoding.ASCII.GetString(bytes.ToArray(), index, count);
        }

        public static string Ascii2String(this IEnumerable<byte> bytes)
        {
            if (bytes == null)
            {
                return string.Empty;
            }
            return Encoding.ASCII.GetString(bytes.ToArray());
        }

        public static string Byte2HEXString(this IEnumerable<byte> bytes)
        {
            string result = string.Empty;
            try
            {
                if (bytes != null)
                {
                    foreach (var byteItem in bytes)
                    {
                        // Two uppercase hex digits per byte with no separator, e.g. {0x0A, 0xFF}
                        // gives "0AFF"; a null sequence gives an empty string.
                        result += byteItem.ToString("X2");
                    }
                }
                return result;
            }
            catch
            {
                return result;
            }
        }

        public static byte[] HEXString2Byte(this string source)
        {
            // Rounds up so an odd-length string still gets a byte for its extra digit, e.g. 5
            // characters give 3 bytes.
            int byteCount = (int)Math.Ceiling((double)source.Length / 2);  //算出要生成的字节个数   

            byte[] result = new byte[byteCount];
            int pos = 0;
            // With odd length the first single digit becomes a byte by itself, so "ABC" gives
            // {0x0A, 0xBC}.
            if (source.Length % 2 == 1)
            {
                result[0] = (byte)short.Parse(source.Substring(0, 1), NumberStyles.HexNumber); 
                pos = 1;
            }
            else
            {
                result[0] = (byte)short.Parse(source.Substring(0, 2), NumberStyles.HexNumber);   
               pos = 2;         
            }         
            // Each later byte reads two characters from pos, which is 1 or 2 after the first byte.
            for (int i = 1; i < byteCount; i++)    
            {           
                result[i] = (byte)short.Parse(source.Substring(pos, 2), NumberStyles.HexNumber);   
                pos += 2;       
            }
            return result;
        }

        public static byte[] HEXString2Byte(string source, int length)
        {
            // Null or empty input gives a zero-filled array of the requested length; otherwise
            // length is ignored and the size follows the string.
            if (string.IsNullOrEmpty(source))
            {
                return new byte[length];
            }

            return source.HEXString2Byte();
        }

        public static void CopyBytes(byte[] source, byte[] dest, int sourceIndex)
        {
            // Copies dest.Length bytes, so source must hold at least sourceIndex + dest.Length
            // bytes.
            CopyBytes(source, dest, sourceIndex, dest.Length);
        }

        public static void CopyBytes(byte[] source, byte[] dest, int sourceIndex, int length)
        {
            // Source bytes from sourceIndex land in dest starting at index 0.
            for (int i = sourceIndex; i < sourceIndex + length; i++)
            {
                dest[i - sourceIndex] = source[i];
            }
        }


        /// <summary>
        /// IsEmptyString: 只含有0或者空字符串，即为空
        /// </summary>
        /// <param name="source">converted string</param>
        /// <param name="dest">dest string</param>
        /// <returns></returns>
        public static bool compareString(string source, string dest)
        {
            // Null, empty and all-'0' strings all count as empty, so "000" equals null.
            if (IsEmptyString(source) && IsEmptyString(dest))
            {
                return true;
            }

            // Exactly one side is empty, so they differ.
            if (IsEmptyString(source) || IsEmptyString(dest))
            {
                return false;
            }

            // Otherwise an exact ordinal match, so "012" and "12" differ here.
            return source == dest;
        }

        /// <summary>
        /// 比较两个字符串,忽略0
        /// </summary>
        /// <param name="source">converted string</param>
        /// <param name="dest">dest string</param>
        /// <returns></returns>
        public static bool compareStringIgnoreZero(string source, string dest)
        {
            if (IsEmptyString(source) && IsEmptyString(dest))
            {
                return true;
            }

            if (IsEmptyString(source) || IsEmptyString(dest))
            {
                return false;
            }

            // Leading zeros and zeros after commas are dropped before comparing, so "0012" equals
            // "12".
            return source.RemoveZero() == dest.RemoveZero();
        }

        public static bool IsEmptyString(this string source)
        {

            // Null, empty and text made only of '0' are all treated as empty.
            if (string.IsNullOrEmpty(source))
            {
                return true;
            }

            var chars = source.ToCharArray();

            return chars.All(x => x == '0');

        }

        /// <summary>
        /// Same steps as compareStringIgnoreZero: both empty-like is a match, one empty-like is
        /// not, otherwise compare after RemoveZero.
        /// </summary>
        internal static bool compareParkLot(string source, string dest)
        {
            if (IsEmptyString(source) && IsEmptyString(dest))
            {
                return true;
            }

            if (IsEmptyString(source) || IsEmptyString(dest))
            {
                return false;
            }

            var list1 = source.RemoveZero();
            var list2 = dest.RemoveZero();

            return list1 == list2;
        }

        private static string RemoveZero(this string source)
        {
            // Removes spaces, then one zero after each comma, e.g. "01, 02" becomes "01,2"; ",00"
            // only loses one zero, since Replace does not rescan its output.
            string result = source.Replace(" ", "").Replace(",0", ",");

            int FirstNotZeroChar = 0;

            // Advances to the first non-'0' character, so "01,2" becomes "1,2" and an all-zero
            // string becomes empty.
            for (FirstNotZeroChar = 0;
                    FirstNotZeroChar < result.Length && (result[FirstNotZeroChar] == '0');
                    FirstNotZeroChar++)
            {
                ;
            }

            return result.Substring(FirstNotZeroChar, result.Length - FirstNotZeroChar);
        }

        public static string GetIP()
        {
            string str = "";
            Stream s = null;
            StreamReader sr = null;
            try
            {
                System.Net.WebRequest request;
                // Reads a web page and keeps the text between the first '[' and the next ']'.
                request = System.Net.WebRequest.Create("http://iframe.ip138.com/city.asp");
                s = request.GetResponse().GetResponseStream();
                sr = new StreamReader(s, Encoding.Default);
                String all;
                all = sr.ReadToEnd();
                int i = all.IndexOf("[") + 1;
                int j = all.IndexOf("]", i);
                // Without brackets, j - i is negative and Substring throws; the catch then leaves
                // the empty result.
                str = all.Substring(i, j - i);
            }
            catch
            {

            }
            finally
            {
                // Closes the reader and then its stream whether or not the request succeeded.
                if (sr != null) sr.Close();
                if (s != null) s.Close();
            }
            return str;
        }

        public static string GetAddressIP()
        {
            string intranet_Ip;

            string hostName = Dns.GetHostName();

            IPAddress[] addressList = Dns.GetHostEntry(hostName).AddressList;

            intranet_Ip = string.Empty;
            foreach (IPAddress ip in addressList)
            {
                // The loop keeps overwriting, so the last IPv4 address of the host entry wins;
                // IPv6 entries are ignored and none found gives an empty string.
                if (ip.AddressFamily.ToString() == "InterNetwork")
                {
                    intranet_Ip = ip.ToString();
                }
            }
            return intranet_Ip;
        }

        /// <summary>
        /// 获取本地计算机名
        /// </summary>
        /// <returns></returns>
        public static string GetComputerName()
        {
            try
            {
                // An unset variable returns null, not the fallback; "unknow" only follows an
                // exception.
                return System.Environment.GetEnvironmentVariable("ComputerName");
            }
            catch
            {
                return "unknow";
            }
            finally
            { }
        }

        public static byte CalcCR(IEnumerable<byte> bytes)
        {
            // XOR of all bytes, e.g. {0x01, 0x03} gives 0x02; an empty sequence gives 0.
            byte result = 0;

            foreach (var item in bytes)
            {
                result = (byte)(result ^ item);
            }

            return result;
        }

        public static byte CalcCRCReturnByte(string byteString)
        {
            // Only spaces are removed before parsing, so any other separator makes the hex parse
            // throw.
            var bytes = byteString.Replace(" ", "").HEXString2Byte();
            return CalcCR(bytes);
        }

        public static byte CalcCRCReturnByte1(this IEnumerable<byte> bytes)
        {
            // Same XOR fold as CalcCR, offered as an extension method.
            byte result = 0;

            foreach (var item in bytes)
            {
                result = (byte)(result ^ item);
            }

            return result;
        }

        public static Parity Int2Parity(string iparity)
        {
            // "1" to "4" map to Odd, Even, Mark and Space; anything else, including "0" or null,
            // gives None.
            switch (iparity)
            {
                case "1":
                    return Parity.Odd;
                case "2":
                    return Parity.Even;
                case "3":
                    return Parity.Mark;
                case "4":
                    return Parity.Space;
                default:
                    return Parity.None;
            }
        }

        public static StopBits Int2Stopbits(string stopbitsFlag)
        {
            // "3" maps to OnePointFive; any unrecognised flag gives StopBits.None.
            switch (stopbitsFlag)
            {
                case "1":
                    return StopBits.One;
                case "2":
                    return StopBits.Two;
                case "3":
                    return StopBits.OnePointFive;
                default:
                    return StopBits.None;
            }
        }

        public static XmlDocument GetCustomePropertySetting(string path)
        {
            XmlDocument xmldocument = new XmlDocument();
            // With no resolver, external resources the XML refers to are not fetched while
            // loading.
            xmldocument.XmlResolver = null;
            xmldocument.Load(path);
            return xmldocument;
        }

        public static string GetNodeValue(System.Xml.XmlNode node, string nodePath)
        {
            // SelectSingleNode returns null when the path matches nothing, and reading InnerText
            // then throws NullReferenceException.
            return node.SelectSingleNode(nodePath).InnerText;
        }

        #region [Language Control]

        public static List<ResourceDictionary> LoadResourceDict()
        {
            var result = new List<ResourceDictionary>();

            // Copies the merged dictionaries of the "language" resource; FindResource throws if
            // that key is absent.
            foreach (ResourceDictionary item in (Application.Current.FindResource("language") as ResourceDictionary).MergedDictionaries)
            {
                result.Add(item);
            }

            return result;
        }

        public static void ApplyStringResource(string Culture)
        {
            var dictionaryList = LoadResourceDict();
            ApplyStringResource(dictionaryList, Culture);
        }

        public static void ApplyStringResource(List<ResourceDictionary> dictionaryList, string Culture)
        {
            // Dictionaries are matched by exact Source.OriginalString text, so the relative path
            // form must match how they were declared.
            string requestedCulture = @"Resource\StringResource." + Culture + ".xaml";

            ResourceDictionary resourceDictionary = dictionaryList.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));

            // An unknown culture falls back to the zh-CN dictionary.
            if (resourceDictionary == null)
            {
                requestedCulture = @"Resource\StringResource.zh-CN.xaml";
                resourceDictionary = dictionaryList.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));
            }

            if (resourceDictionary != null)
            {
                // Remove then Add moves the dictionary to the end of MergedDictionaries, where
                // later dictionaries win key lookups, so its strings override the rest.
                Application.Current.Resources.MergedDictionaries.Remove(resourceDictionary);
                Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
            }
        }

        internal static string GetResourceByKey(string key)
        {
            // The key is trimmed first; an unknown key makes FindResource throw.
            return Application.Current.FindResource(key.Trim()).ToString();
        }

        #endregion

        #region [The DES encryption of the Key ]
        /// <summary>
        /// DES加密
        /// </summary>
        public static string Encrypt(this string pToEncrypt)
        {
            ASCIIEncoding Encoder = new ASCIIEncoding();

            // Key and IV are the same bytes taken from the Key constant, and Decrypt must derive
            // them the same way.
            byte[] key = Encoder.GetBytes(Key);
            byte[] IV = Encoder.GetBytes(Key);

            DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();

            MemoryStream mStream = new MemoryStream();
            CryptoStream encryptStream = new CryptoStream(mStream, descsp.CreateEncryptor(key, IV), CryptoStreamMode.Write);

            StreamWriter encryptWriter = new StreamWriter(encryptStream);
            // StreamWriter encodes the text as UTF-8 before it enters the cipher stream.
            encryptWriter.Write(pToEncrypt);
            encryptWriter.Flush();

            // Writes the padded final block; without it the last cipher block would be missing
            // from the stream.
            encryptStream.FlushFinalBlock();
            encryptWriter.Flush();

            // GetBuffer can be longer than the written data, so only mStream.Length bytes are
            // Base64-encoded.
            return Convert.ToBase64String(mStream.GetBuffer(), 0, (int)mStream.Length);
        }


        #region [DES Decrypt]
        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="pToDecrypt">需要解密字符</param>
        /// <returns></returns>
        public static string Decrypt(this string pToDecrypt)
        {
            ASCIIEncoding Encoder = new ASCIIEncoding();

            //建立加密对象的密钥和偏移量，此值重要，不能修改
            byte[] key = Encoder.GetBytes(Key);
            byte[] IV = Encoder.GetBytes(Key);

            byte[] inputByteArray;
            try
            {
                // Null, empty or all-'0' input returns "" before any decoding.
                if (IsEmptyString(pToDecrypt))
                {
                    return "";
                }
                inputByteArray = Convert.FromBase64String(pToDecrypt);
            }
            catch
            {
                // Text that is not valid Base64 returns null, unlike the "" for empty input.
                return null;
            }

            DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();

            MemoryStream memStream = new MemoryStream(inputByteArray);

            //获取解密后的结果
            CryptoStream cStream = new CryptoStream(memStream, descsp.CreateDecryptor(key, IV),
            CryptoStreamMode.Read);

            StreamReader reader = new StreamReader(cStream);
            // Wrong key or padding errors surface from ReadToEnd and reach the caller uncaught.
            return reader.ReadToEnd();
        }
        #endregion

        #endregion

        public static string DefaultZeroString(int length)
        {
            // E.g. 3 gives "000".
            return string.Empty.PadLeft(length, '0');
        }

        internal static string ConvertPwd23Chars(this string source)
        {
            // Three-character input passes through unchanged.
            if (source.Length == 3)
            {
                return source;
            }

            var sum = 0;

            HEXString2Byte(source).ToList().ForEach(x => sum += x);

            // Sums the parsed bytes and formats the sum as hex padded to three, e.g. "0102" sums
            // to 3 and gives "003"; a sum above 0xFFF gives more than three characters.
            return sum.ToString("X2").PadLeft(3, '0');
        }
       
        /// <summary>
        /// 释放线程
        /// </summary>
        /// <param name="thread"></param>
        public static void DisposeThread(ref Thread thread)
        {
            if (thread != null)
            {
                thread.Abort();
                thread.DisableComObjectEagerCleanup();
                // Clearing the caller's variable through ref makes a repeat call do nothing.
                thread = null;
            }
        }
    }
}
