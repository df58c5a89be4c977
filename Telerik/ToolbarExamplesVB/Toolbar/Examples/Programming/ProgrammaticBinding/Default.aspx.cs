/*
 * Builds the toolbar in code on the first request: three image buttons with command names, image
 * files and tooltips, then a separator, then a text-only toggle button that starts switched on.
 * The items are added in a fixed order, and that is the order the toolbar holds them in.
 */
using System;
using Telerik.QuickStart;

namespace Telerik.ToolbarExamplesVB.Toolbar.Examples.Programming.ProgrammaticBinding
{
    public class DefaultVB : XhtmlPage
    {
        protected Telerik.WebControls.RadToolbar toolbar1;

        public DefaultVB()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        /// <summary>
        /// Buttons are created on the first request only; on a postback the toolbar rebuilds
        /// them, with their toggle state, from view state and the posted data.
        /// </summary>
        private void Page_Load(System.Object sender, System.EventArgs e)
        {
            if (this.IsPostBack) return;

            Telerik.WebControls.RadToolbarButton newBtn = new Telerik.WebControls.RadToolbarButton();
            newBtn.CommandName = "new";
            newBtn.ButtonImage = "new.gif";
            newBtn.ToolTip = "New Document";

            Telerik.WebControls.RadToolbarButton openBtn = new Telerik.WebControls.RadToolbarButton();
            openBtn.CommandName = "open";
            openBtn.ButtonImage = "open.gif";
            openBtn.ToolTip = "Open Document";

            Telerik.WebControls.RadToolbarButton saveBtn = new Telerik.WebControls.RadToolbarButton();
            saveBtn.CommandName = "save";
            saveBtn.ButtonImage = "save.gif";
            saveBtn.ToolTip = "Save Document";

            Telerik.WebControls.RadToolbarSeparator separator = new Telerik.WebControls.RadToolbarSeparator();

            Telerik.WebControls.RadToolbarToggleButton tButton = new Telerik.WebControls.RadToolbarToggleButton();
            tButton.CommandName = "toggle";
            tButton.Toggled = true;
            // TextOnly shows ButtonText instead of an image, which is why this button has no
            // ButtonImage; the fixed 90-pixel width is sized for that text.
            tButton.DisplayType = Telerik.WebControls.RadToolbarButton.ButtonDisplayType.TextOnly;
            tButton.ButtonText = "toggle button";
            tButton.Width = System.Web.UI.WebControls.Unit.Pixel(90);

            // Adding the separator between saveBtn and tButton sets it apart from the three image
            // buttons; changing these calls changes the order of Items.
            this.toolbar1.Items.Add(newBtn);
            this.toolbar1.Items.Add(openBtn);
            this.toolbar1.Items.Add(saveBtn);
            this.toolbar1.Items.Add(separator);
            this.toolbar1.Items.Add(tButton);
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
