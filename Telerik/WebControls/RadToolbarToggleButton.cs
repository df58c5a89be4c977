/*
 * Extends the toolbar button with a toggled flag and an optional button group, both kept in the
 * inherited controlProperties dictionary. The state travels three ways: as client script emitted
 * by ToggleButtonInitializer, as post data read back in ProcessPostData, and as attributes of a
 * ToggleButton XML element.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Xml;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Telerik.WebControls
{
    /// <summary>
    /// Represents a toogle button used in the Toolbar.
    /// </summary>   
    public class RadToolbarToggleButton : RadToolbarButton
    {
        /// <summary>
        /// Specifies wether the button is in a toggled state.
        /// </summary>
        [Category("Misc"), Description("Specifies wether the button is in a toggled state."), DefaultValue(false)]
        public bool Toggled
        {
            get
            {
                return (bool)controlProperties["Toggled"];
            }

            set
            {
                controlProperties["Toggled"] = value;
            }
        }

        /// <summary>
        /// Sets or gets the button group associated with the toggle button.
        /// </summary>
        [Description("Sets or gets the button group associated with the toggle button."), DefaultValue(""), Category("Misc")]
        public string ButtonGroup
        {
            get
            {
                return (string)controlProperties["ButtonGroup"];
            }

            set
            {
                controlProperties["ButtonGroup"] = value;
            }
        }


        public RadToolbarToggleButton()
            : base()
        {
            // Seeding both keys lets the getters cast their values without finding a missing
            // entry.
            controlProperties["Toggled"] = false;
            controlProperties["ButtonGroup"] = String.Empty;
        }

        protected internal override bool IsToggle()
        {
            return true;
        }

        protected override void ToggleButtonInitializer(StringBuilder sb)
        {
            // bool.ToString gives "True" or "False", which is lowered to a JavaScript literal. For
            // example, ClientID "tb1" when toggled yields "tb1.Toggled = true;". The group line is
            // emitted only when ButtonGroup is non-empty.
            sb.AppendFormat("{0}.Toggled = {1};", this.ClientID, Toggled.ToString().ToLower());
            if (ButtonGroup != string.Empty)
            {
                // ButtonGroup is escaped, as it is placed inside single quotes.
                sb.AppendFormat("{0}.ButtonGroup = '{1}';", this.ClientID, this.ParentToolbar.QuoteJScriptString(ButtonGroup));
            }
        }

        internal override bool ProcessPostData(string[] state)
        {
            bool ret = base.ProcessPostData(state);
            // The state array is indexed by SerializationFlags, so Toggled is read from index 3. A
            // value of "1" means toggled and any other value means not toggled. The result is true
            // if either the base button or the toggled flag changed.
            if (this.Toggled != (state[(int)SerializationFlags.Toggled] == "1"))
            {
                Toggled = state[(int)SerializationFlags.Toggled] == "1";
                ret = true;
            }

            return ret;
        }


        internal override System.Xml.XmlElement SerializeToXML(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlElement toggle = xmlDoc.CreateElement("ToggleButton");
            System.Collections.IDictionaryEnumerator ienum = controlProperties.GetEnumerator();
            while (ienum.MoveNext())
            {
                // Entries whose string form is empty are left out, so an empty ButtonGroup writes
                // no attribute. Toggled is written as "True" or "False".
                if (Convert.ToString(ienum.Value) != string.Empty)
                {
                    toggle.SetAttribute(Convert.ToString(ienum.Key), Convert.ToString(ienum.Value));
                }
            }

            return toggle;
        }

        [
        BindableAttribute(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public override RadToolbarItemType ItemType
        {
            get { return RadToolbarItemType.ToggleButton; }
        }

    }
}
