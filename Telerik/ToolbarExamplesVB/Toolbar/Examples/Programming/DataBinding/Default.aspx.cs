/*
 * Fills the toolbar from a three-row DataTable of command name, tooltip and image file. Field
 * mappings and the ItemDataBound handler are set on every load, but the table is built and bound
 * only on the first request.
 */
using System;
using Telerik.QuickStart;

namespace Telerik.ToolbarExamplesVB.Toolbar.Examples.Programming.DataBinding
{
    public class DefaultVB : XhtmlPage
    {
        protected Telerik.WebControls.RadToolbar toolbar1;

        public DefaultVB()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        /// <summary>
        /// The handler is attached before DataBind so it sees every bound item; the field names
        /// given here must match the columns added to the table below.
        /// </summary>
        private void Page_Load(System.Object sender, System.EventArgs e)
        {
            this.toolbar1.ButtonCommandField = "CommandName";
            this.toolbar1.ButtonImageField = "ButtonImage";

            this.toolbar1.ItemDataBound += new Telerik.WebControls.RadToolbar.OnItemDataBoundDelegate(this.toolbar1_ItemDataBound);

            if (!this.Page.IsPostBack)
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("CommandName");
                dt.Columns.Add("ToolTip");
                dt.Columns.Add("ButtonImage");

                System.Data.DataRow row;

                // Example: this row becomes a button with command new and image new.gif, and
                // toolbar1_ItemDataBound gives it the tooltip New Document.
                row = dt.NewRow();
                row["CommandName"] = "new";
                row["ToolTip"] = "New Document";
                row["ButtonImage"] = "new.gif";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["CommandName"] = "open";
                row["ToolTip"] = "Open Document";
                row["ButtonImage"] = "open.gif";
                dt.Rows.Add(row);

                row = dt.NewRow();
                row["CommandName"] = "save";
                row["ToolTip"] = "Save Document";
                row["ButtonImage"] = "save.gif";
                dt.Rows.Add(row);

                this.toolbar1.DataSource = dt;
                this.toolbar1.DataBind();
            }
        }

        private void toolbar1_ItemDataBound(object sender, Telerik.WebControls.RadToolbarItemDataBoundEventArgs e)
        {
            // ToolTip has no field mapping, so it is read from the bound row by column name;
            // Convert.ToString turns a null or DBNull value into an empty string.
            e.Button.ToolTip = Convert.ToString(System.Web.UI.DataBinder.GetPropertyValue(e.DataItem, "ToolTip"));
        }

        protected override void OnInit(System.EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
