namespace Telerik.WebControls
{
	#region Using Directives

	using System;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Text;
	using System.Data;
	using System.Xml;
	using System.Web;
	using System.Web.UI;
	using System.ComponentModel;
	using System.Web.UI.WebControls;	
	using System.Web.UI.HtmlControls;
	using System.Collections;
	using System.Collections.Specialized;

	#endregion

	#region RadToolbar Definition
	[
	ParseChildren(true),
	PersistChildren(false),
	DefaultProperty("Items"),	
	DefaultEvent("OnClick"),
	Designer(typeof(Telerik.WebControls.Design.RadToolbarDesigner)),
	ToolboxData("<{0}:RadToolbar runat=\"server\"></{0}:RadToolbar>"),
	ToolboxBitmap(typeof(RadToolbar), "Telerik.WebControls.RadToolbar.bmp")
	]
	#endregion
	public class RadToolbar : Telerik.RadToolbarUtils.RadSkinnableControl, IPostBackEventHandler, INamingContainer, IPostBackDataHandler
	{
		#region Private Members
		enum ArrayType {ButtonID,ButtonCommand,SeparatorID} //The actual array types to render.
		private RadToolbarItemCollection _toolbarItems;
		private object _dataSource;
		#endregion

		#region Properties
		[
		Category("Functionality"),	
		DefaultValue(true),
		Description("Triggers both client and server side validation before posting back and firing user event-handlers")
		]		
		public bool CausesValidation
		{
			get
			{
				// Stored as a string, so the value is converted back with Convert.ToBoolean rather
				// than cast.
				if (ViewState["CausesValidation"] == null) return true;
				else return Convert.ToBoolean(ViewState["CausesValidation"]);
			}
			set
			{
				ViewState["CausesValidation"] = value.ToString();
			}
		}

		/// <summary>
		/// This is NOT RadMenu related - points to toolbar button images,
		/// normally leave this to default unless advanced cases.
		/// </summary>
		[
		DefaultValue(""),
		Category("Setup"),
		Description("Specifies an override location for the toolbar button images.")
		]		
		public string ImagesDir
		{
			get
			{
				if (ViewState["ImagesDir"] == null) return string.Empty;
				else return Telerik.RadToolbarUtils.RadControl.EndWithSlash((string) ViewState["ImagesDir"]);
			}
			set
			{
				ViewState["ImagesDir"] = value;
			}
		}


		[
		DefaultValue(false),
		Category("Appearance"),
		Description("Specifies wether to use a fading mouseover effect for the buttons (IE Only).")
		]	
		public bool UseFadeEffect
		{
			get
			{
				if (ViewState["UseFadeEffect"] == null) return false;
				else return (bool)ViewState["UseFadeEffect"];
			}
			set
			{
				ViewState["UseFadeEffect"] = value;
			}
		}

		[
		DefaultValue(true),
		Category("Appearance"),
		Description("Specifies wether to display skin specific ends for the toolbar.")
		]		
		public bool DisplayEnds
		{
			get
			{
				if (ViewState["DisplayEnds"] == null) return true;
				else return (bool)ViewState["DisplayEnds"];
			}
			set
			{
				ViewState["DisplayEnds"] = value;
			}
		}
		
		[
		DefaultValue("~/RadControls/Toolbar/Skins/"),
		Category("Appearance"),
		Bindable(true),
		Description("The path to the skin folder.")
		]
		public override string SkinsPath
		{
				get
				{
					return base.SkinsPath;
				}
				set
				{
					base.SkinsPath = value;
				}
		}
		
