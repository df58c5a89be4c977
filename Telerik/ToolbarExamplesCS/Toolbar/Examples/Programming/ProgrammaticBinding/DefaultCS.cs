using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.WebControls;



namespace Telerik.ToolbarExamplesCS.Toolbar.Examples.Programming.ProgrammaticBinding
{
	public class DefaultCS : Telerik.QuickStart.XhtmlPage
	{
		protected RadToolbar toolbar1;
		/// <summary>
		/// Buttons are added on the first request only; on a postback the toolbar restores them,
		/// with their toggle state, from view state and the posted data.
		/// </summary>
		private void Page_Load( Object sender, EventArgs e )
		{
			if (IsPostBack) return;

			// Add the buttons
			RadToolbarButton button1 = new RadToolbarButton();
			button1.CommandName = "new";
			button1.ButtonImage = "new.gif";
			button1.ToolTip = "New Document";

			RadToolbarButton button2 = new RadToolbarButton();
			button2.CommandName = "open";
			button2.ButtonImage = "open.gif";
			button2.ToolTip = "Open Document";

			RadToolbarButton button3 = new RadToolbarButton();
			button3.CommandName = "save";
			button3.ButtonImage = "save.gif";
			button3.ToolTip = "Save Document";

			RadToolbarSeparator separator1 = new RadToolbarSeparator();

			RadToolbarToggleButton button4 = new RadToolbarToggleButton();
			button4.CommandName = "toggle";
			// Starts in the pressed state; after that the visitor's toggling is kept.
			button4.Toggled = true;
			// TextOnly shows ButtonText instead of an image, so the fixed 90 pixel width keeps the
			// label from being cramped.
			button4.DisplayType = RadToolbarButton.ButtonDisplayType.TextOnly;
			button4.ButtonText = "toggle button";
			button4.Width = Unit.Pixel( 90 );

			// Items appear in the order they are added: three buttons, the separator, then the
			// toggle button.
			toolbar1.Items.Add( button1 );
			toolbar1.Items.Add( button2 );
			toolbar1.Items.Add( button3 );
			toolbar1.Items.Add( separator1 );
			toolbar1.Items.Add( button4 );
		}

		#region Web Form Designer generated code
		override protected void OnInit( EventArgs e )
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit( e );
		}

		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler( this.Page_Load );
		}
		#endregion

	}
}
