namespace Telerik.WebControls
{
	using System;
	using System.Xml;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.ComponentModel;
	using System.Text;
	using System.Collections;

    #region RadToolbarButton
    /// <summary>
	/// Represents the RadToolbar button.
	/// </summary>
    [ParseChildren(true)]
    public class RadToolbarButton :RadToolbarItem, IAttributeAccessor
	{
		#region Public properties
		/// <summary>
		/// The toolbar, who owns the button
		/// </summary>
		[Browsable(false), Bindable(false)]
		public RadToolbar ParentToolbar
		{
			get { return this._parent; }
		}
		#region Obsolete part
		/// <summary>
		/// Specifies a command name to be used for bubbling events. This is used in the CommandEventArgs parameter for the RaiseBubbleEvent.
		/// </summary>
		/// <value><see cref="System.String"/><br></br></value>
		[Obsolete("Obsolete. CommandName is used instead.", true)]
		[Category("Behavior"), Description("Specifies a command name to be used for bubbling events. This is used in the CommandEventArgs parameter for the RaiseBubbleEvent."), DefaultValue("")]
		public string BubbleCommandName 
		{
			get { return (string)this.controlProperties["BubbleCommandName"]; }
			set { this.controlProperties["BubbleCommandName"] = value; }
		}
		#endregion
		/// <summary>
		/// A character that represents the shortcutkey needed/> to activate a button or toggle control on the toolbar and also to show if the user needs to use SHIFT/CTRL/ALT/CTRL+SHIFT.
		/// </summary>
		[DefaultValue("")]
		public override string AccessKey 
		{
			get { return (string)this.controlProperties["AccessKey"]; }
			set { this.controlProperties["AccessKey"] = value; }
		}
		#region Obsolete part
		/// <summary>
		/// Specifies a command argument to be used for bubbling events. This is used in the CommandEventArgs parameter for the RaiseBubbleEvent.
		/// </summary>
		/// <value><see cref="System.String"/><br></br></value>
		[Obsolete("Obsolete. Please, use CommandArgument instead", true)]
		[Category("Behavior"), Description("Specifies a command argument to be used for bubbling events. This is used in the CommandEventArgs parameter for the RaiseBubbleEvent."), DefaultValue("")]
		public string BubbleCommandArgument 
		{
			get { return (string)this.controlProperties["BubbleCommandArgument"]; }
			set { this.controlProperties["BubbleCommandArgument"] = value; }
		}
		#endregion
		/// <summary>
		/// Specifies a command argument to be used for bubbling events. This is used in the CommandEventArgs parameter for the RaiseBubbleEvent.
		/// </summary>
		/// <value><see cref="System.String"/><br></br></value>
		[Category("Behavior"), Description("Specifies a command argument to be used for bubbling events. This is used in the CommandEventArgs parameter for the RaiseBubbleEvent."), DefaultValue("")]
		public string CommandArgument 
		{
			get { return (string)this.controlProperties["CommandArgument"]; }
			set { this.controlProperties["CommandArgument"] = value; }
		}
		/// <summary>
		/// Datasource Item assigned to the button
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public object DataItem
		{
			get { return this._dataItem; }
			set { this._dataItem = value; }
		}
		/// <summary>
		/// Specifies how the RadToolbarButton is rendered.
		/// </summary>
		[Category("Appearance"), Description("Specifies how the RadToolbarButton is rendered."),DefaultValue(ButtonDisplayType.ImageOnly)]
		public ButtonDisplayType DisplayType
		{
			get { return (ButtonDisplayType)this.controlProperties["DisplayType"];}
			set { this.controlProperties["DisplayType"] = value; }
		}
		/// <summary>
		/// Specifies the tooltip text that is displayed when the user hovers the mouse pointer over the button.
		/// </summary>
		[Category("Behavior"), Description("Specifies the tooltip text that is displayed when the user hovers the mouse pointer over the button."), DefaultValue("")]
		public override string ToolTip 
		{
			get { return (string)this.controlProperties["ToolTip"];}
			set { this.controlProperties["ToolTip"] = value;}
		}
		/// <summary>
		/// Specifies the command name of the button. Unique.
		/// </summary>
		[Category("Misc"), Description("Specifies the command name of the button. Unique."), DefaultValue("")]
		public string CommandName 
		{
			get 
			{
				return (string)this.controlProperties["CommandName"]; 
			}
			set 
			{ 
				// Command names are escaped where they go into browser script, and compared for
				// uniqueness; '#' and ',' are refused outright. A null value throws here too.
				if (value.IndexOf("#") != -1 || value.IndexOf(",") != -1)
				{
					throw new Exception("Invalid characters in CommandName property!");
				}
				controlProperties["CommandName"] = value;
			}

		}
		/// <summary>
		/// Specifies the text to be displayed on the button.
		/// </summary>
		[Category("Misc"), Description("Specifies the text to be displayed on the button."), DefaultValue("")]
		public string ButtonText 
		{
			get 
			{
				// An empty text falls back to the command name, so a button named "Save" with no
				// text shows "Save".
				return ((string)this.controlProperties["ButtonText"] != string.Empty) ? 
					(string)this.controlProperties["ButtonText"] : 
					(string)this.controlProperties["CommandName"]; 
			}
			set { this.controlProperties["ButtonText"] = value; }
		}
		/// <summary>
		/// Specifies the image to be displayed on the button.
		/// </summary>
		[Category("Misc"), Description("Specifies the image to be displayed on the button."), DefaultValue("")]
		public string ButtonImage 
		{
			get 
			{
				// With no image set, the name is built from the command name, e.g. "Save" gives
				// "Save.gif".
				return ((string)this.controlProperties["ButtonImage"] != string.Empty) ? 
					(string)this.controlProperties["ButtonImage"] : 
					(string)this.controlProperties["CommandName"] + ".gif"; 
			}
			set { this.controlProperties["ButtonImage"] = value; }
		}
		/// <summary>
		/// Specifies whether the control is visible.
		/// </summary>
		public override bool Visible
		{
			get {return base.Visible;}
			set 
			{
				base.Visible = value;
				// Also kept in the property table so it goes out with the XML.
				controlProperties["Visible"] = value;
			}
		}

