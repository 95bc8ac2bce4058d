/*
 * Puts a recording xdg-open first on PATH, then checks what the program passes to it. A
 * double-click must pass the path of a picked input file. Each help command must pass the help
 * page address with its topic anchor. Because the opener runs in its own process and writes its
 * record later, opened() waits for the lines.
 */
using System.IO;
using System.Windows.Forms;
using FileBrowser;
using PDFConverter.DockingForms.FileViewForm;
using Xunit;

namespace PDFConverter.Tests
{
   /// <summary>What the program hands to the desktop's opener.</summary>
   public class OpenerTests
   {
      /// <summary>
      /// Waits until the record file has exactly count lines, one per call of the opener, then
      /// returns them in call order.
      /// </summary>
      private static string[] opened(string record, int count)
      {
         Assert.True(TestFiles.PumpUntil(() => System.IO.File.Exists(record) && System.IO.File.ReadAllLines(record).Length == count));
         return System.IO.File.ReadAllLines(record);
      }

      [Fact]
      public void DoubleClickOpensTheFirstPickedFile()
      {
         string record = TestFiles.RecordOpener();
         string folder = TestFiles.NewFolder();
         string first = TestFiles.MakePdf(folder, "first.pdf", 1);
         using (InputFileViewForm view = new InputFileViewForm())
         {
            view.Show();
            view.AddListViewItems(new ListViewItem[] { new ListViewItem { Tag = TestFiles.MakePdf(folder, "other.pdf", 1) }, new ListViewItem { Tag = first } });
            BrowserListView list = TestFiles.Field<BrowserListView>(view, "m_fileListView");
            list.Items[1].Selected = true;
            // The second item, holding first.pdf, is picked before the top one, and the
            // double-click must open the file picked first rather than the first in the list.
            list.Items[0].Selected = true;
            // OnMouseDoubleClick is protected, so it is called by reflection with a left
            // double-click at (1, 1).
            TestFiles.Call(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
            Assert.Equal(new string[] { first }, opened(record, 1));
         }
      }

      [Fact]
      public void HelpCommandsOpenTheHelpPageAtTheirTopics()
      {
         string record = TestFiles.RecordOpener();
         ProgramHelp.ShowContents();
         // Waiting for each line before the next call keeps the record in the same order as the
         // topics.
         opened(record, 1);
         ProgramHelp.ShowGettingStarted();
         opened(record, 2);
         ProgramHelp.ShowTechnicalSupport();
         opened(record, 3);
         ProgramHelp.ShowOrderingInformation();
         string[] lines = opened(record, 4);

         string page = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Help.html");
         string text = System.IO.File.ReadAllText(page);
         string[] topics = { "contents", "gettingstarted", "technicalsupport", "orderinginformation" };
         for (int i = 0; i < topics.Length; i++)
         {
            // Each line is the file URI of Help.html beside the program, plus "#" and the topic,
            // and the page must hold an element with that id.
            Assert.Equal(new System.Uri(page).AbsoluteUri + "#" + topics[i], lines[i]);
            Assert.Contains("id=\"" + topics[i] + "\"", text);
         }
      }
   }
}
