/*
 * Orders ListView rows by the text of one column, the one set through SortColumn, in the direction
 * set through Order. Compare reads that column from both rows and compares the two texts as
 * decimals when both parse, else as dates when both parse, else as strings. A descending order
 * comes from negating the ascending result, so SortOrder.None sorts the same as ascending. Compare
 * reads both properties on every call, so a change takes effect at the next comparison.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace feixinBackUp
{

    public class ListViewColumnSorter : IComparer
    {
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private CaseInsensitiveComparer ObjectCompare;

        public ListViewColumnSorter()
        {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
        }
        /// <summary>
        /// Both arguments must be ListViewItems with a subitem at SortColumn, or the cast or the
        /// index throws.
        /// </summary>
        public int Compare(object x, object y)
        {
            int compareResult;
            decimal listviewX, listviewY;
            DateTime listviewDateTime, listviewDateTimeY;
            // A kind of comparison is taken only when both items' texts are of that kind; otherwise
            // the texts compare as text.
            bool isDecimal = decimal.TryParse(((ListViewItem)x).SubItems[ColumnToSort].Text, out listviewX) && decimal.TryParse(((ListViewItem)y).SubItems[ColumnToSort].Text, out listviewY);
            bool isDateTime = DateTime.TryParse(((ListViewItem)x).SubItems[ColumnToSort].Text, out listviewDateTime) && DateTime.TryParse(((ListViewItem)y).SubItems[ColumnToSort].Text, out listviewDateTimeY);

            // Numeric order matters for texts such as "10" and "9": here 10 > 9 gives 1, whereas
            // comparing them as strings would put "10" first.
            if (isDecimal && OrderOfSort != SortOrder.Descending)
            {
                decimal xValue = decimal.Parse(((ListViewItem)x).SubItems[ColumnToSort].Text);
                decimal yValue = decimal.Parse(((ListViewItem)y).SubItems[ColumnToSort].Text);

                if (yValue > xValue)
                {
                    compareResult = -1;
                }
                else if (yValue < xValue)
                {
                    compareResult = 1;
                }
                else
                {
                    compareResult = 0;
                }
            }

            else if (isDateTime)
            {
                DateTime xDateTime = DateTime.Parse(((ListViewItem)x).SubItems[ColumnToSort].Text);
                DateTime yDateTime = DateTime.Parse(((ListViewItem)y).SubItems[ColumnToSort].Text);
                compareResult = DateTime.Compare(xDateTime, yDateTime);
            }

            else
            {
                // String.Compare with two strings is culture-sensitive and case-sensitive.
                compareResult = String.Compare(((ListViewItem)x).SubItems[ColumnToSort].Text, ((ListViewItem)y).SubItems[ColumnToSort].Text);
            }

            if (OrderOfSort == SortOrder.Descending)
            {
                // The branch above skips decimals when descending, so they are compared here. For
                // example, 10 against 9 gives 1, which becomes -1 below, putting 10 first.
                if (isDecimal)
                {
                    decimal xValue = decimal.Parse(((ListViewItem)x).SubItems[ColumnToSort].Text);
                    decimal yValue = decimal.Parse(((ListViewItem)y).SubItems[ColumnToSort].Text);
                    if (xValue > yValue)
                    {
                        compareResult = 1;
                    }
                    else if (xValue < yValue)
                    {
                        compareResult = -1;
                    }
                    else
                    {
                        compareResult = 0;
                    }
                }
                compareResult *= -1;
            }


            return compareResult;
        }
        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            get
            {
                return ColumnToSort;
            }
        }
        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            get
            {
                return OrderOfSort;
            }
        }

    }
}
