/*
 * Runs the library over a serial line made from a socat pseudo-terminal pair, with Device serving
 * one end and TCPUDP_Common opening the other. Each test builds its own pair in a fresh temporary
 * folder. Device state is seeded by calling Answer directly, before the port is opened. Dispose
 * closes the library's port before socat is killed and the folder deleted.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using ModbusDevice;
using Xunit;

namespace ModbusManager.Tests
{
    /// <summary>
    /// Each test gets a new serial line: a socat pseudo-terminal pair, the stand-in module on one
    /// end and the library on the other (with stubs/ptymodem preloaded, see the README).
    /// </summary>
    public class SerialTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly Process socat;
        private readonly Device device = new Device(1);
        private readonly TCPUDP_Common module = new TCPUDP_Common();

        public SerialTests()
        {
            Directory.CreateDirectory(folder);
            // raw and echo=0 pass bytes through unchanged and send nothing back, and link= gives
            // each end a fixed path in the folder.
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + folder + "/module pty,raw,echo=0,link=" + folder + "/line");
            // socat creates the links after it starts, so the test waits up to 100 × 50 ms = 5 s
            // for both to exist.
            for (int i = 0; i < 100 && !(File.Exists(folder + "/module") && File.Exists(folder + "/line")); i++)
            {
                Thread.Sleep(50);
            }
            // The device end is served before any test opens the library end.
            device.ServeSerial(folder + "/module");
        }

        public void Dispose()
        {
            // The port is closed while its pseudo-terminal still exists.
            module.ComPort_Close();
            socat.Kill();
            socat.WaitForExit();
            Directory.Delete(folder, true);
        }

        private Tcp_CommData Data(int address, int number, params byte[] values)
        {
            return new Tcp_CommData
            {
                UsingSerialPortFlag = true,
                ComName = folder + "/line",
                BaudRate = 9600,
                Parity = Parity.None,
                DataBits = 8,
                StopBits = StopBits.One,
                m_StationNo = 1,
                m_Address = address,
                m_ReadNumber = number,
                mTxData = values,
                mWaittime = 3000
            };
        }

        [Fact]
        public void ReadsOverSerialLine()
        {
            // A ready-made write of 0x1234 to register 5 (CRC 0xBC94, low byte first) seeds the
            // device without using the line.
            device.Answer(new byte[] { 0x01, 0x06, 0x00, 0x05, 0x12, 0x34, 0x94, 0xBC });
            var data = Data(5, 1);
            Assert.True(module.ComPort_Open(data));
            Assert.Equal(0, module.Hold_TypeRegisterRead(data));
            // Checks the full reply, including its CRC 0x33B5, low byte first.
            Assert.Equal(new byte[] { 0x01, 0x03, 0x02, 0x12, 0x34, 0xB5, 0x33 }, data.mRxData);

            // 128 bytes on the line at a byte a millisecond: longer than 80 ms, and longer than 40 bytes.
            data = Data(0, 60);
            Assert.Equal(0, module.Hold_TypeRegisterRead(data));
            // 60 registers give 120 data bytes, plus station, function, byte count and a 2-byte
            // CRC: 125 bytes.
            Assert.Equal(125, data.mRxData.Length);
            // Register 5 starts at offset 3 + 5 × 2 = 13 in the reply.
            Assert.Equal(new byte[] { 0x12, 0x34 }, data.mRxData.Skip(13).Take(2));
        }

        [Fact]
        public void WritesOverSerialLine()
        {
            var data = Data(2, 0xFF00);
            Assert.True(module.ComPort_Open(data));
            Assert.Equal(0, module.Write_SingleCoil(data));
            // Over the serial line too, a single write's reply echoes the request frame.
            Assert.Equal(data.mTxData, data.mRxData);

            data = Data(0, 4);
            Assert.Equal(0, module.Read_InputState(data));
            // Coil 2 is on, and inputs mirror coils, so input 2 reads 0x04.
            Assert.Equal(new byte[] { 1, 2, 1, 0x04 }, data.mRxData.Take(4));
        }

        [Fact]
        public void SendsPlainFrameOverSerialLine()
        {
            device.Answer(new byte[] { 0x01, 0x06, 0x00, 0x05, 0x12, 0x34, 0x94, 0xBC });
            var data = Data(0, 0, 0x01, 0x03, 0x00, 0x05, 0x00, 0x01, 0x94, 0x0B);
            data.mWaittime = 300;
            Assert.True(module.ComPort_Open(data));
            Assert.Equal(0, module.Tcp_Sends1(data));
            // The hex text of the reply is read here from mRxData2 on the data object.
            Assert.Equal("01 03 02 12 34 B5 33 ", data.mRxData2);
        }

        [Fact]
        public void OpeningMissingPortFails()
        {
            var data = Data(0, 0);
            data.ComName = folder + "/missing";
            // Opening a path that does not exist returns false and leaves the port closed.
            Assert.False(module.ComPort_Open(data));
            Assert.False(module.ComPortIsOpen);
        }
    }
}
