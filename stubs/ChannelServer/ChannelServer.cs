// Stand-in for the channel update server (www.updates.example): a small HTTP server on 127.0.0.1
// that serves the files of a folder by the last segment of the requested path (version.txt,
// tv.list, radio.list), and 404 for a file the folder lacks. The program reaches it through
// http_proxy, so requests arrive in proxy form. Usage: mono ChannelServer.exe PORT FOLDER
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ChannelServer
{
    public static class ChannelServer
    {
        public static void Main(string[] args)
        {
            TcpListener listener = Start(int.Parse(args[0]));
            Console.WriteLine("Serving {0} on {1}", Path.GetFullPath(args[1]), listener.LocalEndpoint);
            Serve(listener, args[1]);
        }

        public static TcpListener Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            return listener;
        }

        /// <summary>
        /// Answers one request a connection, one connection at a time, until the listener stops.
        /// </summary>
        public static void Serve(TcpListener listener, string folder)
        {
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string[] request = (reader.ReadLine() ?? "").Split(' ');
                    while (!String.IsNullOrEmpty(reader.ReadLine())) { }

                    string target = request.Length > 1 ? request[1] : "";
                    string path = target.Split('?')[0];
                    string file = Path.Combine(folder, path.Substring(path.LastIndexOf('/') + 1));
                    bool found = file != folder && File.Exists(file);
                    byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("Not found");
                    byte[] head = Encoding.ASCII.GetBytes(String.Format(
                        "HTTP/1.1 {0}\r\nContent-Length: {1}\r\nContent-Type: application/octet-stream\r\nConnection: close\r\n\r\n",
                        found ? "200 OK" : "404 Not Found", body.Length));
                    try
                    {
                        stream.Write(head, 0, head.Length);
                        stream.Write(body, 0, body.Length);
                        Console.WriteLine("{0} {1}", found ? 200 : 404, target);
                    }
                    catch (IOException)
                    {
                        // The client closed the connection early, as a cancelled download does.
                        Console.WriteLine("closed early {0}", target);
                    }
                }
            }
        }
    }
}
