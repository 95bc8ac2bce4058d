/*
 * Drives the folder tree window on its own. Setting CurrentFolderPath must raise
 * SelectedFolderChanged and fill the input item list with the folder's PDF files. The saved names
 * "Desktop", "My Computer" and "/" must select matching tree nodes.
 */
using System.IO;
using System.Windows.Forms;
using FileBrowser;
using Xunit;

namespace PDFConverter.Tests
{
   public class FolderTreeViewFormTests
   {
      [Fact]
      public void SelectingAFolderListsItsPdfFilesOnly()
      {
         string folder = TestFiles.NewFolder();
         string a = TestFiles.MakePdf(folder, "a.pdf", 1);
         string b = TestFiles.MakePdf(folder, "B.PDF", 1);
         System.IO.File.WriteAllText(Path.Combine(folder, "c.txt"), "text");
         // A folder whose name ends in .pdf, holding a PDF of its own, must not appear among the
         // files.
         TestFiles.MakePdf(Directory.CreateDirectory(Path.Combine(folder, "sub.pdf")).FullName, "inner.pdf", 1);
         using (FolderTreeViewForm tree = new FolderTreeViewForm())
         {
            tree.Show();
            string selected = null;
            // The handler is attached before the path is set, so the event raised by that
            // assignment is caught.
            tree.SelectedFolderChanged += delegate(object sender, PDFConverter.DockingForms.FolderTreeForm.SelectedFolderChangedEventArgs e) { selected = e.Path; };
            tree.CurrentFolderPath = folder;

            Assert.Equal(folder, selected);
            ListViewItem[] files = tree.FileListViewItemsForInput;
            // Only a.pdf and B.PDF count: the extension matches in any case, while c.txt and the
            // sub.pdf folder are left out.
            Assert.Equal(2, files.Length);
            Assert.Equal(a, files[0].Tag);
            Assert.Equal(b, files[1].Tag);
            Assert.Equal("pdf", files[1].ImageKey);
            Assert.Equal("B.PDF", files[1].Text);
            // The size column holds whole kilobytes from integer division, followed by " Kb".
            Assert.Equal(new FileInfo(b).Length / 1024 + " Kb", files[1].SubItems[1].Text);
         }
      }

      [Fact]
      public void SavedPathsSelectTheirFoldersAndAMissingOneNothing()
      {
         using (FolderTreeViewForm tree = new FolderTreeViewForm())
         {
            tree.Show();
            BrowserTreeView view = TestFiles.Field<BrowserTreeView>(tree, "m_folderTreeView");
            tree.CurrentFolderPath = "Desktop";
            Assert.Equal("Desktop", view.SelectedNode.Text);
            tree.CurrentFolderPath = "My Computer";
            Assert.Equal("My Computer", view.SelectedNode.Text);
            tree.CurrentFolderPath = "/";
            Assert.Equal("/", view.SelectedNode.Text);
            tree.CurrentFolderPath = Path.Combine(TestFiles.NewFolder(), "missing");
            // A path that does not exist leaves the previous node, here "/", selected.
            Assert.Equal("/", view.SelectedNode.Text);
         }
      }
   }
}
