/*
 * Event data holding one toolbar item, read-only after construction.
 */
namespace Telerik.WebControls
{
	using System;

	public class RadToolbarItemAddedEventArgs : EventArgs
	{

		RadToolbarItem item;

		public RadToolbarItem Item
		{
			get{return this.item;}
		}

		public RadToolbarItemAddedEventArgs(RadToolbarItem item)
		{
			this.item = item;
		}

	}
}
