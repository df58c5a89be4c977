/*
 * Drives the example pages in the headless browser against the one running site that xUnit shares
 * through the "Site" collection, so every test begins with Open and never relies on the page a
 * previous test left behind. Most tests walk both the VB and the C# version of an example, assert
 * on rendered class names and attributes, and then make a change through Site.PostBack, which
 * returns only once the reloaded page holds form1. One test bypasses the browser and posts
 * straight over HTTP.
 */
namespace Telerik.WebControls.Tests
{
	#region Using Directives

	using System;
	using System.Globalization;
	using System.Net;
	using OpenQA.Selenium;
	using Xunit;

	#endregion

	/// <summary>
	/// The example pages in a browser, both versions of each example in one test.
	/// </summary>
	[Collection("Site")]
	public class SiteTests
	{
		/// <summary>
		/// Injected by xUnit because of the Collection attribute; the browser inside it is shared
		/// by all tests of the collection.
		/// </summary>
		private readonly Site site;

		public SiteTests(Site site)
		{
			this.site = site;
		}

		/// <summary>
		/// The paths of the two versions of an example, e.g. "Functionality/Skinning".
		/// </summary>
		private static string[] Pages(string example)
		{
			// The VB page comes first and the C# page second, so index 1 is the C# version; both
			// paths are relative to Site.BaseUrl.
			return new string[]
			{
				"Telerik/ToolbarExamplesVB/Toolbar/Examples/" + example + "/Default.aspx",
				"Telerik/ToolbarExamplesCS/Toolbar/Examples/" + example + "/DefaultCS.aspx"
			};
		}

		/// <summary>
		/// FindElement throws when the id is absent, so a missing element fails the test instead of
		/// yielding null.
		/// </summary>
		private string ClassOf(string id)
		{
			return site.Browser.FindElement(By.Id(id)).GetAttribute("class");
		}

		[Fact]
		public void SkinningPostsBackWithTheChosenSkin()
		{
			foreach (string page in Pages("Functionality/Skinning"))
			{
				site.Open(page);
				// The class prefix is the skin name; before any postback it is "default", the
				// value Skin has while nothing was set.
				Assert.Equal("default_radtoolbar_left", ClassOf("RadToolbar1_topleft"));

				site.PostBack(() => site.Browser.FindElement(By.Id("Glassy")).Click());
				Assert.Equal("Glassy_radtoolbar_left", ClassOf("RadToolbar1_topleft"));
				Assert.Equal("Glassy_radtbutton_text_normal", site.Button("Bold").GetAttribute("class"));
				IWebElement link = site.Browser.FindElement(By.CssSelector("#RadToolbar1 link[rel=stylesheet]"));
				// EndsWith is used because the browser reports the absolute URL, with the host and
				// the application path in front of the resolved path.
				Assert.EndsWith("/RadControls/Toolbar/Skins/Glassy/Glassy.css", link.GetAttribute("href"));
				// The computed colour shows that the Glassy stylesheet was actually loaded and
				// applied, not only linked.
				Assert.Equal("rgba(156, 198, 228, 1)", site.Browser.FindElement(By.Id("RadToolbar1_topleft")).GetCssValue("background-color"));
			}
		}

		[Fact]
		public void TemplatesCalendarFillsTheSendDate()
		{
			foreach (string page in Pages("Functionality/Templates"))
			{
				site.Open(page);
				// The calendar's id is matched with contains because the rendered id may carry a
				// prefix; the day link "15" posts back.
				site.PostBack(() => site.Browser.FindElement(By.XPath("//table[contains(@id,'Calendar1')]//a[text()='15']")).Click());

				// Parsed with the invariant culture so the result does not depend on the machine's
				// culture; the month check expects the calendar to have shown today's month.
				DateTime sent = DateTime.Parse(site.Browser.FindElement(By.Id("sendDate")).GetAttribute("value"), CultureInfo.InvariantCulture);
				Assert.Equal(15, sent.Day);
				Assert.Equal(DateTime.Today.Month, sent.Month);
			}
		}

		[Fact]
		public void DataBindingButtonsStayAfterAPostBack()
		{
			foreach (string page in Pages("Programming/DataBinding"))
			{
				site.Open(page);
				// Two rounds check the first render and the render after one postback; the second
				// submit only has to finish loading.
				for (int postBack = 0; postBack < 2; postBack++)
				{
					System.Collections.Generic.IList<IWebElement> buttons = site.Browser.FindElements(By.CssSelector("#toolbar1 div[title]"));
					Assert.Equal(3, buttons.Count);
					string[] names = { "new", "open", "save" };
					for (int i = 0; i < 3; i++)
					{
						// ToTitleCase turns "new" into "New", so the first title must start with
						// "New Document" and its image must end in "/new.gif".
						Assert.StartsWith(CultureInfo.InvariantCulture.TextInfo.ToTitleCase(names[i]) + " Document", buttons[i].GetAttribute("title"));
						Assert.EndsWith("/" + names[i] + ".gif", buttons[i].FindElement(By.TagName("img")).GetAttribute("src"));
					}
					// A script submit carries no button event, so the buttons must come back from
					// the toolbar's own state rather than from a click.
					site.PostBack(() => site.Browser.ExecuteScript("document.forms[0].submit();"));
				}
			}
		}

