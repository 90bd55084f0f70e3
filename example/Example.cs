using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace feixinBackUp
{
    /// <summary>
    /// Shows args[0], a CSV table, in a ListView sorted on header clicks; "Back up" writes the
    /// table as shown into the folder args[1] and packs that folder into the zip args[2] with the
    /// password args[3].
    /// </summary>
    class Example : Form
    {
        private string[] args;
        private string[] header;
        private ListView listView = new ListView();
        private ListViewColumnSorter sorter = new ListViewColumnSorter();

        public Example(string[] args)
        {
            this.args = args;
            List<string[]> rows = CSVUtil.ReadCSV(args[0]);
            header = rows[0];
            listView.View = View.Details;
            listView.Dock = DockStyle.Fill;
            foreach (string text in header)
                listView.Columns.Add(text);
            for (int i = 1; i < rows.Count; i++)
                listView.Items.Add(new ListViewItem(rows[i]));
            listView.ListViewItemSorter = sorter;
            listView.ColumnClick += new ColumnClickEventHandler(listView_ColumnClick);
            Button backUp = new Button();
            backUp.Text = "Back up";
            backUp.Dock = DockStyle.Bottom;
            backUp.Click += new EventHandler(backUp_Click);
            Controls.Add(listView);
            Controls.Add(backUp);
        }

        private void listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A new column sorts ascending; a second click on the same column flips the order.
            if (e.Column == sorter.SortColumn && sorter.Order == SortOrder.Ascending)
                sorter.Order = SortOrder.Descending;
            else
                sorter.Order = SortOrder.Ascending;
            sorter.SortColumn = e.Column;
            listView.Sort();
        }

        private void backUp_Click(object sender, EventArgs e)
        {
            List<string[]> rows = new List<string[]>();
            rows.Add(header);
            foreach (ListViewItem item in listView.Items)
            {
                string[] row = new string[item.SubItems.Count];
                for (int i = 0; i < row.Length; i++)
                    row[i] = item.SubItems[i].Text;
                rows.Add(row);
            }
            Directory.CreateDirectory(args[1]);
            CSVUtil.WriteCSV(Path.Combine(args[1], Path.GetFileName(args[0])), rows);
            new Myzip().dlZipDir(new string[] { Path.GetFullPath(args[1]), args[2], args[3] });
        }

        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new Example(args));
        }
    }
}
