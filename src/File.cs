using System.Drawing;
using System.IO;

namespace PDFConverter
{
   /// <summary>
   /// One file on disk.
   /// </summary>
   public class File
   {
      private string m_filePath;

      public File(string path)
      {
         m_filePath = path;
      }

      public string FilePath
      {
         get { return m_filePath; }
      }

      /// <summary>
      /// The size in whole kilobytes, rounded down.
      /// </summary>
      public long Size
      {
         get { return new FileInfo(m_filePath).Length / 1024; }
      }

      /// <summary>
      /// The extension without its dot, in the case it has: "PDF" for "Report.PDF".
      /// </summary>
      public string GetFileExtension()
      {
         return Path.GetExtension(m_filePath).TrimStart('.');
      }

      public string GetFileName()
      {
         return Path.GetFileName(m_filePath);
      }

      public string GetFileNameWithoutExtension()
      {
         return Path.GetFileNameWithoutExtension(m_filePath);
      }

      public Icon GetIcon()
      {
         return Icon.ExtractAssociatedIcon(m_filePath);
      }
   }
}
