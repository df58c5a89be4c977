/*
 * Reports toolbar clicks in a label. The toolbar1 property keeps the OnClick handler on whichever
 * toolbar is assigned, and toolbar1_OnClick writes the button's command name plus whether it was
 * clicked or, for a toggle button, toggled on or off.
 */
using System;
using Telerik.QuickStart;

namespace Telerik.ToolbarExamplesVB.Toolbar.Examples.Programming.ServerEvents
{
    public class DefaultVB : XhtmlPage
    {
        private Telerik.WebControls.RadToolbar _toolbar1;
        protected System.Web.UI.WebControls.Label label1;

        protected virtual Telerik.WebControls.RadToolbar toolbar1
        {
            get
            {
                return this._toolbar1;
            }
            // Synchronized makes the setter lock on the page instance. The old toolbar is detached
            // before the new one is attached, so reassigning doesn't leave the handler on the old
            // toolbar, and assigning null only removes it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                if (this._toolbar1 != null)
                {
                    this._toolbar1.OnClick -= new Telerik.WebControls.RadToolbar.OnClickDelegate(this.toolbar1_OnClick);
                }
                this._toolbar1 = value;
                if (this._toolbar1 != null)
                {
                    this._toolbar1.OnClick += new Telerik.WebControls.RadToolbar.OnClickDelegate(this.toolbar1_OnClick);
                }
            }
        }

        public DefaultVB()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }

        private void Page_Load(System.Object sender, System.EventArgs e)
        {
        }

        protected override void OnInit(System.EventArgs e)
        {
            this.InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Example: a plain button with command save gives "save Clicked."; the toggle button with
        /// command toggle gives "toggle Toggled ON." when its Toggled is true, otherwise "toggle
        /// Toggled OFF."
        /// </summary>
        private void toolbar1_OnClick(object sender, Telerik.WebControls.RadToolbarClickEventArgs e)
        {
            string feedback = e.Button.CommandName;

            if (e.Button is Telerik.WebControls.RadToolbarToggleButton)
            {
                if (((Telerik.WebControls.RadToolbarToggleButton)e.Button).Toggled)
                {
                    feedback += " Toggled ON.";
                }
                else
                {
                    feedback += " Toggled OFF.";
                }
            }
            else
            {
                feedback += " Clicked.";
            }

            label1.Text = feedback;
        }
    }
}
