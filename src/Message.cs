using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace OverlayMsgLib
{
	/// <summary>
	/// Sends text messages to the overlay server on the local machine.
	/// </summary>
	public static class Message
	{
		/// <summary>
		/// Main entry point for the message sending utility.
		/// </summary>
		/// <param name="args">Command-line arguments: [port] [message text]</param>
		public static void Main (string[] args)
		{
			// With no message words, nothing is sent and nothing is shown.
			if (args.Length < 2) {
				return;
			}
			string[] otherargs = new string[args.Length - 1];
			Array.Copy (args, 1, otherargs, 0, args.Length - 1);
			// The port is parsed outside the try block in SendMessage, so a non-numeric port
			// throws here rather than showing a dialog. The message words are rejoined with single
			// spaces.
			SendMessage (string.Join (" ", otherargs), int.Parse (args [0]));
		}

		/// <summary>
		/// Send an arbitrary string to the overlay server over UDP on the loopback address
		/// </summary>
		/// <param name="msg">The message to send, encoded as UTF-16.</param>
		/// <param name="port">The UDP port to send the message to.</param>
		public static void SendMessage (string msg, int port)
		{
			try {
				using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp)) {
					// Encoding.Unicode is UTF-16 little-endian, so the receiver must decode the same
					// way. A port outside 0 to 65535 makes IPEndPoint throw, which the dialog reports.
					socket.SendTo(Encoding.Unicode.GetBytes(msg), new IPEndPoint(IPAddress.Loopback, port));
				}
			}
			catch (Exception e) {
				// Sending messages should be non-critical, but for debugging,
				// we will pop-up a message box on all failures.
				MessageBox.Show(e.ToString());
			}
		}
	}
}
