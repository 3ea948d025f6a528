// Stand-in for one networked device, not the device itself.
// device PORT FILE: listens on 127.0.0.1:PORT and, to each connection, sends the number of lines of
// FILE, then those lines, then closes. It runs until stopped.
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace LS2.Stubs
{
    public class device
    {
        public static void Main(string[] args)
        {
            TcpListener listener1 = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener1.Start();
            while (true)
            {
                using (TcpClient client = listener1.AcceptTcpClient())
                using (StreamWriter writer = new StreamWriter(client.GetStream()))
                {
                    string[] lines = File.ReadAllLines(args[1]);
                    writer.WriteLine(lines.Length);
                    foreach (string line in lines)
                    {
                        writer.WriteLine(line);
                    }
                }
            }
        }
    }
}