		/// <summary>
		/// Specifies the button element to be hidden.
		/// </summary>
		public bool Hidden
		{
			get { return (bool)this.controlProperties["Hidden"]; }
			set { this.controlProperties["Hidden"] = value; }
		}
		/// <summary>
		/// Specifies whether the button element is enabled.
		/// </summary>
		public override bool Enabled 
		{
			get { return (bool)this.controlProperties["Enabled"];}
			set { this.controlProperties["Enabled"] = value;}
		}

		/// <summary>
		/// Specifies whether the button causes validation.
		/// </summary>
		[DefaultValue(true)]
		public bool CausesValidation 
		{
			get 
			{ 
				// A value deserialized or set through attributes may arrive as a string, hence the
				// parse of its text form.
				if (this.controlProperties["CausesValidation"] == null)
					return true; 
				return bool.Parse(this.controlProperties["CausesValidation"].ToString());
			}
			set { this.controlProperties["CausesValidation"] = value;}
		}


		/// <summary>
		/// Specifies the width of the button.
		/// </summary>
		[Category("Layout"), Description("Specifies the width of the button."),  DefaultValue(typeof(Unit), "")]
		public override System.Web.UI.WebControls.Unit Width
		{
			get{return (Unit)this.controlProperties["Width"];}
			set{this.controlProperties["Width"] = value;}
		}
		/// <summary>
		/// Specifies the height of the button.
		/// </summary>
		[Category("Layout"), Description("Specifies the height of the button."), DefaultValue(typeof(Unit), "")]
		public override System.Web.UI.WebControls.Unit Height
		{
			get{return (Unit)this.controlProperties["Height"];}
			set{this.controlProperties["Height"] = value;}
		}
		#endregion
		public RadToolbarButton()
		{
			// Every key gets a typed default here; DeserializeFromXml converts incoming attributes
			// by the type of these defaults, and the getters cast without null checks.
			this.controlProperties = new Hashtable();
			this.controlProperties["AutoPostBack"] = false;
			this.controlProperties["DisplayType"] = ButtonDisplayType.ImageOnly;
			this.controlProperties["ToolTip"] = "";
			this.controlProperties["CommandName"] = "";
			this.controlProperties["ButtonText"] = "";
			this.controlProperties["AccessKey"] = "";
			this.controlProperties["ButtonImage"] = "";
			this.controlProperties["Visible"] = true;
			this.controlProperties["Hidden"] = false;
			this.controlProperties["Enabled"] = true;
			this.controlProperties["Width"] = Unit.Empty;
			this.controlProperties["Height"] = Unit.Empty;
			this.controlProperties["CommandArgument"] = "";
			this.controlProperties["BubbleCommandArgument"] = "";
			this.controlProperties["BubbleCommandName"] = "";
			this.controlProperties["CausesValidation"] = true;
		}
		#region Methods and events not to be invoked by the caller
		/// <summary>
		/// Nullifed method. This method is inherited by <see cref="System.Web.UI.WebControls.WebControl"/> Class. Adding new child items to this 
		/// control is not allowed so the method is not supported and invoking it is useless.
		/// </summary>
		/// <param name="o">irrelevent in this context</param>
		protected override void AddParsedSubObject(object o)
		{}

