/*
 * Checks that CSVUtil gives back, from a temporary file, fields that hold a comma, quotes or
 * nothing, exactly as written.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace feixinBackUp
{
    public class CSVUtilTests
    {
        [Fact]
        public void ReadCSV_givesBackWrittenAndAppendedRows()
        {
            string filePathName = Path.GetTempFileName();
            CSVUtil.WriteCSV(filePathName, new List<string[]> { new[] { "id", "text", "date" }, new[] { "1", "Hello, world", "2009-05-01" } });
            // The second call appends to the rows already written; the empty row in it is expected
            // not to come back when the file is read.
            CSVUtil.WriteCSV(filePathName, true, new List<string[]> { new string[0], new[] { "2", "say \"hi\"", "" } });

            List<string[]> rows = CSVUtil.ReadCSV(filePathName);

            Assert.Equal(new[] { new[] { "id", "text", "date" }, new[] { "1", "Hello, world", "2009-05-01" }, new[] { "2", "say \"hi\"", "" } }, rows);
            File.Delete(filePathName);
        }
    }
}
