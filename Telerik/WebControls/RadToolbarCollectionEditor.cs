/*
 * Design-time collection editor for toolbar items that offers three item kinds and creates a new
 * instance of whichever kind the user picks.
 */
namespace Telerik.WebControls
{
	using System;
	using System.ComponentModel.Design;

	internal class RadToolbarCollectionEditor : CollectionEditor
	{
		public RadToolbarCollectionEditor(Type type) : base(type)
		{

		}
	
		protected override object CreateInstance(Type itemType)
		{
			// Any type other than the three offered by CreateNewItemTypes yields null.
			if(itemType == typeof(RadToolbarButton))
				return new RadToolbarButton();
			else if (itemType == typeof(RadToolbarToggleButton))
				return new RadToolbarToggleButton();
			else if (itemType == typeof(RadToolbarSeparator))
				return new RadToolbarSeparator();
			else 
				return null;
		}
		protected override Type[] CreateNewItemTypes()
		{
			Type [] newTypes = new Type[3];
			newTypes[0] = typeof (RadToolbarButton);
			newTypes[1] = typeof (RadToolbarToggleButton);
			newTypes[2] = typeof (RadToolbarSeparator);
			return newTypes;
		}
	}
}
