/*
 * Exercises IniFile's static settings against the file they are stored in. Each test first deletes
 * that file, so a read writes its default back.
 */
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModbusManager.Tests
{
    public class IniFileTests
    {
        public IniFileTests()
        {
            // xUnit builds a new instance per test, so every test starts without a file.
            File.Delete(IniFile.strFileName);
        }

        [Fact]
        public void FreshFileFillsWithDefaultsAndKeepsWhatIsSet()
        {
            Assert.Equal(9600, IniFile.BaudRate);
            string text = File.ReadAllText(IniFile.strFileName);
            Assert.Contains("[Protocol]", text);
            Assert.Contains("Baudrate=9600", text);

            IniFile.BaudRate = 19200;
            Assert.Equal(19200, IniFile.BaudRate);

            IniFile.SaveValue(IniFile.SectionProtocolName, "Baudrate", "9600x");
            // A value that is not a number reads as 0 rather than throwing or falling back to the
            // default.
            Assert.Equal(0, IniFile.BaudRate);
            // Put back so the file holds the default again.
            IniFile.BaudRate = 9600;
        }

        [Fact]
        public void EmptySystemCommModelIsRepaired()
        {
            // An empty value reads as "1" and is written back, which the next assert checks in the
            // file text.
            IniFile.SaveValue(IniFile.SectionProtocolName, "SystemCommModel", "");
            Assert.Equal("1", IniFile.SystemCommModel);
            Assert.Contains("SystemCommModel=1", File.ReadAllText(IniFile.strFileName));
        }

        [Fact]
        public void ChineseLabelAndTrailingSpaceReadBackUnchanged()
        {
            string title = IniFile.TitleName1;
            Assert.Equal("模块状态监控", title);
            Assert.Contains("TitleName1=模块状态监控", File.ReadAllText(IniFile.strFileName));

            // The trailing space must survive the round trip through the file.
            IniFile.CustomCommand_00 = "01 05 00 00 FF 00 ";
            IniFile.ComName = "测试";
            Assert.Equal("01 05 00 00 FF 00 ", IniFile.CustomCommand_00);
            Assert.Equal("测试", IniFile.ComName);
        }
    }
}