		protected override void CreateChildControls()
		{
			// Rendering depends on the toolbar's skin, sizes and image folder, and the script
			// needs a command name, so both are required before child controls exist.
			if (this.ParentToolbar == null)
			{
				throw new Exception("RadToolbarButton must reside inside a RadToolBar");
			}
			if (this.CommandName == string.Empty)
			{
				throw new Exception("Property CommandName must have a value.");
			}
			this.SetAttributes(this);
			this.CreateSubItems(this);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.WriteBeginTag("div");
			this.Attributes.Render(writer);
			writer.Write('>');
			this.RenderContents(writer);
			writer.WriteEndTag("div");
			// The initializer script follows the div so the element exists when the script runs.
			writer.Write(this.GenerateScriptInitiliazer());
		}
		#endregion
		// <xxx> is the button 
		private void SetAttributes(WebControl button_div)
		{
			if (this.Height != Unit.Empty)
			{
				button_div.Style.Add("height", this.Height.ToString());
			}
			else
			{
				// Sizes not set on the button come from the toolbar's defaults.
				button_div.Style.Add("height", this._parent.ButtonHeight.ToString());
			}
			if (this.Width != Unit.Empty)
			{
				button_div.Style.Add("width", this.Width.ToString());
			}
			else
			{
				button_div.Style.Add("width", this._parent.ButtonWidth.ToString());
			}
			button_div.Style.Add("text-align", "center");
			button_div.Style.Add("overflow", "hidden");
			if (this.ToolTip != string.Empty)
			{
				button_div.Attributes.Add("title", this.ToolTip);
			}
			if (!this.Enabled)
			{
				// Set on this control; here it is the same object as button_div, since the caller
				// passes itself.
				this.Attributes.Add("disabled", "disabled");
			}
			else
			{
				this.Attributes.Remove("disabled");
			}
			//now we add an id to the <xxx> 'this.ClientID'
			button_div.Attributes.Add("id", this.ClientID);
			// Toggle and plain buttons use different skin class families, and text layouts a
			// separate class within each.
			if (this.IsToggle())
			{
				if (this.DisplayType == ButtonDisplayType.TextImage || this.DisplayType == ButtonDisplayType.TextOnly)
				{
					button_div.Attributes.Add("class", this._parent.RuntimeSkin + "_radtbutton_text_normal");
				}
				else
				{
					button_div.Attributes.Add("class", this._parent.RuntimeSkin + "_radtbutton_normal");
				}
			}
			else
			{
				if (this.DisplayType == ButtonDisplayType.TextImage || this.DisplayType == ButtonDisplayType.TextOnly)
				{
					button_div.Attributes.Add("class", this._parent.RuntimeSkin + "_radbutton_text_normal");
				}
				else
				{
					button_div.Attributes.Add("class", this._parent.RuntimeSkin + "_radbutton_normal");
				}
			}
		}

