using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TELTANOR.Components.Windows.Forms
{
	/// <summary>
	/// A list view that shows EmptyText while it has no items, and sorts by SortColumn in
	/// SortOrder (numbers as numbers). Clicking a column sorts by it, a second click reverses.
	/// </summary>
	public class ExtendedListView : ListView
	{
		private readonly Label emptyLabel = new Label();
		private int sortColumn;
		private SortOrder sortOrder = SortOrder.None;
		private string valueMember;

		public ExtendedListView()
		{
			emptyLabel.TextAlign = ContentAlignment.TopCenter;
			emptyLabel.BackColor = SystemColors.Window;
			emptyLabel.ForeColor = SystemColors.GrayText;
			emptyLabel.Visible = false;
			Controls.Add(emptyLabel);
		}

		public string EmptyText
		{
			get { return emptyLabel.Text; }
			set { emptyLabel.Text = value; UpdateEmptyText(); }
		}

		public int SortColumn
		{
			get { return sortColumn; }
			set { sortColumn = value; }
		}

		public SortOrder SortOrder
		{
			get { return sortOrder; }
			set { sortOrder = value; }
		}

		/// <summary>The property of the bound items that gives their value.</summary>
		public string ValueMember
		{
			get { return valueMember; }
			set { valueMember = value; }
		}

		/// <summary>Sorts the items by SortColumn in SortOrder (ascending when none is set).</summary>
		public new void Sort()
		{
			ListViewItemSorter = new ItemComparer(sortColumn, sortOrder == SortOrder.Descending ? -1 : 1);
			base.Sort();
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			if (e.Column == sortColumn && sortOrder == SortOrder.Ascending)
				sortOrder = SortOrder.Descending;
			else
				sortOrder = SortOrder.Ascending;
			sortColumn = e.Column;
			Sort();
			base.OnColumnClick(e);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Application.Idle += Application_Idle;
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			Application.Idle -= Application_Idle;
			base.OnHandleDestroyed(e);
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			UpdateEmptyText();
		}

		private void UpdateEmptyText()
		{
			bool show = Items.Count == 0 && !String.IsNullOrEmpty(emptyLabel.Text);
			if (show)
				emptyLabel.SetBounds(2, 24, Math.Max(0, ClientSize.Width - 4), 32);
			emptyLabel.Visible = show;
		}

		private class ItemComparer : IComparer
		{
			private readonly int column;
			private readonly int direction;

			public ItemComparer(int column, int direction)
			{
				this.column = column;
				this.direction = direction;
			}

			public int Compare(object x, object y)
			{
				string a = Text((ListViewItem)x);
				string b = Text((ListViewItem)y);
				double numberA, numberB;
				if (Double.TryParse(a, NumberStyles.Any, CultureInfo.CurrentCulture, out numberA) && Double.TryParse(b, NumberStyles.Any, CultureInfo.CurrentCulture, out numberB))
					return direction * numberA.CompareTo(numberB);
				return direction * String.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
			}

			private string Text(ListViewItem item)
			{
				return column < item.SubItems.Count ? item.SubItems[column].Text : String.Empty;
			}
		}
	}

	/// <summary>A column header that names the property of the bound items it shows.</summary>
	public class ExtendedColumnHeader : ColumnHeader
	{
		private string mappingName;

		public string MappingName
		{
			get { return mappingName; }
			set { mappingName = value; }
		}
	}
}
