namespace Telerik.WebControls.Tests
{
	#region Using Directives

	using System;
	using System.Diagnostics;
	using System.IO;
	using System.Net;
	using System.Net.Sockets;
	using System.Threading;
	using OpenQA.Selenium;
	using OpenQA.Selenium.Chrome;
	using Xunit;

	#endregion

	/// <summary>
	/// The examples site, started with start.sh on ports of its own, and a headless Chromium that
	/// visits it; both are stopped when the tests end, leaving nothing running.
	/// </summary>
	public class Site : IDisposable
	{
		#region Members
		private readonly Process server;
		public readonly string BaseUrl;
		public readonly ChromeDriver Browser;
		#endregion

		public Site()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));

			int port = FreePort();
			BaseUrl = "http://127.0.0.1:" + port + "/";
			ProcessStartInfo start = new ProcessStartInfo("setsid", "bash start.sh");
			start.WorkingDirectory = root;
			start.UseShellExecute = false;
			start.EnvironmentVariables["PORT"] = port.ToString();
			start.EnvironmentVariables["FASTCGI_PORT"] = FreePort().ToString();
			server = Process.Start(start);
			WaitForServer();

			ChromeOptions options = new ChromeOptions();
			options.BinaryLocation = "/usr/bin/chromium";
			options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-background-networking",
				"--disable-component-update", "--disable-sync", "--no-first-run");
			Browser = new ChromeDriver(ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver"), options, TimeSpan.FromMinutes(3));
		}

		#region Helpers
		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private void WaitForServer()
		{
			for (int i = 0; i < 60; i++)
			{
				try
				{
					using (new TcpClient("127.0.0.1", new Uri(BaseUrl).Port)) return;
				}
				catch (SocketException)
				{
					Thread.Sleep(500);
				}
			}
			throw new Exception("The site did not start.");
		}

		/// <summary>
		/// Opens a page of the site, e.g. "tests/Toolbars.aspx".
		/// </summary>
		public void Open(string path)
		{
			Browser.Navigate().GoToUrl(BaseUrl + path);
		}

		/// <summary>
		/// Runs an action that posts the page back and waits until the new page has loaded.
		/// </summary>
		public void PostBack(Action action)
		{
			IWebElement page = Browser.FindElement(By.TagName("html"));
			action();
			Until(delegate
			{
				try
				{
					return page.TagName == null;
				}
				catch (WebDriverException)
				{
					return Browser.FindElements(By.Id("form1")).Count > 0;
				}
			});
		}

		/// <summary>
		/// Waits up to a minute for a condition to hold.
		/// </summary>
		public static void Until(Func<bool> condition)
		{
			for (DateTime end = DateTime.Now.AddMinutes(1); !condition(); Thread.Sleep(100))
			{
				if (DateTime.Now > end) throw new TimeoutException();
			}
		}

		/// <summary>
		/// The button of a toolbar that shows the given text.
		/// </summary>
		public IWebElement Button(string text)
		{
			return Browser.FindElement(By.XPath("//div[span='" + text + "']"));
		}
		#endregion

		public void Dispose()
		{
			Browser.Quit();
			// setsid made the start script the leader of a process group of its own: the whole
			// group is stopped, and whatever is still there after half a minute is killed.
			Signal("TERM");
			server.WaitForExit(30000);
			Signal("KILL");
		}

		private void Signal(string signal)
		{
			Process.Start("bash", "-c \"kill -" + signal + " -- -" + server.Id + " 2> /dev/null\"").WaitForExit();
		}
	}

	[CollectionDefinition("Site")]
	public class SiteCollection : ICollectionFixture<Site>
	{
	}
}