		private void CreateSubItems(WebControl button_div)
		{
			switch (this.DisplayType)
			{
				case ButtonDisplayType.ImageOnly:
					HtmlImage hi = new HtmlImage();
					button_div.Controls.Add(hi);
					hi.Attributes.Add("id", "img_" + this.ClientID);
					hi.Attributes.Add("alt", this.ToolTip);
					this.SetImage(hi);
					break;
				case ButtonDisplayType.TextImage:
					HtmlImage hi2 = new HtmlImage();
					button_div.Controls.Add(hi2);
					// Overrides the width already set by SetAttributes: a text-and-image button
					// without its own width fills its cell.
					if (this.Width != Unit.Empty)
					{
						button_div.Style.Add("width", this.Width.ToString());
					}
					else
					{
						button_div.Style.Add("width", "100%");
					}
					button_div.Style.Add("float", "left");
					hi2.Attributes.Add("id", "img_" + this.ClientID);
					hi2.Attributes.Add("alt", this.ToolTip);
					this.SetImage(hi2);
					hi2.Style.Add("display", "inline-block");
					hi2.Style.Add("vertical-align", "middle");
					HtmlGenericControl s = new HtmlGenericControl("span");
					button_div.Controls.Add(s);
					s.InnerHtml = this.ButtonText;
					s.Style.Add("white-space", "nowrap");
					s.Style.Add("padding", "2px");
					break;
				case ButtonDisplayType.TextOnly:
					HtmlGenericControl s1 = new HtmlGenericControl("span");
					button_div.Controls.Add(s1);
					if (this.Width != Unit.Empty)
					{
						button_div.Style.Add("width", this.Width.ToString());
					}
					else
					{
						// A text-only button without its own width sizes to its text.
						button_div.Style.Add("width", "auto");
					}
					s1.Style.Add("white-space", "nowrap");
					s1.Style.Add("padding", "2px");
					s1.InnerHtml = this.ButtonText;
					break;
			}
		}

		private void SetImage(HtmlImage button_image)
		{
			if (this._parent.ImagesDir != string.Empty)
			{
				// An explicit image folder wins over the skin's image folder.
				button_image.Src = this.ParentToolbar.ImagesDir + ((this.ButtonImage == "") ? this.CommandName + ".gif" : this.ButtonImage);
			}
			else
			{
				button_image.Src = this.ParentToolbar.SkinImages + ((this.ButtonImage == "") ? this.CommandName + ".gif" : this.ButtonImage);
			}
		}

		protected internal virtual bool IsToggle()
		{
			return false;
		}

		protected virtual void ToggleButtonInitializer(StringBuilder sb)
		{}

		internal void InitScriptInitiliazer(StringBuilder sb)
		{
			// Declares a global browser object named by the client ID; the members after it must
			// be set before Start runs.
			sb.AppendFormat("window.{0} = new RadToolbarButton('{0}','{1}');", this.ClientID, this.ParentToolbar.ClientID);
			sb.AppendFormat("{0}.IsToggle = {1};", this.ClientID, this.IsToggle().ToString().ToLower());
			sb.AppendFormat("{0}.CommandName = '{1}';", this.ClientID, this.ParentToolbar.QuoteJScriptString(this.CommandName));
			sb.AppendFormat("{0}.Enabled = {1};", this.ClientID, this.Enabled.ToString().ToLower());
			sb.AppendFormat("{0}.Hidden = {1};", this.ClientID, this.Hidden.ToString().ToLower());
			sb.AppendFormat("{0}.DisplayType = '{1}';", this.ClientID, this.DisplayType);
			sb.AppendFormat("{0}.Skin = '{1}';", this.ClientID, this._parent.RuntimeSkin);
			sb.AppendFormat("{0}.CausesValidation = {1};", this.ClientID, this.CausesValidation.ToString().ToLower());
			if (this.AccessKey != string.Empty)
				sb.AppendFormat("{0}.AccessKey = '{1}';", this.ClientID, this.AccessKey.Substring(0, 1));
			
			// Toggle buttons add their extra state here, before Start.
			this.ToggleButtonInitializer(sb);
			sb.AppendFormat("{0}.Start();", this.ClientID);
		}

		protected virtual string GenerateScriptInitiliazer()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("<script type=\"text/javascript\">");
			this.InitScriptInitiliazer(sb);
			sb.Append("</script>");
			return sb.ToString();
		}

		/// <summary>
		/// The state array is indexed by SerializationFlags and must reach the Hidden entry; the
		/// Enabled and Hidden entries are each "1" for true.
		/// </summary>
		internal override bool ProcessPostData(string[] state)
		{
			bool hasDelta = false;
			#region Update Enabled, Hidden property
			if (this.Enabled != (state[(int)SerializationFlags.Enabled] == "1"))
			{
				this.Enabled = state[(int)SerializationFlags.Enabled]=="1";
				hasDelta = true;
			}
			if (this.Hidden != (state[(int)SerializationFlags.Hidden] == "1"))
			{
				this.Hidden = state[(int)SerializationFlags.Hidden]=="1";
				hasDelta = true;
			}
			#endregion
			return hasDelta;
		}
		internal override void BeforeAddToCollection(RadToolbarItemCollection collection)
		{
			// Toggle buttons are counted too, so command names stay unique across both button
			// kinds.
			foreach (RadToolbarButton b in collection.Buttons)
			{
				if (b.CommandName == this.CommandName)
				{
					throw new Exception("No two buttons may have the same CommandName property");
				}
			}
		}

