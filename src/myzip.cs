using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace feixinBackUp
{
   public class Myzip
    {
       ZipOutputStream zos;

          /// <summary>
          /// args[0] is the folder to pack and args[1] the zip path. Every file under the folder,
          /// including subfolders, goes into the password-protected archive.
          /// args[2] is the archive's password.
          /// </summary>
          public void dlZipDir(string[] args)
        {
            using (zos = new ZipOutputStream(File.Create(args[1])))//此行可能需要引入命名空间System.IO
            {
                zos.Password = args[2];
                // The trailing separator lets the Replace below turn full paths into relative entry
                // names, e.g. C:\bak\a\b.txt becomes a\b.txt, and /bak/a/b.txt becomes a/b.txt.
                strBaseDir = args[0] + Path.DirectorySeparatorChar;
                addZipEntry(strBaseDir);
                zos.Finish();
                zos.Close();
            }
        }

        private string strBaseDir = "";

        private void addZipEntry(string PathStr)
        {
            DirectoryInfo theFolder = new DirectoryInfo(PathStr);
            // Subfolders are packed first, so their files come before this folder's own files in
            // the archive.
            foreach (DirectoryInfo NextFolder in theFolder.GetDirectories())
                this.addZipEntry(NextFolder.FullName);
            foreach (FileInfo NextFile in theFolder.GetFiles())
            {
                using (FileStream fileStreamIn = File.OpenRead(NextFile.FullName))// 打开源文件
                {
                    // Each file is read into memory whole before it is written.
                    byte[] buffer = new byte[fileStreamIn.Length];
                    fileStreamIn.Read(buffer, 0, buffer.Length);
                    string strEntryName = NextFile.FullName.Replace(strBaseDir, "");
                    ZipEntry entry = new ZipEntry(strEntryName); 
                    entry.Size = fileStreamIn.Length;               // 设置压缩Entry的Size属性 
                    zos.PutNextEntry(entry);                        // 写入压缩文件Header信息 
                    zos.Write(buffer, 0, buffer.Length);            // 写入压缩文件主体内容 
                    fileStreamIn.Close();
                }
            }
        }



    }
}
