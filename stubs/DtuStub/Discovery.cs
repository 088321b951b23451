/*
 * Discovery: stand-in for the DTU's LAN discovery answer. Listens for UDP on 127.0.0.1 at the
 * discovery port; to the query "<device type>???<" (DeviceSearch.btnSearch_click) it answers the
 * sender with "<UTVER>-ip:<local ip>,mac:<MAC as xx:xx:xx:xx:xx:xx>" from the store, and prints
 * "<query> -> <answer>" on stdout. When another stand-in holds the port, this one does not answer.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DtuStub
{
    public static partial class Program
    {
        static partial void StartSides() { Discovery.Start(48899); }
    }

    public static class Discovery
    {
        public static void Start(int port)
        {
            UdpClient udp;
            try { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port)); }
            catch (SocketException e) { Console.WriteLine("discovery: " + e.Message); return; }   //另一个替身占着端口：只是不应答发现
            new Thread(() =>
            {
                while (true)
                {
                    IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    string query = Encoding.UTF8.GetString(udp.Receive(ref remote));
                    string ver = Program.Store["UTVER"];
                    if (!query.EndsWith("???<") || !ver.StartsWith(query.Substring(0, query.Length - 4)))
                        continue;
                    string mac = string.Join(":", Program.Store["MAC"].Split(',').Select(h => h.PadLeft(2, '0')));
                    string answer = ver + "-ip:" + Program.LocalAddr()[0] + ",mac:" + mac;
                    Console.WriteLine(query + " -> " + answer);
                    byte[] reply = Encoding.UTF8.GetBytes(answer);
                    udp.Send(reply, reply.Length, remote);
                }
            }) { IsBackground = true }.Start();
        }
    }
}
