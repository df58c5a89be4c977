namespace Telerik.WebControls
{
	using System;
	/// <summary>
	/// Provides data about the RadToolbar button that was clicked.
	/// </summary>
	public class RadToolbarClickEventArgs : EventArgs
	{
		/// <summary>
		/// The button the user clicked.
		/// </summary>
		RadToolbarButton button;
		public RadToolbarButton Button
		{
			get {return this.button;}
		}

		public RadToolbarClickEventArgs(RadToolbarButton button)
		{
			this.button = button;
		}
	}
}
