// Stand-in for the overlay server, which is not part of this project.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace OverlayServer
{
	public static class Server
	{
		/// <summary>
		/// Prints each UDP datagram sent to the loopback address at the port in args [0].
		/// </summary>
		public static void Main (string[] args)
		{
			UdpClient client = new UdpClient (new IPEndPoint (IPAddress.Loopback, int.Parse (args [0])));
			IPEndPoint sender = null;
			while (true) {
				Console.WriteLine (Encoding.Unicode.GetString (client.Receive (ref sender)));
			}
		}
	}
}
