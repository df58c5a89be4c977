/*
 * Fills a toolbar from a three-row in-memory table of command names, tooltips and image files.
 * Page_Load maps the command and image columns to toolbar fields and attaches the item-bound
 * handler on every request, then builds and binds the table only on the first request. During
 * binding the handler copies each item's ToolTip value onto its button, since no toolbar field is
 * mapped to that column here.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.WebControls;



namespace Telerik.ToolbarExamplesCS.Toolbar.Examples.Programming.DataBinding
{
	public class DefaultCS : Telerik.QuickStart.XhtmlPage
	{
		protected RadToolbar toolbar1;
		private void Page_Load( Object sender, EventArgs e )
		{
			toolbar1.ButtonCommandField = "CommandName";
			toolbar1.ButtonImageField = "ButtonImage";
			// Attached before DataBind is called, so the binding below raises it for each row.
			toolbar1.ItemDataBound += new RadToolbar.OnItemDataBoundDelegate( this.toolbar1_ItemDataBound );

			// Postbacks skip building and binding the table.
			if ( !Page.IsPostBack )
			{
				DataTable data = new DataTable();
				data.Columns.Add( "CommandName" );
				data.Columns.Add( "ToolTip" );
				data.Columns.Add( "ButtonImage" );

				DataRow row;

				row = data.NewRow();
				row[ "CommandName" ] = "new";
				row[ "ToolTip" ] = "New Document";
				row[ "ButtonImage" ] = "new.gif";
				data.Rows.Add( row );

				row = data.NewRow();
				row[ "CommandName" ] = "open";
				row[ "ToolTip" ] = "Open Document";
				row[ "ButtonImage" ] = "open.gif";
				data.Rows.Add( row );

				row = data.NewRow();
				row[ "CommandName" ] = "save";
				row[ "ToolTip" ] = "Save Document";
				row[ "ButtonImage" ] = "save.gif";
				data.Rows.Add( row );

				toolbar1.DataSource = data;
				toolbar1.DataBind();
			}

		}

		private void toolbar1_ItemDataBound( object sender, RadToolbarItemDataBoundEventArgs e )
		{
			// For the "open" row this sets the button's tooltip to "Open Document".
			e.Button.ToolTip = Convert.ToString( DataBinder.GetPropertyValue( e.DataItem, "ToolTip" ) );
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
