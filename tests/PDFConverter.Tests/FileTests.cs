/*
 * Checks that the project's File class reports the size, extension and base name of a file on
 * disk.
 */
using System.IO;
using Xunit;

namespace PDFConverter.Tests
{
   public class FileTests
   {
      [Fact]
      public void SizeIsInWholeKilobytesAndTheExtensionKeepsItsCase()
      {
         string path = Path.Combine(TestFiles.NewFolder(), "Report.PDF");
         // 1535 bytes is just under 1.5 KB, so expecting a Size of 1 rules out rounding up to 2.
         System.IO.File.WriteAllBytes(path, new byte[1535]);
         File file = new File(path);
         Assert.Equal(1, file.Size);
         Assert.Equal("PDF", file.GetFileExtension());
         Assert.Equal("Report", file.GetFileNameWithoutExtension());
      }
   }
}
