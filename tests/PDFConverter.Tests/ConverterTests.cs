/*
 * Runs PDF2ImageConverter end to end: each test gets reset settings, builds a converter over PDFs
 * made in a fresh folder, hooks its events, starts Convert and pumps messages until
 * CompleteConverting fires. It then checks the order of events and the images written. A settings
 * test checks that defaults load and that saved values survive a reload.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PDFConverter.Properties;
using Xunit;

namespace PDFConverter.Tests
{
   public class ConverterTests
   {
      public ConverterTests()
      {
         TestFiles.ResetSettings();
         // The converter raises its events on the thread that started it, as on the main window's.
         SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
      }

      /// <summary>
      /// Builds a converter for the given output folder and format, queueing each file as its own
      /// list item whose Tag holds the path.
      /// </summary>
      private static PDF2ImageConverter converter(string output, string format, params string[] files)
      {
         PDF2ImageConverter converter = new PDF2ImageConverter();
         converter.Settings.OutputFolder = output;
         converter.Settings.ImageFormat = format;
         foreach (string file in files)
            converter.AddListViewItems(new ListViewItem[] { new ListViewItem { Tag = file } });
         return converter;
      }

      [Fact]
      public void ConvertWritesEveryPageInTheChosenFormatAndPassesOverUnreadableFiles()
      {
         string folder = TestFiles.NewFolder();
         string broken = Path.Combine(folder, "broken.pdf");
         System.IO.File.WriteAllText(broken, "no pdf here");
         string output = Path.Combine(folder, "images");
         // Pages 2 + 0 + 3 give the five images counted below: the broken file is still announced
         // but writes nothing, and the run goes on to two.pdf.
         PDF2ImageConverter converter = ConverterTests.converter(output, "Jpeg",
            TestFiles.MakePdf(folder, "one.pdf", 2), broken, TestFiles.MakePdf(folder, "two.pdf", 3));

         List<string> events = new List<string>();
         bool done = false;
         converter.StartConverting += delegate { events.Add("start"); };
         converter.CurrentConvertingFileChanged += delegate(object sender, CurrentConvertingFileChangedEventArgs e) { events.Add(e.File.GetFileName()); };
         converter.OutputConvertedFileChanged += delegate(object sender, OutputConvertedFileChangedEventArgs e) { events.Add(e.File.GetFileName() + " " + e.AdditionalInformation); };
         converter.CompleteConverting += delegate { events.Add("complete"); done = true; };
         // The events are posted through the context set in the constructor, so they reach these
         // handlers only while messages are pumped below.
         converter.Convert();

         Assert.True(TestFiles.PumpUntil(() => done));
         // Each image is named as the source name, an underscore and the one-based page number,
         // with the format's lower-case extension, and is reported as "Page n of total".
         Assert.Equal(new string[] { "start", "one.pdf", "one_1.jpeg Page 1 of 2", "one_2.jpeg Page 2 of 2", "broken.pdf",
            "two.pdf", "two_1.jpeg Page 1 of 3", "two_2.jpeg Page 2 of 3", "two_3.jpeg Page 3 of 3", "complete" }, events);
         Assert.Equal(5, Directory.GetFiles(output).Length);
         // Checks the encoded content, not only the extension.
         using (Image image = Image.FromFile(Path.Combine(output, "two_3.jpeg")))
            Assert.Equal(ImageFormat.Jpeg, image.RawFormat);
      }

      [Fact]
      public void StopConvertingEndsTheRunEarly()
      {
         string folder = TestFiles.NewFolder();
         string output = Path.Combine(folder, "images");
         PDF2ImageConverter converter = ConverterTests.converter(output, "Png", TestFiles.MakePdf(folder, "long.pdf", 20));
         bool done = false;
         // Asks to stop as soon as the first page is reported, and the run must still raise
         // CompleteConverting.
         converter.OutputConvertedFileChanged += delegate { converter.StopConverting(); };
         converter.CompleteConverting += delegate { done = true; };
         converter.Convert();

         Assert.True(TestFiles.PumpUntil(() => done));
         // At least the page that triggered the stop is written, but fewer than all 20.
         Assert.InRange(Directory.GetFiles(output).Length, 1, 19);
      }

      [Fact]
      public void SettingsAreKeptWithWorkingDefaults()
      {
         PDF2ImageConverter converter = new PDF2ImageConverter();
         converter.Settings.Load();
         Assert.Equal("Png", converter.Settings.ImageFormat);
         Assert.EndsWith("PDFConverter", converter.Settings.OutputFolder);

         converter.Settings.OutputFolder = "/tmp/chosen";
         converter.Settings.ImageFormat = "Gif";
         converter.Settings.Save();
         // Reload drops the values held in memory, so the new converter sees only what Save
         // stored.
         Settings.Default.Reload();
         PDF2ImageConverter again = new PDF2ImageConverter();
         again.Settings.Load();
         Assert.Equal("/tmp/chosen", again.Settings.OutputFolder);
         Assert.Equal("Gif", again.Settings.ImageFormat);
      }
   }
}
