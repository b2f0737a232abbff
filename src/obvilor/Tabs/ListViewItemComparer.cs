/*
 * Orders ListView items by the text of a single sub-item column, so it can serve as a list view's
 * item sorter.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// Реализует интерфейс System.Collections.IComparer для сравнения текстов подэлементов 2-х экземпляров ListViewItem
/// </summary>
namespace obvilor.Tabs
{
    class ListViewItemComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Index of the compared sub-item; the parameterless constructor uses 0, which is the
        /// item's own text.
        /// </summary>
        private int col;

        public ListViewItemComparer()
        {
            col = 0;
        }

        public ListViewItemComparer(int column)
        {
            col = column;
        }

        public int Compare(object x, object y)
        {
            // Both arguments must be ListViewItem objects with more than col sub-items, otherwise
            // the cast or the indexer throws.
            return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
        }
    }
}
