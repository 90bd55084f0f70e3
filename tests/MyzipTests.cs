/*
 * Builds a folder with a file at its top level and another in a subfolder, packs it with Myzip
 * using a password, then reopens the zip with SharpZipLib.
 */
using System;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace feixinBackUp
{
    public class MyzipTests
    {
        [Fact]
        public void dlZipDir_packsFolderWithPassword()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "a.txt"), "hello");
            File.WriteAllText(Path.Combine(folder, "sub", "b.txt"), "world");
            string zipPath = folder + ".zip";

            // The argument order is folder, zip path, password, the same order Example passes
            // them.
            new Myzip().dlZipDir(new string[] { folder, zipPath, "pass word" });

            using (ZipFile zip = new ZipFile(zipPath))
            {
                // The password is set on the reader so that the entries' contents can be opened.
                zip.Password = "pass word";
                ZipEntry[] entries = zip.Cast<ZipEntry>().ToArray();
                // Names are relative to the packed folder with forward slashes, and the
                // subfolder's file is expected to come first.
                Assert.Equal(new[] { "sub/b.txt", "a.txt" }, entries.Select(entry => entry.Name));
                Assert.Equal(new[] { "world", "hello" }, entries.Select(entry => new StreamReader(zip.GetInputStream(entry)).ReadToEnd()));
            }
            Directory.Delete(folder, true);
            File.Delete(zipPath);
        }
    }
}
