using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.WebControls;
using Telerik.RadToolbarUtils;

namespace Telerik.ToolbarExamplesCS.Toolbar.Examples.Functionality.Skinning
{
	public class DefaultCS : Telerik.QuickStart.XhtmlPage
	{
		protected RadToolbar RadToolbar1;
		protected RadioButton macOS;
		protected RadioButton Office12;
		protected RadioButton Office2003;
		protected RadioButton Office2000;
		protected RadioButton VSNET;
		protected RadioButton monochrome;
		protected RadioButton ExplorerXP;
		protected RadioButton winAmpModern;
		protected RadioButton Glassy;
		protected RadioButton Green;
		private void Page_Load( Object sender, EventArgs e )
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
		}
		#endregion

		/// <summary>
		/// Shared handler for all the radio buttons; the sender's Text is used directly as the skin
		/// name.
		/// </summary>
		protected void Checked( Object sender, EventArgs e )
		{
			RadioButton rb = ( RadioButton ) sender;
			// The radio button's label must match a skin name exactly, so renaming a label changes
			// which skin is requested.
			RadToolbar1.Skin = rb.Text;
		}

	}
}
