/*
 * Runs TCPUDP_Common requests against the Device serving TCP and UDP on loopback, checking return
 * codes, reply bytes and the hex text of each exchange. IClassFixture starts one DeviceFixture for
 * the whole class, so all tests share one device and its coils and registers. A write in one test
 * stays visible to the others. The constructor runs before every test and sets TCP mode, so the
 * UDP test's switch to OFF does not carry over.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ModbusDevice;
using Xunit;

namespace ModbusManager.Tests
{
    /// <summary>
    /// The stand-in module, serving TCP and UDP on a free port for the tests of one class.
    /// </summary>
    public class DeviceFixture
    {
        /// <summary>
        /// Station 1 matches m_StationNo in Data, and the device ignores frames for any other
        /// station.
        /// </summary>
        public readonly Device Device = new Device(1);
        public readonly int Port = FreePort();

        public DeviceFixture()
        {
            Device.Serve(Port);
        }

        /// <summary>
        /// Port 0 makes the system choose an unused port, which is read back and released. The
        /// tests use it both for servers and as a port where nothing listens.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    public class NetworkTests : IClassFixture<DeviceFixture>
    {
        private readonly DeviceFixture device;
        private readonly TCPUDP_Common module = new TCPUDP_Common();

        public NetworkTests(DeviceFixture device)
        {
            this.device = device;
            // ExchangesOverUdp sets this flag to OFF to send over UDP instead.
            IniFile.SystemTcpIpFlag = "ON";
        }

        /// <summary>
        /// Address and number go into the request, values become mTxData for multiple writes and
        /// plain frames, and the wait is 3000.
        /// </summary>
        private Tcp_CommData Data(int address, int number, params byte[] values)
        {
            return new Tcp_CommData
            {
                mIPAddress = "127.0.0.1",
                mIPport = device.Port.ToString(),
                m_StationNo = 1,
                m_Address = address,
                m_ReadNumber = number,
                mTxData = values,
                mWaittime = 3000
            };
        }

        [Fact]
        public void ReadsCoilsInputsAndHoldingRegisters()
        {
            Assert.Equal(0, module.Write_SingleCoil(Data(3, 0xFF00)));
            Assert.Equal(0, module.Write_SingleRegister(Data(5, 0x1234)));

            var data = Data(0, 4);
            Assert.Equal(0, module.Read_Coilstate(data));
            // The reply is station 1, function 1, one byte count and one data byte. Only coil 3 of
            // coils 0..3 is on, so the data byte is 0x08.
            Assert.Equal(new byte[] { 1, 1, 1, 0x08 }, data.mRxData.Take(4));
            Assert.Equal(0, module.Read_InputState(data));
            // The device's discrete inputs mirror its coils, so function 2 gives the same bit.
            Assert.Equal(new byte[] { 1, 2, 1, 0x08 }, data.mRxData.Take(4));

            data = Data(5, 1);
            Assert.Equal(0, module.Hold_TypeRegisterRead(data));
            // Register 5 comes back as 0x12 0x34, high byte first. The length of 7 is these 5
            // bytes plus a 2-byte CRC.
            Assert.Equal(new byte[] { 1, 3, 2, 0x12, 0x34 }, data.mRxData.Take(5));
            Assert.Equal(7, data.mRxData.Length);
        }

        [Fact]
        public void WritesOneCoilAndOneRegisterAndChecksTheEcho()
        {
            var data = Data(7, 0xFF00);
            Assert.Equal(0, module.Write_SingleCoil(data));
            // A single write's reply echoes the request, so the frame left in mTxData equals
            // mRxData.
            Assert.Equal(data.mTxData, data.mRxData);
            // Station 01, function 05, address 0007, value FF00, then the CRC 0xFB3D low byte
            // first. Each byte is followed by a space.
            Assert.Equal("01 05 00 07 FF 00 3D FB ", Global_Parameter.mTxData2);
            Assert.Equal(Global_Parameter.mTxData2, Global_Parameter.mRxData2);

            data = Data(9, 500);
            Assert.Equal(0, module.Write_SingleRegister(data));
            Assert.Equal(data.mTxData, data.mRxData);
        }

        [Fact]
        public void WritesSeveralCoilsAndRegistersAndReadsThemBack()
        {
            // Ten coils from 16: 0xA5 sets coils 16, 18, 21 and 23, and bit 1 of 0x02 sets coil
            // 25.
            Assert.Equal(0, module.Write_MultipleCoils(Data(16, 10, 0xA5, 0x02)));
            var data = Data(16, 10);
            Assert.Equal(0, module.Read_Coilstate(data));
            // Ten coils need two data bytes, so the byte count is 2 and the packing comes back as
            // written.
            Assert.Equal(new byte[] { 1, 1, 2, 0xA5, 0x02 }, data.mRxData.Take(5));

            // Registers 20 and 21 become 0x0102 and 0x0304.
            Assert.Equal(0, module.Write_MultipleRegister(Data(20, 2, 1, 2, 3, 4)));
            data = Data(20, 2);
            Assert.Equal(0, module.Hold_TypeRegisterRead(data));
            Assert.Equal(new byte[] { 1, 3, 4, 1, 2, 3, 4 }, data.mRxData.Take(7));
        }

        [Fact]
        public void ReadsModuleSerialNumber()
        {
            // Read_ModuleSn gives the 12 bytes of registers 10..15 as 24 hex digits in order,
            // whatever address and count the data holds.
            Assert.Equal(0, module.Write_MultipleRegister(Data(10, 6, 0x20, 0x26, 0x12, 0x13, 0, 0, 0, 0, 0xAB, 0xCD, 0, 0x42)));
            Assert.Equal("2026121300000000ABCD0042", module.Read_ModuleSn(Data(0, 0)));
        }

        [Fact]
        public void SetsAndGetsNetworkParameters()
        {
            var set = Data(0, 0);
            set.m_Mac = "00-1A-2B-3C-4D-5E";
            set.m_IPAddress = "10.1.2.3";
            set.m_Subnetmask = "255.255.0.0";
            set.m_Gateway = "10.1.0.254";
            // 65535 checks that the highest port survives the round trip.
            set.m_TcpPort = new[] { 502, 503, 504, 505, 506, 65535 };
            set.m_UdpRxPort = new[] { 8000, 8001 };
            set.m_UdpTxPort = new[] { 9000, 9001 };
            Assert.Equal(0, module.Set_NetParameter(set));

            var got = Data(0, 0);
            Assert.Equal(0, module.Get_NetParameter(got));
            Assert.Equal(set.m_Mac, got.m_Mac);
            Assert.Equal(set.m_IPAddress, got.m_IPAddress);
            Assert.Equal(set.m_Subnetmask, got.m_Subnetmask);
            Assert.Equal(set.m_Gateway, got.m_Gateway);
            Assert.Equal(set.m_TcpPort, got.m_TcpPort);
            Assert.Equal(set.m_UdpRxPort, got.m_UdpRxPort);
            Assert.Equal(set.m_UdpTxPort, got.m_UdpTxPort);
        }

        [Fact]
        public void ExchangesOverUdp()
        {
            IniFile.SystemTcpIpFlag = "OFF";
            var data = Data(40, 0xFF00);
            data.mBdIPAddress = "127.0.0.1";
            // A port nobody holds, given as mBdIPport for the UDP exchange.
            data.mBdIPport = DeviceFixture.FreePort().ToString();
            Assert.Equal(0, module.Write_SingleCoil(data));

            data.m_ReadNumber = 1;
            Assert.Equal(0, module.Read_InputState(data));
            // Coil 40 was switched on, so input 40 reads back as bit 0 set.
            Assert.Equal(new byte[] { 1, 2, 1, 1 }, data.mRxData.Take(4));
        }

        [Fact]
        public void SendsPlainFrames()
        {
            // Tcp_Sends1 sends mTxData unchanged: a complete write of coils 48..55 with the
            // pattern 0xA5 and its CRC. The reply echoes the first six bytes.
            var data = Data(0, 0, 0x01, 0x0F, 0x00, 0x30, 0x00, 0x08, 0x01, 0xA5, 0x7E, 0xEA);
            Assert.Equal(0, module.Tcp_Sends1(data));
            Assert.Equal(new byte[] { 0x01, 0x0F, 0x00, 0x30, 0x00, 0x08 }, data.mRxData.Take(6));

            data = Data(0, 0, 0x01, 0x01, 0x00, 0x30, 0x00, 0x08, 0x3D, 0xC3);
            Assert.Equal(0, module.Tcp_Sends1(data));
            // Reading coils 48..55 gives back 0xA5 from the frame before. The whole reply is
            // checked, CRC 0xF391 included, low byte first.
            Assert.Equal(new byte[] { 0x01, 0x01, 0x01, 0xA5, 0x91, 0xF3 }, data.mRxData);
            Assert.Equal("01 01 01 A5 91 F3 ", Global_Parameter.mRxData2);
        }

        [Fact]
        public void GivesNoReplyWhenNothingListensOrStationIsSilent()
        {
            var data = Data(0, 8);
            data.mIPport = DeviceFixture.FreePort().ToString();
            // No device listens on the fresh port, so the request fails with -1.
            Assert.Equal(-1, module.Read_Coilstate(data));

            data = Data(0, 8);
            data.m_StationNo = 2;
            data.mWaittime = 300;
            // The device drops frames for station 2, so nothing arrives within the shorter wait of
            // 300 and the result is -1.
            Assert.Equal(-1, new TCPUDP_Common().Read_Coilstate(data));
        }
    }
}
