// Stand-in for the news feed control (PritaTia.Rss.RssControl): reads the RSS channel named by the
// application setting "RssChannel" (by default a feed on this machine) and lists the items it reads.
using System;
using System.Configuration;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace PritaTia.Rss.RssControl
{
	public class RssControl : UserControl
	{
		readonly ListBox items = new ListBox();

		public RssControl()
		{
			items.Dock = DockStyle.Fill;
			items.IntegralHeight = false;
			Controls.Add(items);
		}

		public IWebProxy Proxy { get; set; }

		public void LoadChannel()
		{
			string address = ConfigurationManager.AppSettings["RssChannel"] ?? "http://localhost/evdadex/news.rss";
			WebClient client = new WebClient();
			if (Proxy != null)
				client.Proxy = Proxy;
			client.DownloadStringCompleted += delegate(object sender, DownloadStringCompletedEventArgs e) {
				items.Items.Clear();
				try {
					XmlDocument feed = new XmlDocument();
					feed.LoadXml(e.Error == null ? e.Result : "");
					foreach (XmlNode item in feed.SelectNodes("//item/title"))
						items.Items.Add(item.InnerText);
				}
				catch (Exception ex) {
					items.Items.Add("News are not available (" + address + "): " + (e.Error ?? ex).Message);
				}
				client.Dispose();
			};
			client.DownloadStringAsync(new Uri(address));
		}
	}
}
