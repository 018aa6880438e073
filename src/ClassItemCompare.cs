using System;
using System.Collections;
using System.Windows.Forms;

namespace QuickAudio
{
	/// <summary>
	/// Sorts the items of a ListView by one column; a second click on the same column reverses
	/// the order.
	/// </summary>
	public class ClassItemCompare : IComparer
	{
		/// <summary>
		/// The sort column, its order, and whether the image index is compared before the text.
		/// </summary>
		public class SortColumn
		{
			public int Index { get; set; }
			public SortOrder Order { get; set; } = SortOrder.None;
			public bool IncludeImageIndex { get; set; }
		}

		public SortColumn Column { get; } = new SortColumn();

		public int Compare(object x, object y)
		{
			ListViewItem tFirst = (ListViewItem)x;
			ListViewItem tSecond = (ListViewItem)y;
			int iResult = 0;

			// The list sorts as soon as the sorter is set, before any column is chosen.
			if (Column.Order == SortOrder.None)
			{
				return 0;
			}
			if (Column.IncludeImageIndex == true)
			{
				iResult = tFirst.ImageIndex.CompareTo(tSecond.ImageIndex);
			}
			if (iResult == 0)
			{
				iResult = string.Compare(tFirst.SubItems[Column.Index].Text, tSecond.SubItems[Column.Index].Text, StringComparison.CurrentCultureIgnoreCase);
			}
			if (Column.Order == SortOrder.Descending)
			{
				iResult = -iResult;
			}
			return iResult;
		}

		public void SortListViewByColumnIndex(ListView tListView, int iColumn)
		{
			if ((iColumn == Column.Index) && (Column.Order == SortOrder.Ascending))
			{
				Column.Order = SortOrder.Descending;
			}
			else
			{
				Column.Index = iColumn;
				Column.Order = SortOrder.Ascending;
			}
			tListView.Sort();
		}
	}
}