		[Fact]
		public void ProgrammaticBindingShowsButtonsSeparatorAndToggledButton()
		{
			foreach (string page in Pages("Programming/ProgrammaticBinding"))
			{
				site.Open(page);
				// "toggle button" starts toggled; the click flips it on the client and the submit
				// must keep that, so the second round expects "normal".
				foreach (string state in new string[] { "toggled", "normal" })
				{
					Assert.Equal(3, site.Browser.FindElements(By.CssSelector("#toolbar1 div.default_radbutton_normal[title$=' Document']")).Count);
					Assert.Single(site.Browser.FindElements(By.CssSelector("#toolbar1 div.default_radseparator_h")));
					Assert.Equal("default_radtbutton_text_" + state, site.Button("toggle button").GetAttribute("class"));
					site.Button("toggle button").Click();
					site.PostBack(() => site.Browser.ExecuteScript("document.forms[0].submit();"));
				}
			}
		}

		[Fact]
		public void TestPageShowsAContentFileToolbarAndAMissingSkinMessage()
		{
			site.Open("tests/Toolbars.aspx");
			Assert.Equal("Cut", site.Browser.FindElement(By.CssSelector("#content div.default_radbutton_normal")).GetAttribute("title"));
			Assert.Single(site.Browser.FindElements(By.CssSelector("#content div.default_radseparator_h")));
			Assert.Equal("default_radtbutton_text_toggled", site.Button("Wrap").GetAttribute("class"));

			// The "unskinned" toolbar is not rendered; in its place the form shows the text
			// CheckWorkingConditions builds from the missing SkinUrl.
			Assert.Empty(site.Browser.FindElements(By.Id("unskinned")));
			Assert.Contains("nosuchskin/nosuchskin.css was not found", site.Browser.FindElement(By.TagName("form")).Text);
		}

		[Fact]
		public void ServerEventsReportTheClickedButton()
		{
			foreach (string page in Pages("Programming/ServerEvents"))
			{
				site.Open(page);
				site.PostBack(() => site.Button("new").Click());
				Assert.Equal("new Clicked.", site.Browser.FindElement(By.Id("label1")).Text);

				site.PostBack(() => site.Button("bold").Click());
				Assert.Equal("bold Toggled ON.", site.Browser.FindElement(By.Id("label1")).Text);
				Assert.EndsWith("_toggled", site.Button("bold").GetAttribute("class"));
				site.PostBack(() => site.Button("bold").Click());
				Assert.Equal("bold Toggled OFF.", site.Browser.FindElement(By.Id("label1")).Text);
				Assert.EndsWith("_normal", site.Button("bold").GetAttribute("class"));
			}
		}

		[Fact]
		public void ServerEventsToggleGroupKeepsOneButtonToggled()
		{
			foreach (string page in Pages("Programming/ServerEvents"))
			{
				site.Open(page);
				// Among left, center and right, exactly one must be toggled after each postback.
				Assert.EndsWith("_toggled", site.Button("left").GetAttribute("class"));

				// "right" is chosen twice: clicking the button that is already toggled must keep
				// it toggled and still report "Toggled ON".
				foreach (string chosen in new string[] { "center", "right", "right" })
				{
					site.PostBack(() => site.Button(chosen).Click());
					Assert.Equal(chosen + " Toggled ON.", site.Browser.FindElement(By.Id("label1")).Text);
					foreach (string name in new string[] { "left", "center", "right" })
					{
						Assert.EndsWith(name == chosen ? "_toggled" : "_normal", site.Button(name).GetAttribute("class"));
					}
				}
			}
		}

		[Fact]
		public void ALargeFormPostGetsThePageBack()
		{
			using (WebClient client = new WebClient())
			{
				client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
				// The body is "note=" followed by 70000 letters, 70005 bytes, posted to the C#
				// ServerEvents page; the page must still render its toolbar.
				string page = client.UploadString(site.BaseUrl + Pages("Programming/ServerEvents")[1], "note=" + new string('a', 70000));
				Assert.Contains("id=\"toolbar1\"", page);
			}
		}

		[Fact]
		public void TestPageKeepsClientStateAndHonoursShortcutsDisabledAndHiddenButtons()
		{
			site.Open("tests/Toolbars.aspx");
			Assert.Equal("mark False", site.Browser.FindElement(By.Id("state")).Text);
			// This click changes the toggle only on the client; the "send" postback must carry it
			// to the server, turning "mark False" into "mark True".
			site.Button("mark").Click();
			Assert.EndsWith("_toggled", site.Button("mark").GetAttribute("class"));
			site.PostBack(() => site.Browser.FindElement(By.Id("send")).Click());
			Assert.Equal("mark True", site.Browser.FindElement(By.Id("state")).Text);
			Assert.EndsWith("_toggled", site.Button("mark").GetAttribute("class"));

			// The hidden button still exists, since Button would otherwise throw, but it is not
			// displayed.
			Assert.False(site.Button("gone").Displayed);
			IWebElement off = site.Button("off");
			Assert.EndsWith("_disabled", off.GetAttribute("class"));
			// The disabled button is clicked without waiting for a postback; the only postback
			// awaited is the one from Alt+K, and its result must name the keyed button.
			off.Click();
			site.PostBack(() => new OpenQA.Selenium.Interactions.Actions(site.Browser).KeyDown(Keys.Alt).SendKeys("k").KeyUp(Keys.Alt).Perform());
			Assert.Equal("keyed clicked", site.Browser.FindElement(By.Id("result")).Text);
		}
	}
}
