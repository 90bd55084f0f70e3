/*
 * Checks that ListViewColumnSorter orders a column by value rather than as plain text: numbers
 * like 1.5 before 2 before 10.25, dates like 2009-5-1 before 2009-10-2, words alphabetically, and
 * an empty cell before any number when ascending.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace feixinBackUp
{
    public class ListViewColumnSorterTests
    {
        [Theory]
        [InlineData(SortOrder.Ascending, new[] { "1.5", "10.25", "2" }, new[] { "1.5", "2", "10.25" })]
        [InlineData(SortOrder.Descending, new[] { "1.5", "10.25", "2" }, new[] { "10.25", "2", "1.5" })]
        [InlineData(SortOrder.Ascending, new[] { "2009-5-1", "2009-10-2", "2008-12-31" }, new[] { "2008-12-31", "2009-5-1", "2009-10-2" })]
        [InlineData(SortOrder.Descending, new[] { "2009-5-1", "2009-10-2", "2008-12-31" }, new[] { "2009-10-2", "2009-5-1", "2008-12-31" })]
        [InlineData(SortOrder.Ascending, new[] { "pear", "apple", "banana" }, new[] { "apple", "banana", "pear" })]
        [InlineData(SortOrder.Ascending, new[] { "5", "", "3" }, new[] { "", "3", "5" })]
        public void Sort_ordersListViewItemsByColumn(SortOrder order, string[] texts, string[] sorted)
        {
            ListView listView = new ListView();
            listView.CreateControl();
            ListViewColumnSorter sorter = new ListViewColumnSorter();
            listView.ListViewItemSorter = sorter;
            foreach (string text in texts)
                listView.Items.Add(new ListViewItem(new[] { "x", text }));
            sorter.SortColumn = 1;
            sorter.Order = order;
            listView.Sort();

            Assert.Equal(sorted, listView.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
        }
    }
}
