// Stand-in for the client of the update server (Updater.Instance): it keeps the proxy for web access and fetches
// the files of the update service at Address, the application setting "UpdateService" (by default a service on
// this machine). It contacts no other machine.
using System;
using System.Configuration;
using System.Net;

namespace PritaTia.UpdateEngine.UpdaterUI
{
	public class Updater
	{
		static readonly Updater instance = new Updater();

		public static Updater Instance { get { return instance; } }

		public IWebProxy Proxy { get; set; }

		public string Address { get; set; } = ConfigurationManager.AppSettings["UpdateService"] ?? "http://localhost/evdadex/update/";

		// The service offers ApplicationVersionInfo.xml, DatabaseVersionInfo.xml, setupUpd.msi and database.ssu.
		public string DownloadString(string name)
		{
			return Client().DownloadString(Locate(name));
		}

		public void DownloadFile(string name, string fileName)
		{
			Client().DownloadFile(Locate(name), fileName);
		}

		WebClient Client()
		{
			WebClient client = new WebClient();
			if (Proxy != null)
				client.Proxy = Proxy;
			return client;
		}

		Uri Locate(string name)
		{
			Uri uri = new Uri(new Uri(Address.EndsWith("/") ? Address : Address + "/"), name);
			if (!uri.IsLoopback)
				throw new WebException("The update service must be on this machine: " + uri);
			return uri;
		}
	}
}
