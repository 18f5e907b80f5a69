// Stand-in for http://ifconfig.me/ip, the internet service that tells the caller its public address; this machine has no internet.
// Reached through http_proxy (Mono's WebClient sends it "GET http://ifconfig.me/ip"); answers any GET with the caller's address as plain text.
// usage: mono Stub.IfconfigMe.exe PORT
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace IfconfigMe
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Task.Run(() => Answer(client));
            }
        }

        static void Answer(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string line;
                while (!string.IsNullOrEmpty(line = reader.ReadLine())) { }
                string ip = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
                byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: " + ip.Length + "\r\nConnection: close\r\n\r\n" + ip);
                stream.Write(answer, 0, answer.Length);
            }
        }
    }
}