		#region Serialization
		internal override XmlElement SerializeToXML(XmlDocument xmlDoc)
		{
			XmlElement button = xmlDoc.CreateElement("Button");
			IDictionaryEnumerator en = this.controlProperties.GetEnumerator();
			while(en.MoveNext())
			{
				// Empty values are left out; on load the constructor defaults fill them back.
				if (Convert.ToString(en.Value) != string.Empty)
					button.SetAttribute(Convert.ToString(en.Key), Convert.ToString(en.Value));
			}
			return button;
		}

		internal override void DeserializeFromXml(XmlElement xmlEl)
		{
			foreach (XmlAttribute xmlAtt in xmlEl.Attributes)
			{
				object v = this.controlProperties[xmlAtt.Name];
				// Known keys keep the type of their default; e.g. "Enabled"="False" becomes the
				// bool false.
				if (v is string)
					this.controlProperties[xmlAtt.Name] = xmlAtt.Value;
				else if (v is int)
					this.controlProperties[xmlAtt.Name] = Convert.ToInt32(xmlAtt.Value);
				else if (v is Enum)
					this.controlProperties[xmlAtt.Name] = Enum.Parse(v.GetType(), xmlAtt.Value, true);
				else if (v is bool)
					this.controlProperties[xmlAtt.Name] = Convert.ToBoolean(xmlAtt.Value);
				else if (v is Unit)
					this.controlProperties[xmlAtt.Name] = Unit.Parse(xmlAtt.Value);
				else if (v == null)
				{
					// Unknown keys are stored as strings and also rendered as HTML attributes. Add
					// throws on a key already present.
					this.controlProperties.Add(xmlAtt.Name, xmlAtt.Value);
					this.Attributes.Add(xmlAtt.Name, xmlAtt.Value);
				}
			}
			// The Visible getter reads the control's own flag, so it follows the loaded value.
			base.Visible = (bool)this.controlProperties["Visible"];
		}
		#endregion

		#region Implementation of abstract RadToolbarItem items
		[Browsable(false), Bindable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override RadToolbarItemType ItemType
		{
			get { return RadToolbarItemType.Button; }
		}

		internal override void AddToControls(HtmlTableCell cell, RadToolbar instance)
		{
			// The parent must be set here before CreateChildControls runs, or it throws.
			this._parent = instance;
			if (instance.Orientation == RadToolbarOrientation.Horizontal)
			{
				cell.Attributes.Add("class", this._parent.RuntimeSkin + "_radtoolbar_horizontal");
			}
			else
			{
				cell.Attributes.Add("class", this._parent.RuntimeSkin + "_radtoolbar_vertical");
			}
			cell.Controls.Add(this);
		}
		#endregion

		#region Private members

		/// <summary>
		/// RadToolbar Button
		/// Enumeration of display types availbale for toolbar Buttons
		/// The display type can be set per button</summary>
		public enum ButtonDisplayType
		{
			/// <summary>
			/// Display only the text of the button
			/// </summary>
			TextOnly,
			/// <summary>
			/// Display only the image of the button.
			/// </summary>
			ImageOnly,
			/// <summary>
			/// Display both the image and text of the button.
			/// </summary>
			TextImage
		}
		// the reference to the parent Toolbar instance
		private RadToolbar _parent;
		// contol properties stored in persisted format
		internal Hashtable controlProperties;
		#endregion

		#region IAttributeAccessor methods

		string IAttributeAccessor.GetAttribute(string name) 
		{
			return Convert.ToString(this.controlProperties[name]);
		}
		void IAttributeAccessor.SetAttribute(string name, string value) 
		{
			// Add throws if the key already exists, so known properties such as CommandName cannot
			// be set this way.
			this.controlProperties.Add(name, value);
			this.Attributes.Add(name, value);
		}
		#endregion

		private object _dataItem;
	}
	#endregion
}
