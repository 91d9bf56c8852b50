/*
 * Checks the Utils helpers for conversion, comparison, serial-port settings, encryption and XML
 * reading, with each xUnit fact standing alone and sharing no state. Helpers are called as
 * extension methods or statics, and the tests assert exact outputs, including the fallback results
 * for bad input. Only the XML fact touches disk: it writes a temp file, reads it back and then
 * deletes it.
 */
using System.IO;
using System.IO.Ports;
using Xunit;

namespace ModbusManager.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void ConvertsHexDecimalAsciiAndBinary()
        {
            Assert.Equal(new byte[] { 0x0A, 0x1B }, "0A1B".HEXString2Byte());
            // An odd-length string still gives 0x0A, 0x1B, so the missing leading nibble is read
            // as zero.
            Assert.Equal(new byte[] { 0x0A, 0x1B }, "A1B".HEXString2Byte());
            Assert.Equal("0A1B", new byte[] { 0x0A, 0x1B }.Byte2HEXString());
            Assert.Equal(255, "FF".Hex2Dec());
            // Hex 1F is 31 in decimal, and a width of 4 pads it to "0031".
            Assert.Equal("0031", "1F".Hex2Dec(4));
            // The bytes combine big-endian: 0x01 * 256 + 0x02 = 258.
            Assert.Equal(258, Utils.Bytes2Int(new byte[] { 0x01, 0x02 }));
            Assert.Equal("AB", Utils.StringToASCII("AB").Ascii2String());
            // Each byte becomes eight binary digits, and the separator follows every byte, the
            // last one included.
            Assert.Equal("00000101,11111111,", new byte[] { 5, 255 }.Bytes2Binary(","));
        }

        [Fact]
        public void ComparesBytesAndStrings()
        {
            // The check passes when the first array starts with the second, and it fails when the
            // first array is shorter.
            Assert.True(new byte[] { 1, 2, 3 }.CompareBytes(new byte[] { 1, 2 }));
            Assert.False(new byte[] { 1, 3 }.CompareBytes(new byte[] { 1, 2 }));
            Assert.False(new byte[] { 1 }.CompareBytes(new byte[] { 1, 2 }));

            // All-zero text matches empty text, yet 12 and 012 differ here, while the IgnoreZero
            // variant below treats 0012 and 12 as equal.
            Assert.True(Utils.compareString("000", ""));
            Assert.False(Utils.compareString("12", "0"));
            Assert.False(Utils.compareString("12", "012"));
            Assert.True(Utils.compareStringIgnoreZero("0012", "12"));
            Assert.False(Utils.compareStringIgnoreZero("0013", "12"));
        }

        [Fact]
        public void CheckByteParityAndStopBitsFromText()
        {
            // The expected check value is the XOR of every byte.
            Assert.Equal(0x01 ^ 0x03 ^ 0xF0, Utils.CalcCR(new byte[] { 0x01, 0x03, 0xF0 }));
            Assert.Equal(Parity.Even, Utils.Int2Parity("2"));
            // Text that is not recognised falls back to Parity.None, just as empty text gives
            // StopBits.None below.
            Assert.Equal(Parity.None, Utils.Int2Parity("x"));
            Assert.Equal(StopBits.OnePointFive, Utils.Int2Stopbits("3"));
            Assert.Equal(StopBits.None, Utils.Int2Stopbits(""));
        }

        [Fact]
        public void DesEncryptDecrypt()
        {
            string secret = "password 123";
            string encrypted = secret.Encrypt();
            Assert.NotEqual(secret, encrypted);
            Assert.Equal(secret, encrypted.Decrypt());
            // Text that is not valid Base64 decrypts to null, while empty text comes back empty.
            Assert.Null("not base64!".Decrypt());
            Assert.Equal("", "".Decrypt());
        }

        [Fact]
        public void ReadsXmlSettingsFile()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<Settings><Port>8080</Port><Name>module</Name></Settings>");
            var document = Utils.GetCustomePropertySetting(path);
            Assert.Equal("8080", Utils.GetNodeValue(document, "/Settings/Port"));
            // GetNodeValue accepts either the document with an absolute path or an element with a
            // relative name.
            Assert.Equal("module", Utils.GetNodeValue(document.DocumentElement, "Name"));
            File.Delete(path);
        }
    }
}
