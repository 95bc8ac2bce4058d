/*
 * Tests reading PDFs through PDFFile and the preview window: details, page count, rendered pages,
 * the unreadable-file case, memory over repeated renders, page navigation events, and the image
 * format chosen for saving. Each test calls Initialize on a PDFFile before asking it for details,
 * pages or images.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using PDFConverter.Properties;
using UglyToad.PdfPig;
using Xunit;

namespace PDFConverter.Tests
{
   public class PreviewTests
   {
      [Fact]
      public void PdfFileGivesItsDetailsPageCountAndPages()
      {
         PDFFile pdf = new PDFFile(TestFiles.MakePdf(TestFiles.NewFolder(), "report.pdf", 2));
         pdf.Initialize();
         string[] information = pdf.GetInformation();
         // Six detail lines come back, and only title, subject, author and keywords, as set by
         // MakePdf, are checked.
         Assert.Equal(6, information.Length);
         Assert.Equal("Title: report", information[0]);
         Assert.Equal("Subject: Subject", information[1]);
         Assert.Equal("Author: Author", information[2]);
         Assert.Equal("Keywords: one, two", information[5]);
         Assert.Equal(2, pdf.GetPageCount());

         // Copying into a Bitmap makes GetPixel available on the rendered image.
         using (Bitmap page = new Bitmap(pdf.GetImage(1)))
         {
            Assert.Equal(new Size(595, 842), page.Size);
            bool written = false;
            // The text is drawn 700 points up on an 842-point page, so in the image it sits about
            // 142 rows from the top, inside the 200 rows scanned. Every second column is checked.
            for (int x = 0; x < page.Width && !written; x += 2)
               for (int y = 0; y < 200 && !written; y++)
                  written = page.GetPixel(x, y).GetBrightness() < 0.5f;
            Assert.True(written);
         }
      }

      [Fact]
      public void PagesAndPlaceholdersDrawnAgainAndAgainGiveBackTheirMemory()
      {
         PDFFile pdf = new PDFFile(TestFiles.MakePdf(TestFiles.NewFolder(), "pages.pdf", 1));
         pdf.Initialize();
         // One render before measuring keeps one-time costs out of the comparison.
         pdf.GetImage(0).Dispose();
         long before = memoryInUse();
         for (int i = 0; i < 40; i++)
         {
            pdf.GetImage(0).Dispose();
            pdf.GetLoadingImage().Dispose();
         }
         // 40L << 20 is 40 MiB spread over 40 pages and 40 placeholders, so on average less than
         // 0.5 MiB may remain per render.
         Assert.InRange(memoryInUse() - before, long.MinValue, 40L << 20);
      }

      private static long memoryInUse()
      {
         // Collecting and running finalizers first means only memory still in use is counted.
         GC.Collect();
         GC.WaitForPendingFinalizers();
         using (Process process = Process.GetCurrentProcess())
            return process.WorkingSet64;
      }

      [Fact]
      public void FileThatIsNoPdfShowsItsErrorText()
      {
         string path = Path.Combine(TestFiles.NewFolder(), "broken.pdf");
         System.IO.File.WriteAllText(path, "no pdf here");
         string expected = null;
         try
         {
            // The expected text is the message PdfPig itself throws for this file.
            PdfDocument.Open(System.IO.File.ReadAllBytes(path));
         }
         catch (Exception ex)
         {
            expected = ex.Message;
         }

         PDFFile pdf = new PDFFile(path);
         pdf.Initialize();
         Assert.Equal(new string[] { expected }, pdf.GetInformation());
         Assert.Equal(0, pdf.GetPageCount());
         // The image given for an unreadable file is 300 pixels wide.
         Assert.Equal(300, pdf.GetImage(0).Width);
      }

      [Fact]
      public void PageButtonsAndBoxRaiseTheChosenPage()
      {
         using (PreviewForm preview = new PreviewForm())
         {
            preview.Show();
            List<int> pages = new List<int>();
            preview.SelectingPageChanged += delegate(object sender, SelectingPageChangedEventArgs e) { pages.Add(e.PageIndex); };
            Button next = TestFiles.Field<Button>(preview, "m_buttonNext");
            Button previous = TestFiles.Field<Button>(preview, "m_buttonPrevious");

            // Setting Maximum to 3 raises page 0 at once. Next, next, previous and picking the
            // first box entry then raise 1, 2, 1 and 0, matching the list checked below.
            preview.Maximum = 3;
            Assert.False(previous.Enabled);
            next.PerformClick();
            next.PerformClick();
            Assert.False(next.Enabled);
            Assert.True(previous.Enabled);
            previous.PerformClick();
            TestFiles.Field<ComboBox>(preview, "m_pageCountComboBox").SelectedIndex = 0;
            Assert.Equal(new int[] { 0, 1, 2, 1, 0 }, pages);
         }
      }

      [Fact]
      public void SaveImageAsTakesTheFormatOfTheTypedExtension()
      {
         using (PreviewForm preview = new PreviewForm())
         {
            foreach (string extension in new string[] { "bmp", "emf", "gif", "jpeg", "png", "tiff" })
               Assert.Contains("*." + extension, Resources.imageFilter);
            // The extension's case does not matter: "JPEG" and "tiff" map to their formats, but
            // "jpg" falls back to Bmp.
            Assert.Equal(ImageFormat.Jpeg, TestFiles.Call(preview, "imageFormat", "page.JPEG"));
            Assert.Equal(ImageFormat.Tiff, TestFiles.Call(preview, "imageFormat", "page.tiff"));
            Assert.Equal(ImageFormat.Bmp, TestFiles.Call(preview, "imageFormat", "page.jpg"));
         }
      }
   }
}
