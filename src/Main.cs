/*
 * Crawls a website from the address typed in, gathering links on the same host and port into a
 * grid, and can save them as sitemap XML. It can also load a sitemap file and keep only the URLs
 * that answer with a success status. Generating seeds Links with one address and loops in batches
 * of up to ten unchecked links through GetLinks. GetLinks fetches each page, parses its anchors
 * and appends unseen same-site URLs. Opening a sitemap fills SM, and CheckLinksInSitemap then
 * rebuilds Links from CheckLink results. Export turns Links back into a Sitemap.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MiviRex
{
	public partial class Main: Form
	{
		/// <summary>
		/// One address in the crawl; IsChecked is set once GetLinks takes it, so later batches do
		/// not schedule it again.
		/// </summary>
		public class Link
		{
			public string Url { get; set; }

			public bool IsChecked;

			public Link(string Url)
			{
				this.Url = Url;
			}
		}

		/// <summary>
		/// Set by the Stop button; the generate loop reads it only between batches, so a batch
		/// already started still runs to the end.
		/// </summary>
		public bool ShouldStop = false;

		public List<Link> Links { get; set; }

		/// <summary>
		/// One shared client built in the constructor; the default headers added there go out with
		/// every request it sends.
		/// </summary>
		public static HttpClient Client;

		BindingSource bs = new BindingSource();


		Sitemap SM = new Sitemap();


		public Main()
		{
			Links = new List<Link>();

			InitializeComponent();

			btnStop.Visible = false;
			XmlSerializer serializer = new XmlSerializer(typeof(Sitemap));

			var sw = new StringWriter();
			serializer.Serialize(sw, SM);

			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			Client = new HttpClient(new HttpClientHandler
			{
				AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate,
				AllowAutoRedirect = true,
				
			});

			Client.DefaultRequestHeaders.Add("Accept", "text/html");
			Client.DefaultRequestHeaders.Add("Accept-Encoding", "gzip, deflate");
			Client.DefaultRequestHeaders.Add("Accept-Language", "en-US,en;q=0.5");
			Client.DefaultRequestHeaders.Add("User-Agent", "Mozilla/5.0 (Windows NT 10.0; WOW64; rv:66.0) Gecko/20100101 Firefox/66.0");

			// The grid starts out bound to this list through bs; handlers that later replace Links
			// also point MainGV.DataSource at a copy made with Links.ToList().
			bs.DataSource = Links;
			MainGV.DataSource = bs;
			MainGV.Columns[0].Width = 500;
		}

		public async Task Do()
		{
			progressBar.Maximum = 100;
			progressBar.Step = 1;


			Links.Add(new Link("https://sample-site.example/"));

			while (true)
			{
				List<Task> Tasks = new List<Task>();

				var nonChecked = Links.Where(x => x.IsChecked == false).ToArray();

				if (nonChecked.Length == 0)
				{
					break;
				}


				for (int i = 0; i < nonChecked.Length; i++)
				{
					if (i >= 10)
					{
						break;
					}

					Tasks.Add(GetLinks(nonChecked[i]));
				}

				progressBar.PerformStep();

				await Task.WhenAll(Tasks.ToArray());
			}

		}


		public async Task GetLinks(Link Link)
		{
			bs.ResetBindings(false);

			// Marked before the fetch, so a page that fails to load stays checked and is never
			// tried again.
			Link.IsChecked = true;

			Uri BaseURI;
			string Body;

			try
			{
				BaseURI = new Uri(Link.Url);

				// BaseURI stays the requested address even after a redirect, so relative links
				// resolve against it and not against the final address.
				Body = await Client.GetStringAsync(BaseURI);
			}
			catch
			{
				return;
			}

			HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
			doc.LoadHtml(Body);

			// SelectNodes returns null rather than an empty collection when there are no anchors.
			var anchors = doc.DocumentNode.SelectNodes("//a");

			if (anchors == null)
			{
				return;
			}

			foreach (var item in anchors)
			{
				var href = item.Attributes.Where(x => x.Name == "href").FirstOrDefault();
				if (href != null)
				{
					var hrefValue = href.Value;

					if (hrefValue.StartsWith("#"))
					{
						continue;
					}

					Uri LinkUri;

					try
					{
						if (hrefValue.StartsWith("http:") || hrefValue.StartsWith("https:"))
						{
							LinkUri = new Uri(hrefValue);
						}
						else
						{
							LinkUri = new Uri(BaseURI, hrefValue);
						}
					}
					catch
					{
						continue;
					}

					// The same-site test compares host and port, ignoring case.
					if (LinkUri.Host.Equals(BaseURI.Host, StringComparison.OrdinalIgnoreCase) && LinkUri.Port == BaseURI.Port)
					{
						// Duplicates are found by exact string match without the fragment, so a URL
						// with a different query counts as a new entry.
						var url = LinkUri.GetLeftPart(UriPartial.Query);
						if(Links.Where(x => x.Url == url).Count() == 0)
						{
							Links.Add(new Link(url));
							bs.ResetBindings(true);
						}
					}
				}
			}
		}

		private async Task CheckLinksInSitemap()
		{
			List<Task> Tasks = new List<Task>();

			// A fresh list that CheckLink fills as responses arrive.
			Links = new List<Link>();


			progressBar.Value = 0;
			progressBar.Style = ProgressBarStyle.Continuous;

			// An empty sitemap gives a Maximum of 0, and the loop below does not run.
			progressBar.Maximum = SM.Urls.Count;
			progressBar.Step = 1;

			// Requests go in groups of 10. The bar steps when a request ends, so it is full once
			// the last one has finished.
			for (int i = 0; i < SM.Urls.Count; i += 10)
			{

				for (int j = i; j < SM.Urls.Count; j++)
				{
					if (j >= i + 10)
					{
						break;
					}


					// With 25 URLs, j runs 0–9, then 10–19, then 20–24.
					Tasks.Add(CheckLink(SM.Urls[j].Url));
				}

				await Task.WhenAll(Tasks.ToArray());

				MainGV.DataSource = Links.ToList();
			}
		}

		private async Task CheckLink(string Url)
		{
			try
			{
				var Response = await Client.GetAsync(Url);

				// The URL is listed only if it answers with a success status.
				if (Response.IsSuccessStatusCode)
				{
					// Entries land in the order the responses finish, not in sitemap order.
					Links.Add(new Link(Url));
				}
				Response.Dispose();
			}
			catch
			{
				// An address that cannot be reached is left out.
			}

			progressBar.PerformStep();
		}


		private void BtnStop_Click(object sender, EventArgs e)
		{
			ShouldStop = true;
		}

		private void PicExport_Click(object sender, EventArgs e)
		{
			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.Filter = "xml files (*.xml)|*.xml";
				saveFileDialog.FilterIndex = 2;
				saveFileDialog.RestoreDirectory = true;

				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					// The saved file is rebuilt from Links and replaces any sitemap loaded
					// earlier.
					SM = new Sitemap();
					foreach(var link in Links)
					{
						SM.Urls.Add(new Location()
						{
							Url = link.Url
						});
					}

					XmlSerializer serializer = new XmlSerializer(typeof(Sitemap));
					using (var sw = new StreamWriter(saveFileDialog.FileName))
					{
						serializer.Serialize(sw, SM);
					}
					MessageBox.Show("Saved to "+ saveFileDialog.FileName);
				}
			}
		}

		private async void PicGenerate_Click(object sender, EventArgs e)
		{
			ShouldStop = false;
			Links = new List<Link>();
			Links.Add(new Link(txtUrl.Text));

			progressBar.Style = ProgressBarStyle.Marquee;
			progressBar.MarqueeAnimationSpeed = 50;

			try
			{
				// Only the exception matters: a relative or malformed address throws and stops the
				// crawl before it starts.
				var uri = new Uri(Links[0].Url);
			}
			catch(Exception)
			{
				MessageBox.Show("Address is invalid");
				progressBar.MarqueeAnimationSpeed = 0;
				return;
			}
			picExport.Visible = false;
			btnStop.Visible = true;
			#region Thread count
			while (true)
			{
				List<Task> Tasks = new List<Task>();

				bs.ResetBindings(false);

				var nonChecked = Links.Where(x => x.IsChecked == false).ToArray();

				// Stopping takes effect only here, after the running batch has finished.
				if (nonChecked.Length == 0 || ShouldStop)
				{
					progressBar.MarqueeAnimationSpeed = 0;
					progressBar.Style = ProgressBarStyle.Continuous;
					picExport.Visible = true;
					btnStop.Visible = false;
					break;
				}
				

				// Takes the first ten unchecked links. For example, with 23 unchecked links it
				// takes 10, and the next pass recounts, adding anything newly found.
				for (int i = 0; i < nonChecked.Length; i++)
				{
					if (i >= 10)
					{
						break;
					}

					Tasks.Add(GetLinks(nonChecked[i]));
				}

				await Task.WhenAll(Tasks.ToArray());

				bs.ResetBindings(true);
				MainGV.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
				MainGV.RowHeadersVisible = false;
				MainGV.DataSource = Links.ToList();
				lblUrlsFoundCount.Text = Links.Count().ToString();
			}
			#endregion
		}

		private async void PicOpenSitemap_Click(object sender, EventArgs e)
		{
			openFileDialog.Filter = "xml files (*.xml)|*.xml";

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				Links = new List<Link>();
				// The stream only tests that the file opens; it is closed and the file is then
				// read again by name.
				var stream = openFileDialog.OpenFile();
				if (stream != null)
				{
					stream.Dispose();
					var text = System.IO.File.ReadAllText(openFileDialog.FileName);

					XmlSerializer serializer = new XmlSerializer(typeof(Sitemap));
					using (TextReader reader = new StringReader(text))
					{
						// The new SM replaces the old one before checking starts, because
						// CheckLinksInSitemap reads SM.Urls.
						SM = (Sitemap)serializer.Deserialize(reader);
						await CheckLinksInSitemap();
					}
				}
			}
		}

		private void Main_FormClosing(object sender, FormClosingEventArgs e)
		{
			var Response = MessageBox.Show("Do you really want to exit?", "Exit DalreMex Sitemapper", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (Response == DialogResult.No)
			{
				// Cancelling keeps the form open; answering Yes lets the close go ahead.
				e.Cancel = true;
			}
		}

		private void Main_FormClosing_1(object sender, FormClosingEventArgs e)
		{
			var Response = MessageBox.Show("Do you really want to exit?", "Exit DalreMex Sitemapper", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (Response == DialogResult.Yes)
			{
				Application.Exit();
			}
		}

		private void PicVendorLogo_Click(object sender, EventArgs e)
		{
			// UseShellExecute lets the operating system open the address with its default handler.
			System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://vendor-site.example") { UseShellExecute = true });
		}
	}
}
