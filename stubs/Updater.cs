// Stand-in for the client of the update server (Updater.Instance): it keeps the proxy for web access and
// contacts nothing; there is no update server.
using System.Net;

namespace PritaTia.UpdateEngine.UpdaterUI
{
	public class Updater
	{
		static readonly Updater instance = new Updater();

		public static Updater Instance { get { return instance; } }

		public IWebProxy Proxy { get; set; }
	}
}
