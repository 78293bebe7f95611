namespace BralaTix.IPCClient
{
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Linq;

    internal class UDPSender
    {
        private const int kPort = 3030;
        private const int kUiPort = 5957;

        private enum MessageType
        {
            ip,
            reserved
        }

        public static void SendMessage(string jsonEncoded)
        {
            var sender = new UdpClient();
            var recvPoint = new IPEndPoint(IPAddress.Loopback, kPort);
            sender.Connect(recvPoint);

            byte[] sendBytes = System.Text.Encoding.UTF8.GetBytes(jsonEncoded);
            sender.Send(sendBytes, sendBytes.Length);
            sender.Close();
        }

        public static void SendMessageTvnServer(short type, string ip)
        {
            var sender = new UdpClient();
            var recvPoint = new IPEndPoint(IPAddress.Loopback, kUiPort);
            sender.Connect(recvPoint);

            // Two bytes in machine byte order, little-endian on x86 Windows, so type 1 becomes 01
            // 00.
            byte[] typeInBytes = BitConverter.GetBytes(type);
            IPAddress ipA;
            if (IPAddress.TryParse(ip, out ipA))
            {
                var sendBytes = typeInBytes.Concat(ipA.GetAddressBytes()).ToArray();
                sender.Send(sendBytes, sendBytes.Length);
            }
            else
            {
                if (IPAddress.TryParse("0.0.0.0", out ipA))
                {
                    var sendBytes = typeInBytes.Concat(ipA.GetAddressBytes()).ToArray();
                    sender.Send(sendBytes, sendBytes.Length);
                }

            }
            sender.Close();
        }
    }
}
