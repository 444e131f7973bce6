// Stand-in for the single-instance and argument-passing library (IPCNotifier, SingleApplication), in the
// licence library's namespace that the program imports. SingleApplication holds a lock on a file in the temp
// folder while the form runs; IPCNotifier listens on a loopback TCP port written to a file named after the
// channel in the temp folder, and hands each message to OnReceive on the thread that registered.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace PritaTia.Authentication.AuthenticationUI
{
	public static class SingleApplication
	{
		public static bool Run(Form form)
		{
			string lockFile = Path.Combine(Path.GetTempPath(), Assembly.GetEntryAssembly().GetName().Name + ".lock");
			using (FileStream stream = new FileStream(lockFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite)) {
				try {
					stream.Lock(0, 1);
				}
				catch (IOException) {
					return false;
				}
				Application.Run(form);
				return true;
			}
		}
	}

	public static class IPCNotifier
	{
		public delegate void OnRecevieDelegate(string message);

		public static event OnRecevieDelegate OnReceive;

		static string PortFile(string channel)
		{
			return Path.Combine(Path.GetTempPath(), channel + ".port");
		}

		public static void Register(string channel)
		{
			SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			File.WriteAllText(PortFile(channel), ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
			Thread thread = new Thread(delegate() {
				while (true) {
					using (TcpClient client = listener.AcceptTcpClient())
					using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8)) {
						string message = reader.ReadToEnd();
						context.Post(delegate { if (OnReceive != null) OnReceive(message); }, null);
					}
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		public static void SendMessage(string channel, string message)
		{
			using (TcpClient client = new TcpClient()) {
				client.Connect(IPAddress.Loopback, int.Parse(File.ReadAllText(PortFile(channel))));
				byte[] data = Encoding.UTF8.GetBytes(message);
				client.GetStream().Write(data, 0, data.Length);
			}
		}
	}
}
