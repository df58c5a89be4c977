/*
 * Copies the date picked in the calendar into the send-date text box of a greeting form; the
 * toolbar and the other inputs have no server logic here. Load is wired in the constructor, and
 * InitializeComponent runs ahead of base.OnInit.
 */
using System;
using Telerik.QuickStart;

namespace Telerik.ToolbarExamplesVB.Toolbar.Examples.Functionality.Templates
{
    public class DefaultVB : XhtmlPage
    {
        protected Telerik.WebControls.RadToolbar RadToolbar1;
        protected System.Web.UI.HtmlControls.HtmlInputText greetingText;
        protected System.Web.UI.HtmlControls.HtmlInputText sendDate;
        protected System.Web.UI.HtmlControls.HtmlInputText recipientName;
        protected System.Web.UI.HtmlControls.HtmlInputText recipientEmail;
        protected System.Web.UI.HtmlControls.HtmlInputText senderName;
        protected System.Web.UI.HtmlControls.HtmlInputText senderEmail;
        protected System.Web.UI.HtmlControls.HtmlTextArea greeting;
        protected System.Web.UI.WebControls.Calendar Calendar1;

        public DefaultVB()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void Page_Load(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The sender must be a Calendar. DateTime.ToString() uses the current culture's general
        /// format, time included, so a picked date normally shows a midnight time, and its text
        /// varies with the server culture.
        /// </summary>
        protected void on_cal_sel_changed(object sender, System.EventArgs e)
        {
            sendDate.Value = ((System.Web.UI.WebControls.Calendar)sender).SelectedDate.ToString();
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
