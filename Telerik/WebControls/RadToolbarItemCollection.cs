/*
 * Keeps a toolbar's items in an ArrayList exposed through IList. Add and Insert first require a
 * toolbar item and let it reject the add via BeforeAddToCollection, then store it, then notify the
 * owning toolbar. Remove, RemoveAt, Clear and the indexer setters skip both the check and the
 * notification. The typed views build a fresh filtered list on every read, so editing a returned
 * list leaves the collection unchanged.
 */
namespace Telerik.WebControls
{
	using System;
	using System.Collections;
	using System.Web.UI;
	using System.ComponentModel;

	public class RadToolbarItemCollection: IList, ICollection, IEnumerable
	{
		internal ArrayList items;
		private RadToolbar _parentToolbar;
		public ArrayList TemplatedButtons
		{
			get{return this.GetTemplatedButtons();}
		}
		/// <summary>
		/// Includes toggle buttons as well as plain buttons; this is the list scanned for duplicate
		/// command names and by GetButtonByCommandName.
		/// </summary>
		public ArrayList Buttons
		{
			get{return this.GetButtons();}
		}
		public ArrayList ToggleButtons
		{
			get{return this.GetToggleButtons();}
		}
		public ArrayList Separators
		{
			get{return this.GetSeparators();}
		}
		/// <summary>
		/// Returns the live list itself, unlike the filtered views, so changes through it bypass
		/// the add checks.
		/// </summary>
		public ArrayList AllItems
		{
			get{return this.items;}
		}

		public RadToolbarItemCollection(RadToolbar reference)
		{
			this._parentToolbar = reference;
			items = new ArrayList();
		}
		object IList.this[int Index]
		{
			get {return this.items[Index];}
			set {this.items[Index] = value;}
		}
		/// <summary>
		/// The setter stores the value with no type check, duplicate check or add notification.
		/// </summary>
		public RadToolbarItem this[int Index]
		{
			get {return (RadToolbarItem)this.items[Index];}
			set {this.items[Index] = value;}
		}

		public bool IsFixedSize
		{
			get {return items.IsFixedSize;}
		}

		[Browsable(false)]
		public bool IsReadOnly
		{
			get {return false;}
		}

		public int Add(object value)
		{
			// The check runs before storing so a rejected item never enters the list; notification
			// runs after so the toolbar sees the item already present.
			this.AddActions(value);
			int i = items.Add(value);
			this.PostAddActions(value);
			return i;
		}
		public void Clear()
		{
			this.items.Clear();
		}
		public bool Contains(object Val)
		{
			return items.Contains(Val);
		}

		public int IndexOf(object Val)
		{
			return items.IndexOf(Val);
		}
		
		public void Insert(int Index, object Val)
		{
			this.AddActions(Val);
			items.Insert(Index, Val);
			this.PostAddActions(Val);
		}

		public void Remove(object Val)
		{
			items.Remove(Val);
		}

		public void RemoveAt(int index)
		{
			// Rejects an index outside 0 to Count-1, for example 3 in a three-item list, with
			// ArgumentOutOfRangeException.
			if (index >= 0 && index < this.Count)
			{
				this.items.RemoveAt(index);
			}
			else
			{
				throw new ArgumentOutOfRangeException("index");
			}
		}

		private void AddActions(object value)
		{
			if (!(value is RadToolbarItem))
			{
				throw new Exception("Invalid ToolbarItem type.");
			}
			((RadToolbarItem)value).BeforeAddToCollection(this);
		}

		private void PostAddActions(object value)
		{
			this.RaiseItemAddedEvent((RadToolbarItem)value);
		}

		[Browsable(false)]
		public int Count 
		{
			get {return items.Count;}
		}
		
		[Browsable(false)]
		public object SyncRoot 
		{
			get {return this;}
		}
	
		[Browsable(false)]
		public bool IsSynchronized 
		{
			get {return false;}
		}
		/// <summary>
		/// Writes items in list order starting at index, one slot each, so the array needs Count
		/// free slots from there.
		/// </summary>
		public void CopyTo(Array array, int index) 
		{
			IEnumerator enumerator = this.GetEnumerator();
			while (enumerator.MoveNext()) 
			{
				array.SetValue(enumerator.Current, index++);
			}
		}
		public IEnumerator GetEnumerator() 
		{
			return items.GetEnumerator();
		}
		private void RaiseItemAddedEvent(RadToolbarItem item)
		{
			this._parentToolbar.RaiseItemAddedEvent(item);
		}
		internal ArrayList GetToggleButtons()
		{
			ArrayList lst = new ArrayList();
			foreach (RadToolbarItem item in this.items)
			{
				if (item.ItemType == RadToolbarItemType.ToggleButton)
				{
					lst.Add(item);
				}
			}
			return lst;
		}

		internal ArrayList GetButtons()
		{
			ArrayList lst = new ArrayList();
			foreach (RadToolbarItem item in this.items)
			{
				if (item.ItemType == RadToolbarItemType.Button || item.ItemType == RadToolbarItemType.ToggleButton)
				{
					lst.Add(item);
				}
			}
			return lst;
		}

		internal ArrayList GetSeparators()
		{
			ArrayList lst = new ArrayList();
			foreach (RadToolbarItem item in this.items)
			{
				if (item.ItemType == RadToolbarItemType.Separator)
				{
					lst.Add(item);
				}
			}
			return lst;
		}
		internal ArrayList GetTemplatedButtons()
		{
			ArrayList lst = new ArrayList();
			foreach (RadToolbarItem item in this.items)
			{
				if (item.ItemType == RadToolbarItemType.TemplateButton)
				{
					lst.Add(item);
				}
			}
			return lst;
		}
		internal string SerializeToXml()
		{
			return XMLSerializer.SerializeToXML(this);
		}

		/// <summary>
		/// Scans buttons and toggle buttons in list order and returns the first matching command
		/// name, or null when none matches.
		/// </summary>
		public RadToolbarButton GetButtonByCommandName(string CommandName)
		{
			foreach (RadToolbarButton b in this.GetButtons())
			{
				if (b.CommandName == CommandName)
				{
					return b;
				}
			}
			return null;
		}
	}
}
