/*
 * Hosts a user-supplied template inside a toolbar cell. When child controls are created, the
 * ButtonTemplate is instantiated into a new RadToolbarTemplateButtonContainer, which becomes the
 * only child. With no template, the button has no children. FindControl first forces that creation
 * and then searches the whole subtree by ID, so controls inside the template can be reached
 * through the button. AddToControls attaches the button to a table cell styled from the toolbar's
 * skin and orientation. The template itself is not serialized; only an empty TemplateButton
 * element is written.
 */
using System.ComponentModel;
using System.Xml;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Telerik.WebControls
{
    /// <summary>
    /// Represents a template button used in the Toolbar
    /// </summary>
    public class RadToolbarTemplateButton : RadToolbarItem, INamingContainer
    {
        ITemplate _buttonTemplate;
        private RadToolbar _parent;

        /// <summary>
        /// Contains definition of the ITemplateButton custom template.
        /// </summary>
        [DefaultValue((string)null), TemplateContainer(typeof(RadToolbarTemplateButtonContainer)), PersistenceMode(PersistenceMode.InnerProperty)]
        public ITemplate ButtonTemplate
        {
            get
            {
                return _buttonTemplate;
            }
            set
            {
                _buttonTemplate = value;
            }
        }

        protected override void CreateChildControls()
        {
            if (ButtonTemplate != null)
            {
                RadToolbarTemplateButtonContainer container = new RadToolbarTemplateButtonContainer();
                ButtonTemplate.InstantiateIn(container);
                this.Controls.Add(container);
            }
        }

        /// <summary>
        /// Depth-first search in child order that returns the first control whose ID equals id, or
        /// null if none matches. A matching control is returned without searching beneath it.
        /// Otherwise, a control with children is searched recursively before its later siblings are
        /// checked.
        /// </summary>
        private Control FindControlEx(string id, ControlCollection controls)
        {
            int i;

            Control item = null;

            for (i = 0; i < controls.Count; i++)
            {
                if (controls[i].ID == id)
                {
                    item = controls[i];
                    break;
                }

                else if (controls[i].Controls.Count > 0)
                {
                    item = FindControlEx(id, controls[i].Controls);

                    if (item != null)
                    {
                        break;
                    }
                }
            }
            return item;
        }

        public override Control FindControl(string id)
        {
            // Instantiates the template if needed, so a lookup made before rendering still sees
            // the template's controls.
            EnsureChildControls();
            return FindControlEx(id, Controls);
        }

        public RadToolbarTemplateButton()
            : base()
        {

        }

        public override RadToolbarItemType ItemType
        {
            get { return RadToolbarItemType.TemplateButton; }
        }


        internal override void DeserializeFromXml(XmlElement xmlEl)
        {
            // no serialized properties
        }

        internal override System.Xml.XmlElement SerializeToXML(System.Xml.XmlDocument xmlDoc)
        {
            return xmlDoc.CreateElement("TemplateButton");
        }

        internal override void BeforeAddToCollection(RadToolbarItemCollection collection)
        {
        }

        /// <summary>
        /// Example: skin "Default" in a vertical toolbar gives the cell the class
        /// "Default_radtoolbar_vertical".
        /// </summary>
        internal override void AddToControls(HtmlTableCell cell, RadToolbar instance)
        {
            _parent = instance;

            if (instance.Orientation == RadToolbarOrientation.Horizontal)
            {
                cell.Attributes.Add("class", _parent.RuntimeSkin + "_radtoolbar_horizontal");
            }
            else
            {
                cell.Attributes.Add("class", _parent.RuntimeSkin + "_radtoolbar_vertical");
            }
            cell.Controls.Add(this);

        }

        /// <summary>
        /// Post data never changes this item, so false is returned.
        /// </summary>
        internal override bool ProcessPostData(string[] state)
        {
            return false;
        }
    }

    /// <summary>
    /// Represents a button container for use within the TemplateButton.ButtonTemplate.
    /// </summary>
    [ToolboxItem(false)]
    public class RadToolbarTemplateButtonContainer : WebControl, INamingContainer
    {
    }
}
