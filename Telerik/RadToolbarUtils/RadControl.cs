namespace Telerik.RadToolbarUtils
{
	#region Using Directives

	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	#endregion

	/// <summary>
	/// Base of the toolbar: the application path, the version stamp and the client script files
	/// that the control writes into the page.
	/// </summary>
	public abstract class RadControl : WebControl
	{
		#region Properties
		/// <summary>
		/// The script files the control needs, in ~/RadControls/Toolbar/Scripts/.
		/// </summary>
		protected internal abstract string[] JavaScriptFiles
		{
			get;
		}

		/// <summary>
		/// The client script that creates and starts the control's browser objects.
		/// </summary>
		protected internal abstract string InitScript
		{
			get;
		}

		/// <summary>
		/// The application's virtual path, ending in "/", e.g. "/" or "/site/".
		/// </summary>
		protected string ApplicationPath
		{
			get
			{
				string path = (Context != null) ? Context.Request.ApplicationPath : HttpRuntime.AppDomainAppVirtualPath;
				return EndWithSlash(path == null ? "/" : path);
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Adds a trailing "/" when it is missing, so "Skins" gives "Skins/".
		/// </summary>
		public static string EndWithSlash(string path)
		{
			if (path.EndsWith("/")) return path;
			return path + "/";
		}

		/// <summary>
		/// Writes an HTML comment naming the control's type and its assembly's version.
		/// </summary>
		protected void RenderVersionStamp(HtmlTextWriter writer)
		{
			writer.Write("<!-- {0} {1} -->", GetType().FullName, GetType().Assembly.GetName().Version);
		}

		/// <summary>
		/// Writes a script tag for a file in ~/RadControls/Toolbar/Scripts/; a key already written
		/// on this page is not written again, however many controls the page holds.
		/// </summary>
		protected void RenderScriptFile(HtmlTextWriter writer, string key, string fileName)
		{
			string itemKey = typeof(RadControl).FullName + ".Script." + key;
			if (Page != null)
			{
				if (Page.Items.Contains(itemKey)) return;
				Page.Items[itemKey] = true;
			}

			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text/javascript");
			writer.AddAttribute(HtmlTextWriterAttribute.Src, ResolveUrl("~/RadControls/Toolbar/Scripts/" + fileName));
			writer.RenderBeginTag(HtmlTextWriterTag.Script);
			writer.RenderEndTag();
		}
		#endregion
	}
}
