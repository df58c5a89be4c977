namespace Telerik.WebControls
{
	/// <summary>
	/// Provides the button and the data item it has been bound to.
	/// </summary>
	public class RadToolbarItemDataBoundEventArgs
	{
		object _dataitem;
		public object DataItem
		{
			get {return this._dataitem;}
			set {this._dataitem = value;}
		}

		RadToolbarButton _button;

		public RadToolbarButton Button
		{
			get {return this._button;}
			set {this._button = value;}
		}

		public RadToolbarItemDataBoundEventArgs(RadToolbarButton button, object dataitem)
		{
			this.Button = button;
			this.DataItem = dataitem;
		}
	}
}
