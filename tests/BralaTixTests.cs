namespace Tests
{
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using BralaTix.IPCClient;
    using Xunit;

    public class BralaTixTests
    {
        [Fact]
        public void SendMessageDeliversTheJsonAsUtf8()
        {
            // The listener is bound before sending, so the datagram is not lost. The test relies
            // on SendMessage targeting loopback port 3030.
            using (var receiver = Listen(3030))
            {
                UDPSender.SendMessage("{\"state\":\"connecté\"}");
                var from = new IPEndPoint(IPAddress.Any, 0);
                Assert.Equal("{\"state\":\"connecté\"}", Encoding.UTF8.GetString(receiver.Receive(ref from)));
            }
        }

        [Fact]
        public void SendMessageTvnServerSendsTypeThenIpv4Address()
        {
            using (var receiver = Listen(5957))
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                UDPSender.SendMessageTvnServer(258, "127.1.2.3");
                // The type 258 arrives low byte first as 2, 1, followed by the four IPv4 octets.
                Assert.Equal(new byte[] { 2, 1, 127, 1, 2, 3 }, receiver.Receive(ref from));
                UDPSender.SendMessageTvnServer(1, "no address");
                // An address that does not parse is sent as four zero bytes.
                Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 0 }, receiver.Receive(ref from));
            }
        }

        private static UdpClient Listen(int port)
        {
            var receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            // The 5-second timeout makes a missing datagram fail the test instead of hanging it.
            receiver.Client.ReceiveTimeout = 5000;
            return receiver;
        }
    }
}
