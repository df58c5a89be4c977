using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;

namespace Telerik.ToolbarExamplesCS.Toolbar.Examples.Programming.ServerEvents
{
	public class DefaultCS : Telerik.QuickStart.XhtmlPage
	{
		protected RadToolbar toolbar1;
		protected System.Web.UI.WebControls.Label label1;

		private void Page_Load( object sender, System.EventArgs e )
		{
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
			this.toolbar1.OnClick += new RadToolbar.OnClickDelegate( toolbar1_OnClick );
		}
		#endregion

		/// <summary>
		/// Reports which button raised the click; toggle buttons also report their state after the
		/// click.
		/// </summary>
		private void toolbar1_OnClick( object sender, RadToolbarClickEventArgs e )
		{
			string text = e.Button.CommandName;
			// The toggle check must come first, and the nested if/else pairs by the inner if, so
			// plain buttons fall to the outer else.
			if ( e.Button is RadToolbarToggleButton )
				if ( ( ( RadToolbarToggleButton ) e.Button ).Toggled )
					text += " Toggled ON.";
				else
					text += " Toggled OFF.";
			else
				text += " Clicked.";

			label1.Text = text;
		}
	}
}
