/*
 * xUnit tests that drive the Main window through its controls. Each test shows a fresh window on
 * one shared STA message-loop thread, clicks controls by reflection and polls until the crawl
 * finishes. A timer answers the dialogs the window opens by finding the next visible form and
 * pressing a named button. Pages come from a local HttpListener site, and sitemap files go to
 * uniquely named temp files. Run blocks the xUnit thread until the body ends or a minute passes,
 * then rethrows the body's failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace MiviRex.Tests
{
	public class MainTests
	{
		[Fact]
		public void WindowStartsWithItsResourcesAndShowsTheUrlColumn()
		{
			// Runs once the window is shown, so these checks see the images loaded from resources
			// and the grid column built at startup.
			Run(form =>
			{
				Assert.Equal("DalreMex Sitemapper", form.Text);
				Assert.NotNull(form.Icon);
				foreach (var name in new[] { "picGenerate", "btnStop", "picOpenSitemap", "picExport" })
				{
					Assert.NotNull(Find<PictureBox>(form, name).BackgroundImage);
				}
				Assert.NotNull(Find<PictureBox>(form, "picAppLogo").Image);
				Assert.NotNull(Find<PictureBox>(form, "imgSide").Image);
				Assert.NotNull(Find<PictureBox>(form, "picVendorLogo").Image);
				Assert.False(Find<PictureBox>(form, "btnStop").Visible);
				Assert.Equal(new[] { "Url" }, Find<DataGridView>(form, "MainGV").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
				return Task.CompletedTask;
			});
		}

		[Fact]
		public void GenerateCrawlsTheSiteAndRefusesAnInvalidAddress()
		{
			// The root page mixes links that collapse or drop out: fragment-only and
			// fragment-suffixed links, an unparsable address, mailto and javascript schemes, and
			// an address on another port made by appending 1 to the port, so 5100 gives 51001.
			using (var site = new Site(port => new Dictionary<string, string>
			{
				["/"] = Links("/a.html", "b.html", "#top", "/a.html#part", "http://[bad", "/c.html", "b.html?q=1", "mailto:me@127.0.0.1", "javascript:void(0)", "http://127.0.0.1:" + port + "1/"),
				["/a.html"] = Links("sub/d.html", "/index.html"),
				["/sub/d.html"] = Links("e.html"),
				["/b.html"] = "", ["/c.html"] = "", ["/index.html"] = "", ["/sub/e.html"] = "",
			}))
			{
				Run(async form =>
				{
					// An empty address must raise exactly one message box and start no crawl, so
					// Stop stays hidden.
					Find<TextBox>(form, "txtUrl").Text = "";
					var messages = Answer(form, null, "OK");
					Click(form, "picGenerate");
					Assert.Equal(new[] { "Address is invalid" }, messages);
					Assert.False(Find<PictureBox>(form, "btnStop").Visible);

					Find<TextBox>(form, "txtUrl").Text = site.Root;
					Click(form, "picGenerate");
					// Checked right after the click: during the crawl Stop is shown and Export
					// hidden.
					Assert.True(Find<PictureBox>(form, "btnStop").Visible);
					Assert.False(Find<PictureBox>(form, "picExport").Visible);
					await Until(() => !Find<PictureBox>(form, "btnStop").Visible);

					// Relative links resolve against their page: sub/d.html on /a.html gives
					// /sub/d.html, and e.html there gives /sub/e.html; the query keeps b.html?q=1
					// distinct from b.html, giving eight addresses.
					var expected = new[] { "", "a.html", "b.html", "b.html?q=1", "c.html", "index.html", "sub/d.html", "sub/e.html" }.Select(p => site.Root + p);
					// Sorted ordinally because the grid's row order is not asserted.
					Assert.Equal(expected, Rows(form).OrderBy(u => u, StringComparer.Ordinal));
					Assert.Equal("8", Find<Label>(form, "lblUrlsFoundCount").Text);
					Assert.True(Find<PictureBox>(form, "picExport").Visible);
				});
			}
		}

		[Fact]
		public void StopEndsTheCrawlAfterTheRunningBatch()
		{
			// Each page links to the next one, so the crawl never ends by itself.
			using (var site = new Site(port => null))
			{
				Run(async form =>
				{
					Find<TextBox>(form, "txtUrl").Text = site.Root;
					Click(form, "picGenerate");
					Click(form, "btnStop");
					await Until(() => !Find<PictureBox>(form, "btnStop").Visible);

					// Under Mono the first batch may end before Stop's click, so the crawl stops after one
					// batch or two, with the last page found left unread.
					var urls = form.Links.Select(l => l.Url).ToList();
					// Take trims the expected chain to however many pages the one or two batches
					// found.
					Assert.InRange(urls.Count, 2, 3);
					Assert.Equal(new[] { site.Root, site.Root + "p1", site.Root + "p2" }.Take(urls.Count), urls);
					Assert.False(form.Links.Last().IsChecked);
					Assert.Equal(urls.Count.ToString(), Find<Label>(form, "lblUrlsFoundCount").Text);
					Assert.True(Find<PictureBox>(form, "picExport").Visible);
				});
			}
		}

		[Fact]
		public void ExportWritesAUtf8SitemapOfTheCrawledList()
		{
			// A GUID name keeps runs from sharing a file.
			var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			using (var site = new Site(port => new Dictionary<string, string> { ["/"] = Links("a.html"), ["/a.html"] = "" }))
			{
				Run(async form =>
				{
					Find<TextBox>(form, "txtUrl").Text = site.Root;
					Click(form, "picGenerate");
					await Until(() => !Find<PictureBox>(form, "btnStop").Visible);
					// A cancelled Open keeps the crawled list.
					Answer(form, null, "Cancel");
					Click(form, "picOpenSitemap");

					// Save answers the file dialog with path, then OK closes the confirmation
					// whose text is returned.
					var messages = Answer(form, path, "Save", "OK");
					Click(form, "picExport");
					Assert.Equal(new[] { "Saved to " + path }, messages);
				});

				var document = new XmlDocument();
				document.Load(path);
				var names = new XmlNamespaceManager(document.NameTable);
				names.AddNamespace("s", "http://www.sitemaps.org/schemas/sitemap/0.9");
				var locs = document.SelectNodes("/s:urlset/s:url/s:loc", names).Cast<XmlNode>().Select(n => n.InnerText);
				// The loc elements follow crawl order, root first.
				Assert.Equal(new[] { site.Root, site.Root + "a.html" }, locs);
			}
			File.Delete(path);
		}

		[Fact]
		public void OpenListsOnlyTheAddressesThatAnswer()
		{
			var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			using (var site = new Site(port => new Dictionary<string, string> { ["/a.html"] = "", ["/b.html"] = "" }))
			{
				// Two of these answer, missing.html gets the site's 404, and port 1 on loopback is
				// expected to fail; only the first and last may be listed.
				var urls = new[] { site.Root + "a.html", site.Root + "missing.html", "http://127.0.0.1:1/x", site.Root + "b.html" };
				File.WriteAllText(path, "<urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\">"
					+ string.Concat(urls.Select(u => "<url><loc>" + u + "</loc></url>")) + "</urlset>");
				Run(async form =>
				{
					Answer(form, path, "Open");
					Click(form, "picOpenSitemap");
					var progressBar = Find<ProgressBar>(form, "progressBar");
					// Rows fill in while the addresses are checked, so the test waits for both
					// before asserting order and a full progress bar.
					await Until(() => Rows(form).Count() == 2);

					Assert.Equal(new[] { urls[0], urls[3] }, Rows(form).OrderBy(u => u, StringComparer.Ordinal));
					Assert.Equal(progressBar.Maximum, progressBar.Value);
				});
			}
			File.Delete(path);
		}

		[Fact]
		public void ClosingAsksOnceAndNoKeepsTheWindowOpen()
		{
			Run(form =>
			{
				var messages = Answer(form, null, "No");
				form.Close();
				Assert.Equal(new[] { "Do you really want to exit?" }, messages);
				Assert.False(form.IsDisposed);

				// The second Yes stays queued, so a repeated exit question would be answered and
				// recorded, and Single would fail.
				messages = Answer(form, null, "Yes", "Yes");
				form.Close();
				Assert.Single(messages);
				Assert.True(form.IsDisposed);
				return Task.CompletedTask;
			});
		}

		// One STA thread runs the message loop for every test: under Mono, await resumes on the first
		// thread that ran one.
		static readonly Control ui = StartLoop();

		/// <summary>
		/// Creates a control on a new thread and returns it once its handle exists, so BeginInvoke
		/// on it posts work to that thread's message loop.
		/// </summary>
		static Control StartLoop()
		{
			Control control = null;
			var ready = new ManualResetEventSlim();
			var thread = new Thread(() =>
			{
				control = new Control();
				control.CreateControl();
				// Set before Application.Run; messages posted to the handle meanwhile wait and run
				// once the loop starts.
				ready.Set();
				Application.Run();
			});
			// Background so the never-ending loop does not keep the test process alive.
			thread.IsBackground = true;
			// WinForms controls and common dialogs need a single-threaded apartment.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			ready.Wait();
			return control;
		}

		// Shows the main window on that thread and runs the body from its Shown event.
		static void Run(Func<Main, Task> body)
		{
			var done = new TaskCompletionSource<bool>();
			// The form is built on the loop thread, which then owns every window it creates.
			ui.BeginInvoke((Action)(() =>
			{
				var form = new Main();
				// The body starts on Shown, once the window and its controls exist and are
				// visible.
				form.Shown += async (sender, e) =>
				{
					try
					{
						await body(form);
						done.SetResult(true);
					}
					catch (Exception ex)
					{
						done.SetException(ex);
					}
					// Disposed whether the body passed or threw.
					form.Dispose();
				};
				form.Show();
			}));
			// WaitAny returns -1 after 60 s, failing the test instead of hanging it.
			Assert.True(Task.WaitAny(new Task[] { done.Task }, 60000) == 0, "the test did not end");
			// Rethrows the body's own exception on the xUnit thread.
			done.Task.GetAwaiter().GetResult();
		}

		static T Find<T>(Main form, string name) where T : Control
		{
			return (T)form.Controls[name];
		}

		static void Click(Main form, string name)
		{
			// PictureBox has no PerformClick, so the protected Control.OnClick is invoked by
			// reflection to raise the control's Click handlers.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Controls[name], new object[] { EventArgs.Empty });
		}

		static IEnumerable<string> Rows(Main form)
		{
			// Skips the grid's placeholder new row and reads each row's first cell.
			return Find<DataGridView>(form, "MainGV").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value);
		}

		static async Task Until(Func<bool> done)
		{
			// Polls every 50 ms for at most 200 tries, about 10 s, then returns without failing;
			// the caller's asserts report a timeout.
			for (int i = 0; i < 200 && !done(); i++)
			{
				await Task.Delay(50);
			}
		}

		static string Links(params string[] hrefs)
		{
			return "<html><body>" + string.Concat(hrefs.Select(h => "<a href=\"" + h + "\">x</a>")) + "</body></html>";
		}

		// Answers the dialogs that open next, in order, by clicking each named button; the file name goes
		// into a file dialog. Returns the texts of the message boxes answered.
		static List<string> Answer(Main form, string fileName, params string[] buttons)
		{
			var messages = new List<string>();
			var queue = new Queue<string>(buttons);
			Form last = null;
			// A Forms timer ticks on this thread's message loop, so it keeps firing while a modal
			// dialog runs its own loop inside the click that opened it.
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				// Skipping the last answered dialog keeps one still visible while closing from
				// being answered twice.
				var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f != last && f.Visible);
				// Ampersands mark access keys in button text, so they are removed; a dialog
				// without the next expected button is left for a later tick.
				var button = dialog?.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == queue.Peek());
				if (button == null)
				{
					return;
				}
				last = dialog;
				// A private msgbox_text field marks a message box, whose text is recorded; any
				// other dialog gets the file name typed into its editable combo box.
				var message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (message != null)
				{
					messages.Add((string)message.GetValue(dialog));
				}
				else
				{
					dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
				}
				queue.Dequeue();
				// Stopping once the queue empties keeps Peek from throwing on a later tick.
				if (queue.Count == 0)
				{
					timer.Stop();
				}
				// Clicked after the queue is updated, because the click closes the dialog and lets
				// the code that opened it continue.
				button.PerformClick();
			};
			timer.Start();
			// The list fills as dialogs are answered, so callers read it after the click that
			// opened them returns.
			return messages;
		}

		// A web server on 127.0.0.1, on a port of at most 6553, that serves the pages given by path and
		// answers 404 to any other path. With no pages given, each page /pN links to /pN+1.
		sealed class Site : IDisposable
		{
			HttpListener listener;
			public readonly string Root;

			public Site(Func<int, Dictionary<string, string>> pages)
			{
				// Tries ports from 5100 upward; a failure moves to the next port until 6553, where
				// the exception escapes. Appending 1 to any such port gives at most 65531, still a
				// legal port.
				for (int port = 5100; ; port++)
				{
					try
					{
						Root = "http://127.0.0.1:" + port + "/";
						listener = new HttpListener();
						listener.Prefixes.Add(Root);
						listener.Start();
						// Pages are built only once the port is known, since they may embed it.
						Serve(pages(port));
						return;
					}
					catch (Exception) when (port < 6553)
					{
					}
				}
			}

			/// <summary>
			/// async void lets the constructor return while requests are served one at a time.
			/// </summary>
			async void Serve(Dictionary<string, string> pages)
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					try
					{
						context = await listener.GetContextAsync();
					}
					catch (Exception)
					{
						// A failed wait, as after Dispose closes the listener, ends serving.
						return;
					}
					var path = context.Request.Url.AbsolutePath;
					string body;
					if (pages == null)
					{
						// For /p7, Substring(2) gives 7 and the page links to p8; the root links
						// to p1.
						body = Links("p" + (path == "/" ? 1 : int.Parse(path.Substring(2)) + 1));
					}
					else if (!pages.TryGetValue(path, out body))
					{
						// Unknown paths get 404 with an empty body.
						context.Response.StatusCode = 404;
						body = "";
					}
					var bytes = Encoding.UTF8.GetBytes(body);
					context.Response.ContentType = "text/html";
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
					context.Response.Close();
				}
			}

			public void Dispose()
			{
				listener.Close();
			}
		}
	}
}
