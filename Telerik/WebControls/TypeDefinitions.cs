using Telerik.WebControls;

namespace Telerik.WebControls
{
	/// <summary>
	/// Specifies the shortcut keys that can invoke a button from the RadToolbar control modifier key -> client key (ex: Ctrl + 'A')
	/// </summary>
	public enum ShortcutKeyButton
	{
		/// <summary>
		/// Specifies the Control key
		/// </summary>
		Control,
		/// <summary>
		/// Specifies the Alt key.
		/// </summary>
        Alt
	}
	/// <summary>
	/// Defines the possible orientations of the RadToolbar in the form.
	/// </summary>
	public enum RadToolbarOrientation
	{
		/// <summary>
		/// Specifies horizontal orientation.
		/// </summary>
		Horizontal,
		/// <summary>
		/// Specifies vertical orientation.
		/// </summary>
		Vertical
	}

	/// <summary>
	/// Defines the possible types of the RadToolbarItem.
	/// </summary>
	public enum RadToolbarItemType
	{				
		/// <summary>
		/// Represents a separator item
		/// </summary>
		Separator,

		/// <summary>
		/// Represents a button item
		/// </summary>
		Button,

		/// <summary>
		/// Represents a toggle item
		/// </summary>
		ToggleButton,

		/// <summary>
		/// Represents a template item
		/// </summary>
		TemplateButton
	}

	/// <summary>
	/// Defines the properties, recoreded in the ViewState
	/// </summary>
	internal enum SerializationFlags
	{		
		/// <summary>
		/// Each value is an index into the posted state array; reordering changes how postback data
		/// is read.
		/// </summary>
		CommandName	,
		Enabled		,
		Hidden		,
		Toggled			
	}
}
