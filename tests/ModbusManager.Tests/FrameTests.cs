/*
 * Checks the BK wrapping and the LRC helper of TCPUDP_Common. Wrapping puts 'B', 'K' and a
 * caller-chosen byte in front of a frame, decoding strips them again, and both calls return -1
 * when they refuse their input.
 */
using Xunit;

namespace ModbusManager.Tests
{
    public class FrameTests
    {
        [Fact]
        public void WrapsAndUnwrapsFrame()
        {
            var common = new TCPUDP_Common();
            byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x02, 0xC4, 0x0B };
            byte[] wrapped = new byte[frame.Length + 3];
            // The target buffer must be three bytes longer than the frame to hold the header.
            Assert.Equal(0, common.BK_Encryption(wrapped, frame, 7));
            Assert.Equal(new byte[] { 0x42, 0x4B, 7 }, new[] { wrapped[0], wrapped[1], wrapped[2] });

            byte[] unwrapped = new byte[frame.Length];
            Assert.Equal(0, common.BK_Decode(wrapped, unwrapped));
            Assert.Equal(frame, unwrapped);
        }

        [Fact]
        public void RefusesFrameWithoutHeaderAndOversizedData()
        {
            var common = new TCPUDP_Common();
            Assert.Equal(-1, common.BK_Decode(new byte[] { 0x01, 0x03, 0x00, 0x00 }, new byte[1]));
            // Decode refuses bytes without the 'B','K' header, and wrapping refuses a 253-byte
            // payload.
            Assert.Equal(-1, common.BK_Encryption(new byte[256], new byte[253], 0));
        }

        [Fact]
        public void ComputesLrcOfModbusAsciiFrame()
        {
            var module = new TCPUDP_Common();
            // The LRC is the two's complement of the byte sum, as two hex digits: for 010300000001
            // the sum is 0x05 and its negation is FB, and for 01FF the sum 0x100 has a low byte of
            // 00.
            Assert.Equal("60", module.getLRC("F7031389000A"));
            Assert.Equal("FB", module.getLRC("010300000001"));
            Assert.Equal("00", module.getLRC("01FF"));
        }
    }
}
