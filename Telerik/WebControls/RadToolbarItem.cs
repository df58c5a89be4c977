/*
 * Abstract base for toolbar entries. Each subtype reports its kind through ItemType, which the
 * item collection uses to build its filtered views. The toolbar and collection drive items through
 * the internal members for XML persistence, postback state, checks before adding, and placement
 * into a table cell.
 */
namespace Telerik.WebControls
{
	using System.Xml;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.ComponentModel;

	[ToolboxItem(false)]
	public abstract class RadToolbarItem : System.Web.UI.WebControls.WebControl
	{
		[Browsable(false), Bindable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract RadToolbarItemType ItemType {get;}

		internal abstract XmlElement SerializeToXML(XmlDocument xmlDoc);
		internal abstract void DeserializeFromXml(XmlElement xmlEl);
		/// <summary>
		/// Returns true when the posted state changed the item; the button subtype compares its
		/// Enabled and Hidden flags against "1" entries.
		/// </summary>
		internal abstract bool ProcessPostData(string[] state);
		/// <summary>
		/// Runs before the collection stores the item, so a throw here cancels the add; the button
		/// subtype rejects a duplicate CommandName.
		/// </summary>
		internal abstract void BeforeAddToCollection(RadToolbarItemCollection collection);
		/// <summary>
		/// The button subtype records its parent toolbar here, so its parent-dependent rendering
		/// works only after this call.
		/// </summary>
		internal abstract void AddToControls(HtmlTableCell cell, RadToolbar instance);

		#region Unaccessable inherited properties
		/// <summary>
		/// These styling overrides are hidden from designers and return fixed empty values, so
		/// getters ignore anything the inherited setters store.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Bindable(false)]
		public override Color BorderColor 
		{
			get{ return Color.Empty;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Bindable(false)]
		public override BorderStyle BorderStyle 
		{
			get{ return BorderStyle.NotSet;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Bindable(false)]
		public override Unit BorderWidth 
		{
			get{ return Unit.Empty;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Bindable(false)]
		public override string CssClass 
		{
			get{ return "";}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Bindable(false)]
		public override System.Web.UI.WebControls.FontInfo Font 
		{
			get{ return base.Font; }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Bindable(false)]
		public override Color BackColor 
		{
			get{ return Color.Empty;}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Bindable(false)]
		public override Color ForeColor 
		{
			get{ return Color.Empty;}
		}
		#endregion
	}
}
