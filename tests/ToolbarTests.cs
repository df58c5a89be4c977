/*
 * Runs RadToolbar in process, with no page request: parsing toolbar XML, adding items, data
 * binding, reading the posted hidden field, raising postback events and building the child
 * controls. NewToolbar gives most tests the same four items: a plain "new" button, a "bold" toggle
 * and an "align" group of "left" (toggled) and "right". Post feeds the toolbar a form through
 * IPostBackDataHandler.LoadPostData, which is how the postback path is reached without a Page.
 */
namespace Telerik.WebControls.Tests
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Data;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Xunit;

	#endregion

	/// <summary>
	/// The toolbar's jobs in process, without a page request.
	/// </summary>
	public class ToolbarTests
	{
		#region Helpers
		/// <summary>
		/// A parent that records the commands bubbled up to it.
		/// </summary>
		private class BubbleCatcher : Control
		{
			/// <summary>
			/// Every bubbled event lands here; the cast means a bubble carrying anything other than
			/// CommandEventArgs would throw inside the test.
			/// </summary>
			public List<CommandEventArgs> Commands = new List<CommandEventArgs>();

			protected override bool OnBubbleEvent(object source, EventArgs args)
			{
				Commands.Add((CommandEventArgs) args);
				// Returning true marks the event as handled, so it travels no further up the tree.
				return true;
			}
		}

		private static RadToolbar NewToolbar()
		{
			RadToolbar toolbar = new RadToolbar();
			// Post builds the form key from UniqueID, so the toolbar needs an ID.
			toolbar.ID = "tb";
			toolbar.LoadXmlString("<radToolbar><Button CommandName=\"new\" /><ToggleButton CommandName=\"bold\" />"
				+ "<ToggleButton CommandName=\"left\" ButtonGroup=\"align\" Toggled=\"True\" /><ToggleButton CommandName=\"right\" ButtonGroup=\"align\" /></radToolbar>");
			return toolbar;
		}

		private static bool Post(RadToolbar toolbar, string data)
		{
			NameValueCollection form = new NameValueCollection();
			// UniqueID plus "_Hidden" is the field the toolbar reads; the result is LoadPostData's
			// verdict on whether anything changed.
			form[toolbar.UniqueID + "_Hidden"] = data;
			return ((IPostBackDataHandler) toolbar).LoadPostData(toolbar.UniqueID, form);
		}
		#endregion

		[Fact]
		public void LoadXmlStringBuildsTheItemsInDocumentOrder()
		{
			RadToolbar toolbar = new RadToolbar();
			toolbar.LoadXmlString("<radToolbar><Button CommandName=\"new\" ToolTip=\"New\" /><Separator />"
				+ "<ToggleButton CommandName=\"left\" Toggled=\"True\" ButtonGroup=\"align\" /><ToggleButton CommandName=\"right\" ButtonGroup=\"align\" /></radToolbar>");

			// The separator counts as an item, and the items keep the order they have in the XML.
			Assert.Equal(4, toolbar.Items.Count);
			RadToolbarButton button = Assert.IsType<RadToolbarButton>(toolbar.Items[0]);
			Assert.Equal("new", button.CommandName);
			Assert.Equal("New", button.ToolTip);
			Assert.IsType<RadToolbarSeparator>(toolbar.Items[1]);
			RadToolbarToggleButton left = Assert.IsType<RadToolbarToggleButton>(toolbar.Items[2]);
			Assert.True(left.Toggled);
			Assert.Equal("align", left.ButtonGroup);
			RadToolbarToggleButton right = Assert.IsType<RadToolbarToggleButton>(toolbar.Items[3]);
			Assert.False(right.Toggled);
			Assert.Equal("right", right.CommandName);
		}

		[Fact]
		public void AddingItemsRaisesItemAddedAndRefusesBadCommandNames()
		{
			RadToolbar toolbar = new RadToolbar();
			List<RadToolbarItem> added = new List<RadToolbarItem>();
			toolbar.ItemAdded += delegate(object sender, RadToolbarItemAddedEventArgs e) { added.Add(e.Item); };

			RadToolbarButton save = new RadToolbarButton();
			save.CommandName = "save";
			RadToolbarSeparator separator = new RadToolbarSeparator();
			toolbar.Items.Add(save);
			toolbar.Items.Add(separator);
			// ItemAdded fires once for each Add, separators included, in the order of the calls.
			Assert.Equal(new RadToolbarItem[] { save, separator }, added);

			RadToolbarToggleButton twin = new RadToolbarToggleButton();
			twin.CommandName = "save";
			// "save" is already taken by a plain button, so a toggle button with the same command
			// is refused; neither the collection nor the event sees it, and both counts stay at 2.
			Assert.Throws<Exception>(() => toolbar.Items.Add(twin));
			Assert.Equal(2, toolbar.Items.Count);
			Assert.Equal(2, added.Count);

			RadToolbarButton bad = new RadToolbarButton();
			// "#" and "," are the characters that split entries and fields in the posted state
			// string used below.
			Assert.Throws<Exception>(() => bad.CommandName = "a#b");
			Assert.Throws<Exception>(() => bad.CommandName = "a,b");
		}

		[Fact]
		public void DataBindingMakesAButtonForEachRow()
		{
			DataTable table = new DataTable("First");
			table.Columns.Add("Command");
			table.Columns.Add("Image");
			table.Columns.Add("Text");
			table.Rows.Add("new", "new.gif", "New");
			table.Rows.Add("open", "open.gif", "Open");

			RadToolbar toolbar = new RadToolbar();
			toolbar.ButtonCommandField = "Command";
			toolbar.ButtonImageField = "Image";
			toolbar.ButtonTextField = "Text";
			List<RadToolbarItemDataBoundEventArgs> bound = new List<RadToolbarItemDataBoundEventArgs>();
			toolbar.ItemDataBound += delegate(object sender, RadToolbarItemDataBoundEventArgs e)
			{
				// When ItemDataBound fires, the new button is already in Items.
				Assert.True(toolbar.Items.Contains(e.Button));
				bound.Add(e);
			};
			toolbar.DataSource = table;
			toolbar.DataBind();

			Assert.Equal(2, toolbar.Items.Count);
			Assert.Equal(2, bound.Count);
			for (int i = 0; i < 2; i++)
			{
				Assert.Same(toolbar.Items[i], bound[i].Button);
				// Each DataItem is a DataRowView over the matching table row, so the table is
				// bound through its default view.
				Assert.Same(table.Rows[i], ((DataRowView) bound[i].DataItem).Row);
			}
			Assert.Equal("open", bound[1].Button.CommandName);
			Assert.Equal("open.gif", bound[1].Button.ButtonImage);
			Assert.Equal("Open", bound[1].Button.ButtonText);
		}

		[Fact]
		public void DataBindingToADataSetTakesTheDataMemberTable()
		{
			DataSet data = new DataSet();
			data.Tables.Add("First").Columns.Add("Command");
			data.Tables["First"].Rows.Add("first");
			data.Tables.Add("Second").Columns.Add("Command");
			data.Tables["Second"].Rows.Add("cut");
			data.Tables["Second"].Rows.Add("copy");

			RadToolbar toolbar = new RadToolbar();
			toolbar.ButtonCommandField = "Command";
			toolbar.DataSource = data;
			// Of the two tables, DataMember picks "Second"; its two rows give two buttons, the
			// second being "copy".
			toolbar.DataMember = "Second";
			toolbar.DataBind();
			Assert.Equal(2, toolbar.Items.Count);
			Assert.Equal("copy", ((RadToolbarButton) toolbar.Items[1]).CommandName);

			RadToolbar missing = new RadToolbar();
			missing.DataSource = data;
			missing.DataMember = "Third";
			// A DataMember naming no table makes DataBind throw with that name in the message.
			Exception error = Assert.Throws<Exception>(() => missing.DataBind());
			Assert.Contains("Third", error.Message);
		}

		[Fact]
		public void DataBindingWithoutFieldsUsesTheItemTextAndOnlyListsAreSources()
		{
			RadToolbar toolbar = new RadToolbar();
			// With no field names set, each item's text fills CommandName, ButtonText and
			// ButtonImage alike.
			toolbar.DataSource = new string[] { "cut", "copy" };
			toolbar.DataBind();
			RadToolbarButton copy = (RadToolbarButton) toolbar.Items[1];
			Assert.Equal("copy", copy.CommandName);
			Assert.Equal("copy", copy.ButtonText);
			Assert.Equal("copy", copy.ButtonImage);

			// A value that is not a list is refused as soon as it is assigned to DataSource.
			Assert.Throws<ArgumentException>(() => toolbar.DataSource = 42);
		}

		[Fact]
		public void PostedDataUpdatesTheButtonsAndTheOrientation()
		{
			RadToolbar toolbar = NewToolbar();

			// The posted value is the orientation and then '#'-separated entries of command,
			// enabled, hidden and toggled: "new,0,1,0" disables and hides new, and "bold,1,0,1"
			// toggles bold.
			Assert.True(Post(toolbar, "Vertical#new,0,1,0#bold,1,0,1"));
			RadToolbarButton button = toolbar.Items.GetButtonByCommandName("new");
			RadToolbarToggleButton bold = (RadToolbarToggleButton) toolbar.Items.GetButtonByCommandName("bold");
			Assert.Equal(RadToolbarOrientation.Vertical, toolbar.Orientation);
			Assert.False(button.Enabled);
			Assert.True(button.Hidden);
			Assert.True(bold.Toggled);

			// Posting the same state again reports no change, and an empty value changes nothing
			// either; bold stays toggled.
			Assert.False(Post(toolbar, "Vertical#new,0,1,0#bold,1,0,1"));
			Assert.False(Post(toolbar, ""));
			Assert.True(bold.Toggled);

			// An entry for an unknown command ("gone") is skipped without error; "bold,1,0,0"
			// untoggles bold, which makes the result true.
			Assert.True(Post(toolbar, "vertical#bold,1,0,0#gone,1,0,1"));
			Assert.False(bold.Toggled);
		}

		[Fact]
		public void ClickRaisesOnClickAndBubblesTheCommand()
		{
			// The toolbar sits under the catcher inside a page so that its command bubbles up to
			// the catcher.
			Page page = new Page();
			BubbleCatcher parent = new BubbleCatcher();
			page.Controls.Add(parent);
			RadToolbar toolbar = NewToolbar();
			parent.Controls.Add(toolbar);
			List<RadToolbarButton> clicked = new List<RadToolbarButton>();
			toolbar.OnClick += delegate(object sender, RadToolbarClickEventArgs e) { clicked.Add(e.Button); };
			IPostBackEventHandler handler = toolbar;

			// Arguments lacking a command, or naming an event other than onclick, raise nothing
			// and bubble nothing; the form that works is "onclick#" followed by the command name.
			handler.RaisePostBackEvent("onclick");
			handler.RaisePostBackEvent("select#bold");
			Assert.Empty(clicked);
			Assert.Empty(parent.Commands);

			// The CommandArgument set here must come back in the bubbled CommandEventArgs.
			toolbar.Items.GetButtonByCommandName("bold").CommandArgument = "strong";
			handler.RaisePostBackEvent("onclick#bold");
			Assert.Same(toolbar.Items.GetButtonByCommandName("bold"), Assert.Single(clicked));
			CommandEventArgs command = Assert.Single(parent.Commands);
			Assert.Equal("bold", command.CommandName);
			Assert.Equal("strong", command.CommandArgument);
		}

		[Fact]
		public void TwoToggledButtonsInOneGroupThrowWhenTheChildControlsAreBuilt()
		{
			RadToolbar toolbar = NewToolbar();
			// FindControl builds the child controls first; for the valid toolbar the build
			// succeeds and the unknown id simply gives null.
			Assert.Null(toolbar.FindControl("none"));

			RadToolbar twice = NewToolbar();
			((RadToolbarToggleButton) twice.Items.GetButtonByCommandName("right")).Toggled = true;
			// Setting a second toggled button in "align" does not throw at once; the error comes
			// when the child controls are built, and its message mentions "toggled".
			Exception error = Assert.Throws<Exception>(() => twice.FindControl("none"));
			Assert.Contains("toggled", error.Message);
		}
	}
}
