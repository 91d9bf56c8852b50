/*
 * Checks the Utils host helpers. The public address comes from a web page fetched through the
 * default proxy, the local address must be a bindable IPv4 address, and the computer name comes
 * from the environment.
 */
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace ModbusManager.Tests
{
    public class HostInfoTests
    {
        [Fact]
        public void GetsPublicAddressThroughThePage()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            try
            {
                int port = DeviceFixture.FreePort();
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
                // Nothing listens on the proxy port yet, so GetIP gives an empty result instead of
                // throwing.
                Assert.Equal("", Utils.GetIP());

                IpPage.Page.Serve(port);
                // IpPage puts the caller's address in brackets, and a loopback caller is
                // 127.0.0.1.
                Assert.Equal("127.0.0.1", Utils.GetIP());
            }
            finally
            {
                // The proxy is process-wide, so it is restored for the tests that follow.
                WebRequest.DefaultWebProxy = proxy;
            }
        }

        [Fact]
        public void GetsLocalAddressAndComputerName()
        {
            IPAddress address = IPAddress.Parse(Utils.GetAddressIP());
            Assert.Equal(AddressFamily.InterNetwork, address.AddressFamily);
            // A listener binds only to an address of this machine, and port 0 lets the system pick
            // the port.
            var listener = new TcpListener(address, 0);
            listener.Start();
            listener.Stop();

            // GetComputerName reads the ComputerName variable, so setting it gives a known value.
            System.Environment.SetEnvironmentVariable("ComputerName", "BENCH-PC");
            Assert.Equal("BENCH-PC", Utils.GetComputerName());
        }
    }
}
