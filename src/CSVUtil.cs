using System;
using System.Collections.Generic;// List<T>
using System.Linq;
using System.Text;
using System.IO; // File、FileStream
using System.Text.RegularExpressions;

namespace feixinBackUp 
{
    /// <summary>
    /// The private constructor leaves only the static read and write helpers.
    /// </summary>
    public class CSVUtil
    {
        private CSVUtil()
        {
        }

        #region 写csv文件
        public static void WriteCSV(string filePathName, List<string[]> ls)  // 开启覆盖[1]
        {
            // Overwrites any existing file instead of appending.
            WriteCSV(filePathName, false, ls);
        }

        /// <summary>
        /// 将数据写入到CSV文件
        /// </summary>
        /// <param name="filePathName">CSV文件执行整个的路径名</param>
        public static void WriteCSV(string filePathName, bool append, List<string[]> ls)
        {
            // Text is written in the system's default ANSI code page.
            using (StreamWriter writer = new StreamWriter(filePathName, append, Encoding.Default))
            {
                foreach (string[] str in ls)
                {
                    // A field that holds a comma or a double quote is written inside double quotes, its own
                    // quotes doubled.
                    writer.WriteLine(string.Join(",", str.Select(f => f.Contains(",") || f.Contains("\"") ? "\"" + f.Replace("\"", "\"\"") + "\"" : f)));
                }
                writer.Flush();
                writer.Close();
            }
        }
        #endregion

        #region 读csv文件
        public static List<string[]> ReadCSV(string filePathName)
        {
            List<string[]> info = new List<string[]>();
            StreamReader reader = new StreamReader(filePathName);

            string rec="";
            while (rec != null)
            {
                rec = reader.ReadLine();
                // Empty lines are skipped, and each remaining line is split at the commas outside double
                // quotes; a quoted field is read back without its quotes, doubled quotes made single.
                if (rec != null && rec.Length > 0) info.Add(Regex.Split(rec, ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)").Select(f => f.StartsWith("\"") ? f.Substring(1, f.Length - 2).Replace("\"\"", "\"") : f).ToArray());
            }

            reader.Close();
            return info;
        }
        #endregion

        public class Row
        {
            private int column1;
            private int column2;
            private double column3;
            private string column4;
            public int Column1
            {
                get { return column1; }
                set { column1 = value; }
            }
            public int Column2
            {
                get { return column2; }
                set { column2 = value; }
            }
            public double Column3
            {
                get { return column3; }
                set { column3 = value; }
            }
            public string Column4
            {
                get { return column4; }
                set { column4 = value; }
            }
        }
    }
}