		/// <summary>
		/// Specifies the location of the XML .content file used to build up the RadToolbar
		/// </summary>
		[
		Category("Setup"),
		DefaultValue(""),
		Description("The location (path + filename) of the XML content file used to populate the menu."),
		Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))
		]		
		public string ContentFile 
		{
			get
			{
				if (ViewState["ContentFile"] == null) return string.Empty;
				else return (string) ViewState["ContentFile"];
			}
			set
			{ 
				ViewState["ContentFile"] = value;
			}
		}

		[
		Category("Behavior"),
		DefaultValue(ShortcutKeyButton.Alt),
		Description("Specifies which key to use for shortcut combinations.")
		]
		public virtual ShortcutKeyButton ShortcutKey
		{
			get
			{
				if (ViewState["ShortcutKeyButton"] == null) return ShortcutKeyButton.Alt;
				else return (ShortcutKeyButton) ViewState["ShortcutKeyButton"];
			}
			set
			{
				ViewState["ShortcutKeyButton"] = value;
			}
		}
		
		/// <summary>
		/// Specifies from which column to get the ButtonText
		/// used by DataBinding to determine wich column displays
		/// as button text
		/// </summary>
		[
		Category("Data"),
		Bindable(false),
		DefaultValue("")
		]
		public virtual string ButtonTextField
		{
			get
			{
				if (ViewState["ButtonTextField"] == null) return string.Empty;
				else return (string) ViewState["ButtonTextField"];
			}
			set
			{
				ViewState["ButtonTextField"] = value;
			}
		}

		[
		Category("Data"),
		DefaultValue(""),
		Bindable(false)
		]
		public virtual string ButtonCommandField
		{
			get
			{
				if (ViewState["ButtonCommandField"] == null) return string.Empty;
				else return (string) ViewState["ButtonCommandField"];
			}
			set
			{
				ViewState["ButtonCommandField"] = value;
			}
		}
		[
		DefaultValue(""),
		Category("Data"),
		Bindable(false)
		]
		public virtual string ButtonImageField
		{
			get
			{
				if (ViewState["ButtonImageField"] == null) return string.Empty;
				else return (string) ViewState["ButtonImageField"];
			}
			set
			{
				ViewState["ButtonImageField"] = value;
			}
		}

		/// <summary>
		/// Enables or disables server side events depending on postbacks
		/// </summary>
		[
		Category("Behavior"),
		Description("Set this property to TRUE if you wish to enable server side events that depend on postacks."),		
		DefaultValue(false)
		]
		public bool AutoPostBack
		{
			get
			{
				if (ViewState["AutoPostBack"]==null) return false;
				else return (bool) ViewState["AutoPostBack"];
			}
			set
			{
				ViewState["AutoPostBack"] = value;
			}
		}

		/// <summary>
		/// Specifies the default height of all child-buttons
		/// </summary>
		[
		DefaultValue("24px"),
		Category("Appearance"),
		Description("Specifies the default height of all child buttons. Can be overriden by setting the RadToolbarButton.Height property.")
		]
		public Unit ButtonHeight
		{
			get
			{
				if (ViewState["ButtonHeight"]==null) return Unit.Pixel(24);
				else return (Unit) ViewState["ButtonHeight"];
			}
			set
			{
				ViewState["ButtonHeight"] = value;
			}
		}

		/// <summary>
		/// Specifies the default width of all child-buttons
		/// </summary>
		[
		Category("Appearance"),	
		DefaultValue("24px"),
		Description("Specifies the default width of all child buttons. Can be overriden by setting the RadToolbarButton.Width property."),
		]
		public Unit ButtonWidth
		{
			get
			{
				if (ViewState["ButtonWidth"]==null) return Unit.Pixel(24);
				else return (Unit) ViewState["ButtonWidth"];
			}
			set
			{
				ViewState["ButtonWidth"] = value;
			}
		}

		internal string SkinImages
		{
			get
			{
				string s = this.SkinsDir + this.RuntimeSkin + "/img/";
				// ~/ is replaced with the application path because the result is sent to the
				// client script as an images URL.
				return s.Replace("~/", this.ApplicationPath);
			}
		}	

		/// <summary>
		/// The client side arrays and script functionality accepts
		/// a pointer to the toolbar images directory (normally the skin img folder)
		/// </summary>
		[
		Category("Setup"),	
		DefaultValue("~/RadControls/Toolbar/Skins/"),
		Description("Specifies the location of the RadToolbar skins directory. Normally you would want to leave this to the default.")
		]
		public string SkinsDir
		{
			get
			{
				if (ViewState["SkinsDir"] == null) return "~/RadControls/Toolbar/Skins/";
				else return (string) ViewState["SkinsDir"] ;
			}
			set
			{
				ViewState["SkinsDir"] = value;
			}
		}

		internal override string WebResourceSkin
		{
			get
			{								
				// this matches the default skins dir and is used to locate the skins WebResource.axd verison on runtime
				return "default";
			}
		}

		internal override string CssFileName
		{
			get
			{								
				return this.RuntimeSkin + ".css";
			}
		}
		
		/// <summary>
		/// Override to default since the Skin property is not set, rather the SkinId
		/// </summary>
		[
		Description("Specifies the skin to use with RadToolbar"),
		DefaultValue("default")
		]
		public override string Skin
		{
			get
			{				
				return base.Skin;
			}
			set
			{
				base.Skin = value;
			}
		}

		[
		Category("Appearance"),
		DefaultValue(RadToolbarOrientation.Horizontal),
		Description("Specifies the RadToolbar orientation"),		
		]			
		public RadToolbarOrientation Orientation
		{
			get
			{
				if (ViewState["ToolbarOrientation"] == null) return RadToolbarOrientation.Horizontal;
				else return (RadToolbarOrientation) ViewState["ToolbarOrientation"];
			}
			set
			{
				ViewState["ToolbarOrientation"] = value;
			}
		}

		private string HiddenInputID
		{
			get
			{
				return ClientID + "_Hidden";
			}
		}
		private string HiddenInputName
		{
			get
			{
				return UniqueID + "_Hidden";
			}
		}	


		// EVENT DELEGATE DECLARATIONS

		public delegate void OnClickDelegate(object sender, RadToolbarClickEventArgs e);
		public delegate void OnItemAddedDelegate(object sender, RadToolbarItemAddedEventArgs e);
		public delegate void OnItemDataBoundDelegate(object sender, RadToolbarItemDataBoundEventArgs e);

		// EVENT DELEGATES

		private OnClickDelegate OnClickDelegateCache;
		private OnItemAddedDelegate OnItemAddedDelegateCache;
		private OnItemDataBoundDelegate OnItemDataBoundDelegateCache;
		#endregion

		#region Declarational events
		[
		Category("Setup"),
		Description("Contains the collection of toolbar items"),
		PersistenceMode(PersistenceMode.InnerProperty),
		Bindable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor(typeof(RadToolbarCollectionEditor), typeof(UITypeEditor)),
		Browsable(true)
		]	
		public RadToolbarItemCollection Items
		{
			get
			{
				return this._toolbarItems;
			}
		}
		#endregion

		#region Unsupported WebControls Props		
		[
		Browsable(false),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]		
		public override Unit Width
		{
			get
			{				
				return new Unit();
			}
		}
		[
		Browsable(false),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Never)]
		public override Unit Height
		{
			get
			{				
				return new Unit();
			}
		}		
		[
		Bindable(false),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)]		
		public override Color BorderColor
		{
			get
			{				
				return new Color();
			}
		}		
		[
		Browsable(false),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Never)]		
		public override BorderStyle BorderStyle
		{
			get
			{				
				return BorderStyle.NotSet;
			}
		}		
		[
		Browsable(false),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Never)]		
		public override Unit BorderWidth
		{
			get
			{				
				return new Unit();
			}
		}		
		[
		Browsable(false),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Never)]		
		public override string CssClass
		{
			get
			{				
				return "";
			}
		}		
		[
		Browsable(false),
		Bindable(false),
		EditorBrowsable(EditorBrowsableState.Never)]		
		public override FontInfo Font
		{
			get
			{
				return base.Font;				
			}			
		}
		
		[
		Bindable(false),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]		
		public override Color BackColor
		{
			get
			{				
				return new Color();
			}
		}
		
		[
		Bindable(false),
		Browsable(false),
		EditorBrowsable(EditorBrowsableState.Never)
		]		
		public override Color ForeColor
		{
			get
			{				
				return new Color();
			}
		}							
		#endregion


		#region Constructor

		public RadToolbar()
		{
			_toolbarItems = new RadToolbarItemCollection(this);			
		}
		#endregion


		#region PreRender, CreateChildControls, LoadViewState, SaveViewState, Render

		protected override void OnInit(EventArgs e)
		{			
			base.OnInit (e);			
			if (Page != null)
			{
				Page.RegisterRequiresPostBack(this);
				// The content file is loaded only on the first request; after that the items come
				// back from view state.
				if (!Page.IsPostBack) FillFromContentFile();
			}
		}


		protected override void CreateChildControls()
		{
			CreateChildControlCollection();
		}

		protected override void OnDataBinding(EventArgs e)
		{
			base.OnDataBinding(e);
			LoadDataSource();
		}
		
		protected override object SaveViewState()
		{
			// The items are saved as XML alongside the base state so they can be rebuilt on
			// postback.
			object[] allStates = new object[2];
			allStates[0] = base.SaveViewState();		
			allStates[1] = _toolbarItems.SerializeToXml();			
			return allStates;
		}

		protected override void LoadViewState(object savedState)
		{
			if (savedState != null)
			{
				// Slot 0 holds the base view state and slot 1 holds the items as XML, matching the
				// layout written by SaveViewState; the two methods must change together.
				object[] myState = (object[])savedState;
									
				// deserialize toolbar items
				RadToolbarItemCollection myCollection = new RadToolbarItemCollection(this);
				XMLSerializer.DeserializeFromString((string) myState[1], myCollection);
				// Items are rebuilt before base.LoadViewState so the templated buttons already on
				// this instance are carried into the deserialized collection.
				ProcessTemplates(myCollection);
								
				base.LoadViewState(myState[0]);
			}
		}		

		protected internal override string[] JavaScriptFiles
		{
			get
			{
				return new string[] {"RadToolbar.js", "RadButton.js"};
			}
		}
		protected override string[] ControlCssFiles
		{
			get
			{
				return new string[] {this.SkinUrl};
			}
		}

		protected internal override string InitScript
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (RadToolbarItem item in this.Items)
				{
					// Visible is set from controlProperties before the button script is emitted,
					// so hidden buttons produce no init script.
					if (item is RadToolbarButton)
					{
						// set the visibility first, independant of the control created collection
						item.Visible = (bool) ( (RadToolbarButton) item ).controlProperties["Visible"];
						
						if (item.Visible) 
						{
							RadToolbarButton button = (RadToolbarButton) item;
							button.InitScriptInitiliazer(sb);
						}
					}
				}
				InitScriptInitiliazer(sb);

				return sb.ToString();
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			if (!DesignMode)
			{
				Page.VerifyRenderingInServerForm(this);		
                Page.RegisterRequiresPostBack(this);
			}

			string designTimeMessage = string.Empty;
			// Any design-time message is written out first; without a usable skin nothing else is
			// rendered.
			bool customSkinSelected = this.CheckWorkingConditions(out designTimeMessage);
			if(designTimeMessage != string.Empty)
			{
				writer.Write(designTimeMessage);
			}

			if(!customSkinSelected)
			{
				return;
			}

			// Add id to the outer div including other attributes
			writer.AddAttribute(HtmlTextWriterAttribute.Id,this.ClientID);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			RenderVersionStamp(writer);

			if (!DesignMode)
			{
				RenderScriptFile(writer,"RadToolbar.js","RadToolbar.js");
				RenderScriptFile(writer,"RadButton.js","RadButton.js");

				RenderRuntimeSkin(writer);

				RenderHiddenInput(writer);
			}

			// we must toggle the visible property on RadToolbarButons onbly for rendering
			foreach (RadToolbarItem item in this.Items)
			{
				if (item is RadToolbarButton)
				{
					item.Visible = (bool) ( (RadToolbarButton) item ).controlProperties["Visible"];
				}
			}

			base.Render(writer);

			if (!DesignMode) writer.Write(GenerateScriptInitiliazer());
			// Render ending tag
			writer.RenderEndTag();
		}
		public override void RenderBeginTag(HtmlTextWriter writer)
		{
			AddAttributesToRender(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
		}
		#endregion


		#region Misc

		private Control FindControlEx(string id, ControlCollection controls)
		{
			int i ;
			Control ctrl = null;
			
			// A depth-first search by ID through every child, ignoring naming container
			// boundaries; the first match in tree order wins.
			for(i = 0; i < controls.Count; i++)
			{
				if ( controls[i].ID == id)
				{
					ctrl = controls[i];
					break;
				}
				else
				{
					if(controls[i].Controls.Count > 0)
					{
						ctrl = FindControlEx(id, controls[i].Controls);
						if(ctrl != null)
						{
							break;
						}
					}
				}									
			}

			return ctrl;
		}

		public override Control FindControl(string id)
		{
			Control c = base.FindControl(id);
			if(c == null)
			{
				return FindControlEx(id, this.Controls);
			}
			else
			{
				return c;
			}
		}

		/// <summary>
		/// Escapes quotes, backslashes and control characters for a JavaScript string literal. &lt;
		/// and &gt; become \x3C and \x3E so a value cannot end the surrounding script tag. Throws
		/// on null.
		/// </summary>
		internal string QuoteJScriptString(string value)
        {
			StringBuilder sb = new StringBuilder(value.Length);
			for (int i = 0; i < value.Length; i++) 
			{
				char c = value[i];
				switch (c) 
				{
					case '\t':
						sb.Append("\\t");
						break;
					case '\n':
						sb.Append("\\n");
						break;
					case '\r':
						sb.Append("\\r");
						break;
					case '"':
						sb.Append("\\\"");
						break;
					case '\'':
						sb.Append("\\'");
						break;
					case '\\':
						sb.Append("\\\\");
						break;
					case '<':
						sb.Append("\\x3C");
						break;
					case '>':
						sb.Append("\\x3E");
						break;
					default:
						sb.Append(value[i]);
						break;
				}
			}
			return sb.ToString();

		}
		#endregion

		#region Data Binding Methods
		/// <summary>
		/// DataSource
		/// </summary>
		[
		Category("Data"),
		DefaultValue(""),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual object DataSource 
		{
			get 
			{
				return _dataSource;
			}
			set 
			{
				// Only null, IListSource or IEnumerable values are accepted; anything else throws
				// at assignment.
				if ((value != null) && !(value is IListSource) && !(value is IEnumerable))
					throw new ArgumentException("Invalid DataSource type.");

				_dataSource = value;
			}
		}

		[
		Category("Data"),
		Description("If databinding to a dataset, this field indicates the table to bind data to."),
		DefaultValue(""),
		Bindable(false)
		]
		public virtual string DataMember 
		{
			get 
			{
				if (ViewState["DataMember"] == null)
					return string.Empty;

				return (string) ViewState["DataMember"];
			}
			set 
			{
				ViewState["DataMember"] = value;
			}
		}
		private void LoadDataSource() 
		{
			IEnumerable rootList = ConvertToIEnumerable(DataSource, DataMember);
			
			if (rootList != null) 
			{
				foreach (object rootItem in rootList) 
				{
					RadToolbarButton newButton = new RadToolbarButton();
					
					// For each empty field name the button falls back to rootItem.ToString(), so
					// binding plain strings sets the text, the command and the image all to the
					// same value.
					if(this.ButtonCommandField != string.Empty)
					{
						newButton.CommandName = Convert.ToString(DataBinder.GetPropertyValue(rootItem,ButtonCommandField));
					}
					else
					{
						newButton.CommandName = rootItem.ToString();
					}
					
					if(this.ButtonTextField != string.Empty)
					{
						newButton.ButtonText = Convert.ToString(DataBinder.GetPropertyValue(rootItem, ButtonTextField));
					}
					else
					{
						newButton.ButtonText = rootItem.ToString(); 
					}
					
					
					if (this.ButtonImageField != string.Empty)
					{
						newButton.ButtonImage = Convert.ToString(DataBinder.GetPropertyValue(rootItem, ButtonImageField));
					}
					else
					{
						newButton.ButtonImage = rootItem.ToString(); 
					}					

					// The button is added before ItemDataBound fires, so handlers can already find
					// it in Items.
					_toolbarItems.Add(newButton);					
					RaiseItemDataBoundEvent(newButton, rootItem);
				}
			}

		}

		/// <summary>
		/// Handles situations where the assigned DataSourceproperty is a IList, a DataView,
		/// or a DataSet. This method extracts the IEnumerable object from the DataSource
		/// and returns it.
		/// </summary>
		private IEnumerable ConvertToIEnumerable(object dataSource, string dataMember) 
		{
			// A list source that holds no list collections is returned as its list. For a DataSet,
			// the table is picked by DataMember, or the first one when DataMember is empty. A
			// missing table throws. A plain IEnumerable is used as it is, and anything else yields
			// null.
			if (dataSource != null) 
			{
				IListSource ls = dataSource as IListSource;
				if (ls != null) 
				{
					IList ilist = ls.GetList();
					
					// it's some object that can't have list collections in it.
					if (!ls.ContainsListCollection) 
						return ilist;
					
					if ((ilist != null) && (ilist is System.ComponentModel.ITypedList))
					{
						ITypedList typedList = (ITypedList) ilist;
						PropertyDescriptorCollection propDescCol = typedList.GetItemProperties(new PropertyDescriptor[0]);
						
						if ((propDescCol == null) || (propDescCol.Count == 0)) 
							throw new Exception("DataSet without DataMembers.");
						
						PropertyDescriptor firstField = null;
						if ((dataMember == null) || (dataMember.Length == 0)) 
						{
							firstField = propDescCol[0];
						}
						else 
						{
							firstField = propDescCol.Find(dataMember, true);
						}
						
						if (firstField != null) 
						{
							// The first element of the typed list is read, which throws when the
							// list is empty.
							object list = ilist[0];
							object firstRow = firstField.GetValue(list);
							
							if ((firstRow != null) && (firstRow is IEnumerable)) 
							{
								return (IEnumerable) firstRow;
							}
						}

						throw new Exception("Missing DataMember " + dataMember);
					}
				}
				
				if (dataSource is IEnumerable) 
					return (IEnumerable) dataSource;
			}
			
			return null;
		}
		#endregion

		#region Content File Methods
		public void LoadContentFile(string contentFile)
		{
			ContentFile = contentFile;
			FillFromContentFile();
		}
		/// <summary>
		/// Used to initialize the toolbar with a XML string (as given by .SerializeToXML)
		/// </summary>
		/// <param name="xmlString">String - The XML string to initialize the menu with.</param>
		public void LoadXmlString(string xmlString)
		{
			RadToolbarItemCollection collection = new RadToolbarItemCollection(this);
			// Templated buttons are merged here because no view state will load for this instance
			// to do it later.
			XMLSerializer.DeserializeFromString(xmlString, collection);
			
			//Add all templated buttons, since no viewstae will ever be loaded for this instance  
			ProcessTemplates(collection);			
		}
		
		private void FillFromContentFile()
		{
			if (ContentFile == string.Empty) return;

			XmlDocument doc = new XmlDocument();
			// With no XmlResolver set, no external entities or DTDs are fetched while parsing.
			doc.XmlResolver = null;

			// if the content file is on the Web (http) then use different code
			if (ContentFile.ToLower().StartsWith("http://")) doc.Load(ContentFile);
			else doc.Load(Context.Server.MapPath(ContentFile));

			//deserialize
			XMLSerializer.DeserializeFromXML(doc, this._toolbarItems);			
		}
		#endregion
			

		#region Rendering
		private void CreateChildControlCollection()
		{
			HtmlTableRow outer;
			// Horizontal puts the end cells and the visible items as cells in a single row.
			// Vertical gives each item its own row between a top row and a bottom row, and adds
			// hidden items as well.
			if (Orientation == RadToolbarOrientation.Horizontal) 
			{ 
				outer = new HtmlTableRow()	;	
				this.Controls.Add(outer);
				
				AddTopLeft(outer,RadToolbarOrientation.Horizontal);

				foreach(RadToolbarItem item in _toolbarItems)
				{
					// update Visible property if the items are RadToolbarButtons before
					// the decision what to do is made, this is important when
					// RadToolbar.Items are not replaced with a new instance, which will
					// remove the individual control properties set for each items
					if (item is RadToolbarButton) item.Visible = (bool) ( (RadToolbarButton) item ).controlProperties["Visible"];
					
					if(item.Visible) InsertHorizontalItem(outer, item);					
				}

				AddBotRight(outer,RadToolbarOrientation.Horizontal);
			}
			else
			{				
				HtmlTableRow outerTop = new HtmlTableRow();				
				this.Controls.Add(outerTop);
				AddTopLeft(outerTop,RadToolbarOrientation.Vertical);

				foreach(RadToolbarItem item in _toolbarItems)
				{
					InsertVerticalItem(item);					
				}

				HtmlTableRow outerBot = new HtmlTableRow();
				this.Controls.Add(outerBot);
				AddBotRight(outerBot,RadToolbarOrientation.Vertical);					
			}
			
			// Toggle groups are checked after the tree is built, so an invalid state stops the
			// page before it renders.
			CheckToggleButtons();
			ChildControlsCreated = true;
		}
        
		#region Horizontal Item Rendering

		private void InsertHorizontalItem(HtmlTableRow row, RadToolbarItem item)
		{			
			HtmlTableCell inner = new HtmlTableCell() ;
			row.Controls.Add(inner);				
			item.AddToControls(inner,this);													
		}		
		#endregion
		#region Vertical Item Rendering
		private void InsertVerticalItem(RadToolbarItem item)
		{
			HtmlTableRow outer = new HtmlTableRow();  
			this.Controls.Add(outer);			
			HtmlTableCell innerCell = new HtmlTableCell();
			outer.Controls.Add(innerCell);			
			item.AddToControls(innerCell,this);
		}		
		#endregion
		#region End Rendering
		/// <summary>
		/// Adds the Skin specific toolbar ends
		/// </summary>
		/// <param name="row">HtmlTableRow - The table row to insert on</param>		
		private void AddBotRight(HtmlTableRow row, RadToolbarOrientation cellOrientation)
		{
			if(!this.DisplayEnds) return;

			HtmlTableCell cell = AddEndCell(row);
			cell.Attributes.Add("id", ClientID + "_botright");

			if(cellOrientation == RadToolbarOrientation.Horizontal)
			{
				cell.Attributes.Add("class", this.RuntimeSkin + "_radtoolbar_right");
			}
			else
			{
				cell.Attributes.Add("class", this.RuntimeSkin + "_radtoolbar_bot");
			}
		}

		/// <summary>
		/// Adds the Skin specific toolbar ends
		/// </summary>
		/// <param name="row">HtmlTableRow - The table row to insert on</param>		
		private void AddTopLeft(HtmlTableRow row, RadToolbarOrientation cellOrientation)
		{
			if(!this.DisplayEnds) return;

			HtmlTableCell cell = AddEndCell(row);
			cell.Attributes.Add("id", ClientID + "_topleft");

			if(cellOrientation == RadToolbarOrientation.Horizontal)
			{
				cell.Attributes.Add("class", this.RuntimeSkin + "_radtoolbar_left");
			}
			else
			{
				cell.Attributes.Add("class", this.RuntimeSkin + "_radtoolbar_top");
			}
		}

		private static HtmlTableCell AddEndCell(HtmlTableRow row)
		{
			HtmlTableCell cell = new HtmlTableCell();
			row.Controls.Add(cell);
			return cell;
		}	
		#endregion

		#region ClientID Array Generators

		private string GenerateArray(ArrayType type)
		{
			StringBuilder Buffer = new StringBuilder();
			
			switch (type)
			{
				case ArrayType.ButtonID:
					foreach (RadToolbarButton button in _toolbarItems.Buttons)
					{
						if (button.Visible) Buffer.AppendFormat("'{0}'," , button.ClientID);
					}
					break;

				case ArrayType.ButtonCommand:
					foreach (RadToolbarButton button in _toolbarItems.Buttons)
					{
						// Command names are escaped because they are placed inside single-quoted
						// script literals; a null name becomes an empty entry.
						if (button.Visible) Buffer.AppendFormat("'{0}'," , QuoteJScriptString(button.CommandName ?? string.Empty));
					}	
					break;

				case ArrayType.SeparatorID:
					foreach (RadToolbarSeparator item in _toolbarItems.Separators)
					{
						if (item.Visible) Buffer.AppendFormat("'{0}'," , item.ClientID);
					}
					break;
			}

			
			// Every entry ends with a comma, so the last one is removed; for example "'a','b',"
			// becomes "'a','b'". With nothing added the result is empty, giving new Array().
			string tempBuffer = Buffer.ToString();
			if(tempBuffer != string.Empty)
			{
				//remove trailing comma
				return tempBuffer.Remove(tempBuffer.Length - 1, 1);
			}

			return string.Empty;
		}		
		#endregion

		private string CheckInDockableObject()
		{
			Control parent = Parent;
			while (parent != null)
			{
				// The type is matched by its simple name, so any type named RadDockableObject is
				// found, whatever its namespace.
				if (parent.GetType().Name == "RadDockableObject") return parent.ClientID;
				parent = parent.Parent;
			}
			return string.Empty;
		}
		private void InitScriptInitiliazer(StringBuilder sb)
		{
			int RadToolbarButtonCount = Items.Buttons.Count;
			// NumberOfButtons counts only visible buttons, matching the ID and command arrays that
			// GenerateArray builds, which also leave out hidden buttons.
			foreach (RadToolbarItem item in Items.Buttons) { if (!item.Visible) RadToolbarButtonCount -= 1; } // set the number of visible buttons that need to be tracked

			//the id is needed to track more instances of toolbars on a page
			sb.AppendFormat("window[\"{0}\"] = new RadToolbar('{0}');" , ClientID);

			// set the object attributes dynamically
			//BUTTON ID ARRAY
			sb.AppendFormat("window[\"{0}\"].ButtonIDArray = new Array({1});" , ClientID , GenerateArray(ArrayType.ButtonID));

			// BUTTON COMM ARRAY
			sb.AppendFormat("window[\"{0}\"].ButtonCommandArray = new Array({1});" , ClientID , GenerateArray(ArrayType.ButtonCommand));

			// SEP ID
			if (Items.Separators.Count > 0)
				sb.AppendFormat("window[\"{0}\"].SeparatorIDArray = new Array({1});" , ClientID , GenerateArray(ArrayType.SeparatorID));

			//rest of the settings
			sb.AppendFormat("window[\"{0}\"].UniqueID = '{1}';" , ClientID , UniqueID);
			sb.AppendFormat("window[\"{0}\"].DisplayEnds = {1};" , ClientID , DisplayEnds.ToString().ToLower());
			sb.AppendFormat("window[\"{0}\"].NumberOfButtons = {1};" , ClientID, RadToolbarButtonCount);
			sb.AppendFormat("window[\"{0}\"].HiddenInputID = '{1}';" , ClientID , HiddenInputID);
			sb.AppendFormat("window[\"{0}\"].Orientation = '{1}';" , ClientID , Orientation);
			sb.AppendFormat("window[\"{0}\"].ShortcutKey = '{1}';" , ClientID, ShortcutKey);
			sb.AppendFormat("window[\"{0}\"].Skin = '{1}';" , ClientID, this.RuntimeSkin);

			//special optional settings 
			string dockableObjectID = CheckInDockableObject();
			if (dockableObjectID != string.Empty) sb.AppendFormat("window[\"{0}\"].DockableObjectID = '{1}';" , ClientID , dockableObjectID);
			sb.AppendFormat("window[\"{0}\"].ImagesPath = '{1}';" , ClientID, this.SkinImages);
			if (AutoPostBack)
			{
				sb.AppendFormat("window[\"{0}\"].AutoPostBack = {1};" , ClientID , AutoPostBack.ToString().ToLower());
				sb.AppendFormat("window[\"{0}\"].UniqueID = \"{1}\";" , ClientID , UniqueID);
				sb.AppendFormat("window[\"{0}\"].CausesValidation = {1};" , ClientID , CausesValidation.ToString().ToLower());
				// @@arguments@@ is a marker that the client script replaces with the event
				// argument before it calls __doPostBack.
				sb.AppendFormat("window[\"{0}\"].PostBackFunction = \"{1}('{2}','@@arguments@@');\";" , ClientID , "__doPostBack" , UniqueID);
				// Calling GetPostBackEventReference makes the page emit __doPostBack, which the
				// PostBackFunction above relies on.
				Page.GetPostBackEventReference(this);
			}
			sb.AppendFormat("window[\"{0}\"].UseFadeEffect = {1};" , ClientID , UseFadeEffect.ToString().ToLower());

			//add initializing function
			sb.AppendFormat("window[\"{0}\"].Start();" , ClientID);
		}
		private string GenerateScriptInitiliazer()
		{
			// With no buttons at all, no client object is created and no script is written.
			if (_toolbarItems.Buttons.Count == 0) return string.Empty;
			StringBuilder sb = new StringBuilder();
			sb.Append("<script type=\"text/javascript\">");			
			InitScriptInitiliazer(sb);
			sb.Append("</script>");
			return sb.ToString();
		}
		/// <summary>
		/// The table gets the ClientID with "toolbar" appended, so its id differs from the outer
		/// div, which carries the plain ClientID.
		/// </summary>
		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// Remove these HTML attributes
			base.Attributes.Remove("id");
			base.Attributes.Remove("width");
			base.Attributes.Remove("height");

			//redefine id
			writer.AddAttribute(HtmlTextWriterAttribute.Id,ClientID + "toolbar");
			//need to set these to eliminate border effect
			writer.AddAttribute("cellpadding","0px");
			writer.AddAttribute("cellspacing","0px");

			// Render remaining HTML attributes
			base.Attributes.AddAttributes(writer);
		}
		private void RenderHiddenInput(HtmlTextWriter writer)
		{
			// Render hidden field
			writer.AddAttribute(HtmlTextWriterAttribute.Type,"hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, HiddenInputName);			
			writer.AddAttribute(HtmlTextWriterAttribute.Id, HiddenInputID);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}		
		#endregion

		#region Template Support
		/// <summary>
		/// Checks collection parameter for occurances of RadToolbarButtonTemplate
		/// objects, everytime such an object is found a RadToolbarButton obj is retrived
		/// from the local this._toolbarItems and added to the collection. Effectivly
		/// replacing the two container objects with one actual RadToolbarButton object.
		/// </summary>
		/// <param name="collection">RadToolbarItemCollection - The collection to validate</param>
		private void ProcessTemplates(RadToolbarItemCollection collection)
		{
			// Templated buttons are taken in order from the current items and matched by position
			// to the TemplateButton placeholders, so the i-th placeholder receives the i-th
			// templated button; more placeholders than templated buttons makes the index run past
			// the list.
			ArrayList doneButtons = this._toolbarItems.GetTemplatedButtons();
			IEnumerator e = collection.GetEnumerator();

			RadToolbarItemCollection newCollection = new RadToolbarItemCollection(this);
			int i = 0;
			while (e.MoveNext())
			{
				RadToolbarItem current = (RadToolbarItem) e.Current;
				if (current.ItemType == RadToolbarItemType.TemplateButton) current = (RadToolbarItem) doneButtons[i++];
				newCollection.Add(current);
			}

			// The whole item collection is replaced, so any reference held to the previous Items
			// collection no longer reflects the toolbar.
			this._toolbarItems = newCollection;
		}
		#endregion
			
		#region Data Handling
		/// <summary>
		/// This method processes hidden input from client script functions and tries to make as little a post-back as possible.
		/// Handled forms of data appropriately updates the RadToolbar in case of changes e.g. SetPopupPosition(x,y)
		/// </summary>	
		private bool ProcessPostData(string _stateData)
		{			
			//means there is no post back data to process
			if (_stateData == null || _stateData.Length == 0) return false;
				//example post data "Horizontal#" or "Vertical#"

			bool somethingChanged = false;
			string[] mainParameters = _stateData.Split('#');
			
			/*
			 RECREATION OF DATA COLLECTED ON CLIENT
			*/	
			if (Orientation != (RadToolbarOrientation) Enum.Parse(Orientation.GetType(),mainParameters[0].ToLower(),true))
			{
				Orientation = (RadToolbarOrientation) Enum.Parse(Orientation.GetType(),mainParameters[0].ToLower(),true);
				somethingChanged = true;
			}			
				/* TOGGLE BUTTONS AND OTHERS...
				 * it would be very simple and apropriate to just pass the Items
				 * class state to to this.ViewState... but, to be able to serialize
				 * with a nice interface to a user, this is the most apropriate way...
				 * besides, this is mostly for simple stuff like toggled state, states
				 * that are possible to retrive by matching values via UniqueID as 
				 * the following block demonstrates.				*/

				
			for(int i = 1; i < mainParameters.Length; i++)
			{					
				// Parts whose command name matches no button are skipped; the button itself
				// decides whether its remaining entries changed anything.
				string[] subParameters = mainParameters[i].Split(',');
				RadToolbarButton match = Items.GetButtonByCommandName(subParameters[(int)SerializationFlags.CommandName]);
				if (match != null && (match.ProcessPostData(subParameters))) somethingChanged = true;
			}

			return somethingChanged;
		}
		/// <summary>
		/// No change event is exposed; a changed orientation or toggle state is simply kept in view
		/// state.
		/// </summary>
		public void RaisePostDataChangedEvent(){}
		/// <summary>
		/// The hidden input is read by its own name rather than postDataKey, because the control
		/// registers itself with RegisterRequiresPostBack and has no form field under its UniqueID.
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			return ProcessPostData(postCollection[HiddenInputName]);
		}

		/// <summary>
		/// Handles "command#argument" posted by the client script; any argument that does not split
		/// into exactly two parts is ignored, and only the "onclick" command is acted on.
		/// </summary>
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
			
			string[] eventParams = eventArgument.Split('#');
			if (eventParams.Length != 2) return;
			switch (eventParams[0])
			{				
				case ("onclick"):
					//re-set toggled state before firing events 
					foreach(RadToolbarItem item in this.Items) 
					{
						// set the Visible property backedn up before performing rendering
						if (item is RadToolbarButton) item.Visible = (bool) ( (RadToolbarButton) item ).controlProperties["Visible"];
					}

					// The button is found by command name, so two buttons sharing a command name
					// resolve to whichever one the lookup returns; a name with no match raises no
					// event.
					RadToolbarButton button = _toolbarItems.GetButtonByCommandName(eventParams[1]);
					if (button != null) RaiseOnClickEvent(button);
					break;
			}
		}
		#endregion

		#region CustomPostBackSupport
			
		/// <summary>
		/// This method handles "smarter" checking if there is a situation
		/// where the developer has set a toggled button to true more than one time
		/// within the same group... since there can only be one toggled (light on)
		/// button per button group, this method checks if that requirment is met.
		/// If it is not, this method will stop
		/// execution of the RadToolbar control and throw an exception to notify
		/// the developer of his oversight.
		/// </summary>
		private void CheckToggleButtons()
		{
			Hashtable groups = new Hashtable();
        
			// Only toggle buttons that have a non-empty group and are toggled are counted; the
			// first group found with a second toggled button throws.
			foreach (RadToolbarToggleButton toggleButton in _toolbarItems.ToggleButtons)
			{
				if (toggleButton.ButtonGroup != string.Empty && toggleButton.Toggled)
				{					
					if (groups[toggleButton.ButtonGroup] != null)
					{
						throw new Exception("No two toggle buttons of the same button group may be toggled at the same time.");
					}
					groups[toggleButton.ButtonGroup] = 1;
				}	
			}
		}

		private void SynchronizeControls(RadToolbarItem newItem)
		{
			if (Orientation == RadToolbarOrientation.Horizontal)
			{
				SyncHorizontal(newItem);
			}
			else SyncVertical(newItem);
		}
		private void SyncHorizontal(RadToolbarItem newItem)
		{
			int tbItemPos = SyncPosition(newItem);
			InsertHorizontalAtPos(newItem, tbItemPos);
		}
		private void SyncVertical(RadToolbarItem newItem)
		{
			int tbItemPos = SyncPosition(newItem);
			InsertVerticalAtPos(newItem, tbItemPos);
		}
		/// <summary>
		/// Returns the item's index in Items, shifted by one when DisplayEnds adds a leading end
		/// cell; for example the third item with ends shown goes to cell or row 3. An item not
		/// found gives 0, and when an item appears twice the last match wins.
		/// </summary>
		private int SyncPosition(RadToolbarItem newItem)
		{
			int position = 0;
			for(int i = 0; i < this.Items.Count; i++)
			{							
				if (this.Items[i] == newItem)
				{
					if (DisplayEnds) position = i + 1;
					else position = i;
				}
			}
			return position;
		}
		private void InsertHorizontalAtPos(RadToolbarItem newItem, int position)
		{			
			// The horizontal layout keeps every cell in the first row, so the insert is skipped
			// when the tree does not start with a row.
			if (!(Controls[0] is HtmlTableRow)) return;

			HtmlTableRow outer = (HtmlTableRow) Controls[0];
			HtmlTableCell innerCell = new HtmlTableCell();
			outer.Controls.AddAt(position,innerCell);
			
			newItem.AddToControls(innerCell,this);			
		}

		private void InsertVerticalAtPos(RadToolbarItem newItem, int position)
		{
			HtmlTableRow outer = new HtmlTableRow();  
			// In vertical mode each item is its own top-level row, so the position is an index
			// into the toolbar's own Controls.
			this.Controls.AddAt(position,outer);
			HtmlTableCell innerCell = new HtmlTableCell();
			outer.Controls.Add(innerCell);
			innerCell.Controls.Add(newItem);
			newItem.AddToControls(innerCell,this);
		}
		#endregion
			
		#region EventHandlers
		public event OnClickDelegate OnClick
		{
			add    
			{ 
				OnClickDelegateCache += value ;
			}
			remove 
			{ 
				OnClickDelegateCache -= value ;
			}
		}

		private void RaiseOnClickEvent(RadToolbarButton button)
		{			
			RadToolbarClickEventArgs args = new RadToolbarClickEventArgs(button);			

			// Validation runs only when a click handler is attached and both the toolbar and the
			// button ask for it. The bubble event is raised in every case.
			if (OnClickDelegateCache != null) 
			{
				if(this.CausesValidation && button.CausesValidation) Page.Validate();					
				OnClickDelegateCache(this, args);
			}

			//bubble the event up the tree, so that you could catch it with a 
			//Grid.OnItemCommand or Datagrid.OnItemCommand, Repeater.OnItemCommand event
			CommandEventArgs e = new CommandEventArgs(button.CommandName, button.CommandArgument);
			// The click is bubbled as a CommandEventArgs, so a containing control's ItemCommand
			// handler receives the command name and argument.
			base.RaiseBubbleEvent(this, e);
		}

		public event OnItemAddedDelegate ItemAdded
		{
			add   
			{ 
				OnItemAddedDelegateCache += value ;
			}
			remove 
			{ 
				OnItemAddedDelegateCache -= value ;
			}
		}
		
		/// <summary>
		/// On a postback after the child controls exist, an item added in code is also inserted
		/// into the control tree right away, so it renders without rebuilding the tree.
		/// </summary>
		internal void RaiseItemAddedEvent(RadToolbarItem item)
		{
			// Syncronize code
			if (Page != null && Page.IsPostBack && ChildControlsCreated)
			{
				SynchronizeControls(item);
			}

			RadToolbarItemAddedEventArgs args = new RadToolbarItemAddedEventArgs(item);			
			if (OnItemAddedDelegateCache != null) OnItemAddedDelegateCache(this, args);
		}

		public event OnItemDataBoundDelegate ItemDataBound
		{
			add    
			{ 
				OnItemDataBoundDelegateCache += value ;
			}
			remove 
			{ 
				OnItemDataBoundDelegateCache -= value ;
			}
		}

		private void RaiseItemDataBoundEvent(RadToolbarButton button, object dataitem)
		{			
			RadToolbarItemDataBoundEventArgs args = new RadToolbarItemDataBoundEventArgs(button, dataitem);			
			if (OnItemDataBoundDelegateCache != null) OnItemDataBoundDelegateCache(this, args);
		}
		#endregion		
	}	
}
