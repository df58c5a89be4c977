/*
 * Lets the page change the toolbar's skin on the server: Checked takes the radio button that
 * raised the event and copies its text into the toolbar's Skin property. Load is wired in the
 * constructor.
 */
using System;
using Telerik.QuickStart;

namespace Telerik.ToolbarExamplesVB.Toolbar.Examples.Functionality.Skinning
{
    public class DefaultVB : XhtmlPage
    {
        protected Telerik.WebControls.RadToolbar RadToolbar1;
        protected System.Web.UI.WebControls.RadioButton macOS;
        protected System.Web.UI.WebControls.RadioButton Office12;
        protected System.Web.UI.WebControls.RadioButton Office2003;
        protected System.Web.UI.WebControls.RadioButton Office2000;
        protected System.Web.UI.WebControls.RadioButton VSNET;
        protected System.Web.UI.WebControls.RadioButton monochrome;
        protected System.Web.UI.WebControls.RadioButton ExplorerXP;
        protected System.Web.UI.WebControls.RadioButton winAmpModern;
        protected System.Web.UI.WebControls.RadioButton Glassy;
        protected System.Web.UI.WebControls.RadioButton Green;

        public DefaultVB()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void Page_Load(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit, so anything it wires is in place before the
        /// Init event is raised.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// The sender must be a RadioButton or the cast throws. The label text is used unchanged as
        /// the skin name, so relabelling a button changes which skin it selects.
        /// </summary>
        protected void Checked(object sender, System.EventArgs e)
        {
            System.Web.UI.WebControls.RadioButton rb = (System.Web.UI.WebControls.RadioButton)sender;
            this.RadToolbar1.Skin = rb.Text;
        }
    }
}
