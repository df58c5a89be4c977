using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.WebControls;


namespace Telerik.ToolbarExamplesCS.Toolbar.Examples.Functionality.Templates
{
	public class DefaultCS : Telerik.QuickStart.XhtmlPage
	{
		protected RadToolbar RadToolbar1;
		protected System.Web.UI.HtmlControls.HtmlInputText greetingText;
		protected System.Web.UI.HtmlControls.HtmlInputText sendDate;
		protected System.Web.UI.HtmlControls.HtmlInputText recipientName;
		protected System.Web.UI.HtmlControls.HtmlInputText recipientEmail;
		protected System.Web.UI.HtmlControls.HtmlInputText senderName;
		protected System.Web.UI.HtmlControls.HtmlInputText senderEmail;
		protected System.Web.UI.HtmlControls.HtmlTextArea greeting;
		protected System.Web.UI.WebControls.Calendar Calendar1;
		private void Page_Load( Object sender, EventArgs e )
		{
		}

		/// <summary>
		/// Copies the date picked in the calendar into the send date box so it is posted with the
		/// rest of the form.
		/// </summary>
		protected void on_cal_sel_changed( System.Object sender, System.EventArgs e )
		{
			// SelectedDate holds a date with midnight time, so the box gets the full date and time
			// in the server's culture format.
			sendDate.Value = ( ( System.Web.UI.WebControls.Calendar ) sender ).SelectedDate.ToString();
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
