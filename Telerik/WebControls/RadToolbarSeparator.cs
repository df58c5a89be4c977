/*
 * Renders a toolbar separator as a div whose CSS class combines the parent toolbar's skin with an
 * orientation suffix. The toolbar calls AddToControls, which records the toolbar, styles the
 * hosting table cell and adds the separator to it. CreateChildControls later reads that recorded
 * toolbar, so it must run after AddToControls. A separator carries no properties: it serializes to
 * an empty Separator element and ignores post data.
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
	/// Represents a separator item used in the Toolbar.
	/// </summary>
	public class RadToolbarSeparator : RadToolbarItem
	{
		private RadToolbar _parent;

		internal RadToolbar ParentToolbar
		{
			get
			{
				return _parent;
			}

			set
			{
				_parent = value;
			}
		}

		/// <summary>
		/// Needs _parent to have been set by AddToControls. Example: skin "Default" with horizontal
		/// orientation gives the class "Default_radseparator_h".
		/// </summary>
		protected override void CreateChildControls()
		{
			this.Attributes.Add("id", this.ClientID);
			
			if(_parent.Orientation == RadToolbarOrientation.Horizontal)
			{
				this.Attributes.Add("class", _parent.RuntimeSkin + "_radseparator_h");
			}
			else
			{
				this.Attributes.Add("class", _parent.RuntimeSkin + "_radseparator_v");
			}
		}

		public override void RenderBeginTag(HtmlTextWriter writer)
		{
			AddAttributesToRender(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);			
		}

		/// <summary>
		/// Writes the div directly, emitting the id and class attributes added in
		/// CreateChildControls, then any contents.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			writer.WriteBeginTag("div");

			this.Attributes.Render(writer);

			writer.Write(HtmlTextWriter.TagRightChar);

			RenderContents(writer);
			writer.WriteEndTag("div");
		}

		internal override void BeforeAddToCollection(RadToolbarItemCollection collection)
		{
		}

		internal override void DeserializeFromXml(XmlElement xmlEl)
		{
			// no property
		}

		internal override void AddToControls(HtmlTableCell cell, RadToolbar instance)
		{

			ParentToolbar = instance;

			if(instance.Orientation == RadToolbarOrientation.Horizontal)
			{
				cell.Attributes.Add("class", _parent.RuntimeSkin + "_radtoolbar_horizontal");
			}
			else
			{
				cell.Attributes.Add("class", _parent.RuntimeSkin + "_radtoolbar_vertical");
			}

			cell.Style.Add("text-align", "center");
			cell.Controls.Add(this);

		}

		[
		BindableAttribute(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public override RadToolbarItemType ItemType
		{
			get { return RadToolbarItemType.Separator; }
		}

		internal override System.Xml.XmlElement SerializeToXML(System.Xml.XmlDocument xmlDoc)
		{
			return xmlDoc.CreateElement("Separator");
		}

		/// <summary>
		/// Returning false reports that post data changed nothing on this item.
		/// </summary>
		internal override bool ProcessPostData(string[] state)
		{
			return false;
		}
	}
}
