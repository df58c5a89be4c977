namespace Telerik.RadToolbarUtils
{
	#region Using Directives

	using System;
	using System.IO;
	using System.Web.UI;

	#endregion

	/// <summary>
	/// A control whose look comes from a skin: a folder under SkinsPath holding the skin's
	/// stylesheet.
	/// </summary>
	public abstract class RadSkinnableControl : RadControl
	{
		#region Properties
		/// <summary>
		/// The name of the skin, which is also the name of its folder under SkinsPath.
		/// </summary>
		public virtual string Skin
		{
			get
			{
				if (ViewState["Skin"] == null) return "default";
				else return (string) ViewState["Skin"];
			}
			set
			{
				ViewState["Skin"] = value;
			}
		}

		/// <summary>
		/// The folder that holds one subfolder for each skin.
		/// </summary>
		public virtual string SkinsPath
		{
			get
			{
				if (ViewState["SkinsPath"] == null) return "~/RadControls/Toolbar/Skins/";
				else return (string) ViewState["SkinsPath"];
			}
			set
			{
				ViewState["SkinsPath"] = value;
			}
		}

		/// <summary>
		/// The skin used when Skin is empty.
		/// </summary>
		internal abstract string WebResourceSkin
		{
			get;
		}

		/// <summary>
		/// The name of the skin's stylesheet in its folder.
		/// </summary>
		internal abstract string CssFileName
		{
			get;
		}

		/// <summary>
		/// The stylesheets that RenderRuntimeSkin links into the page.
		/// </summary>
		protected abstract string[] ControlCssFiles
		{
			get;
		}

		/// <summary>
		/// The skin in use: Skin, or WebResourceSkin when Skin is empty.
		/// </summary>
		internal string RuntimeSkin
		{
			get
			{
				if (Skin == null || Skin == string.Empty) return WebResourceSkin;
				else return Skin;
			}
		}

		/// <summary>
		/// The path of the skin's stylesheet, e.g. "~/RadControls/Toolbar/Skins/default/default.css".
		/// </summary>
		protected string SkinUrl
		{
			get
			{
				return EndWithSlash(SkinsPath) + RuntimeSkin + "/" + CssFileName;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns true when the skin's stylesheet exists on the server; otherwise false, with a
		/// message that names the missing file.
		/// </summary>
		protected bool CheckWorkingConditions(out string message)
		{
			message = string.Empty;
			if (File.Exists(Context.Server.MapPath(SkinUrl))) return true;

			message = "<div>" + GetType().Name + " (" + ID + "): the skin stylesheet " + SkinUrl + " was not found.</div>";
			return false;
		}

		/// <summary>
		/// Writes a stylesheet link for each of ControlCssFiles.
		/// </summary>
		protected void RenderRuntimeSkin(HtmlTextWriter writer)
		{
			foreach (string cssFile in ControlCssFiles)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Rel, "stylesheet");
				writer.AddAttribute(HtmlTextWriterAttribute.Type, "text/css");
				writer.AddAttribute(HtmlTextWriterAttribute.Href, ResolveUrl(cssFile));
				writer.RenderBeginTag(HtmlTextWriterTag.Link);
				writer.RenderEndTag();
			}
		}
		#endregion
	}
}
