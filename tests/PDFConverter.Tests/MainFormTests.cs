/*
 * Starts the real main window and drives it through its menu items, docking panes and input list,
 * reading private fields by name to check what a user would see. The constructor resets the
 * settings, start() shows a form, and each test disposes its form at the end of a using block. One
 * test closes a form and opens a second one, to check that the layout, window bounds and folder
 * saved at closing come back.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FileBrowser;
using PDFConverter.DockingForms;
using PDFConverter.Properties;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace PDFConverter.Tests
{
   /// <summary>The main window as a user starts and drives it.</summary>
   public class MainFormTests
   {
      /// <summary>
      /// xUnit builds a new instance for each test, so every test starts from default settings
      /// whatever an earlier test left in memory.
      /// </summary>
      public MainFormTests()
      {
         TestFiles.ResetSettings();
      }

      private static MainForm start()
      {
         MainForm form = new MainForm();
         form.Show();
         // Messages queued by showing the form are handled here, before the test inspects the
         // form.
         Application.DoEvents();
         return form;
      }

      private static WindowsContainer windows(MainForm form)
      {
         return TestFiles.Field<WindowsContainer>(form, "m_windows");
      }

      private static ToolStripMenuItem item(MainForm form, string name)
      {
         return TestFiles.Field<ToolStripMenuItem>(form, name);
      }

      private static BrowserListView inputList(MainForm form)
      {
         // The list control inside the input file window is reached through two private fields:
         // the form's m_windows, then that window's m_fileListView.
         return TestFiles.Field<BrowserListView>(windows(form).InputFileView, "m_fileListView");
      }

      [Fact]
      public void StartShowsTheFiveWindowsDocked()
      {
         using (MainForm form = start())
         {
            WindowsContainer w = windows(form);
            Assert.Equal(DockState.DockLeft, w.FolderTreeView.DockState);
            Assert.Equal(DockState.Document, w.InputFileView.DockState);
            Assert.Equal(DockState.Document, w.OutputFileView.DockState);
            Assert.Equal(DockState.DockRight, w.Preview.DockState);
            Assert.Equal(DockState.DockRight, w.PropertiesView.DockState);
            foreach (ToolWindow window in new ToolWindow[] { w.FolderTreeView, w.InputFileView, w.OutputFileView, w.Preview, w.PropertiesView })
               Assert.True(window.Visible, window.Text);
            Assert.Equal("Ready", TestFiles.Field<ToolStripStatusLabel>(form, "m_toolStripStatusLabel").Text);
         }
      }

      [Fact]
      public void TrialEditionKeepsRegistrationHidden()
      {
         using (MainForm form = start())
         {
            Assert.EndsWith(" Trial", form.Text);
            Assert.False(item(form, "m_registrationToolStripMenuItem").Available);
            Assert.False(Registration.IsRegister);
         }
      }

      [Fact]
      public void ViewMenuHidesAndShowsBarsAndWindows()
      {
         using (MainForm form = start())
         {
            WindowsContainer w = windows(form);
            ToolStripMenuItem preview = item(form, "m_previewToolStripMenuItem");
            // Each click flips both the window's visibility and the item's check mark, so two
            // clicks restore the starting state.
            preview.PerformClick();
            Assert.False(w.Preview.Visible);
            Assert.False(preview.Checked);
            preview.PerformClick();
            Assert.True(w.Preview.Visible);
            Assert.True(preview.Checked);

            item(form, "m_toolbarToolStripMenuItem").PerformClick();
            Assert.False(TestFiles.Field<ToolStrip>(form, "m_toolBar").Visible);

            // The close box of a caption hides the window; it stays to be shown again.
            w.PropertiesView.Pane.CloseActiveContent();
            Assert.False(w.PropertiesView.IsDisposed);
            // The Information menu item tracks the properties window, so hiding the window by its
            // close box also clears this check mark.
            Assert.False(item(form, "m_informationToolStripMenuItem").Checked);

            // Initialize brings back the default layout: the hidden properties window is shown and
            // docked right again, and the toolbar hidden above is visible again.
            item(form, "m_initializeToolStripMenuItem").PerformClick();
            Assert.True(w.PropertiesView.Visible);
            Assert.Equal(DockState.DockRight, w.PropertiesView.DockState);
            Assert.True(item(form, "m_informationToolStripMenuItem").Checked);
            Assert.True(TestFiles.Field<ToolStrip>(form, "m_toolBar").Visible);
         }
      }

      [Fact]
      public void LayoutWindowAndFolderComeBackAtTheNextStart()
      {
         string folder = TestFiles.NewFolder();
         using (MainForm first = start())
         {
            item(first, "m_previewToolStripMenuItem").PerformClick();
            item(first, "m_statusBarToolStripMenuItem").PerformClick();
            first.Location = new Point(40, 30);
            first.Size = new Size(900, 700);
            // Float is not the output window's starting dock state, so finding it floating after
            // the restart shows the layout was stored.
            windows(first).OutputFileView.DockState = DockState.Float;
            windows(first).FolderTreeView.CurrentFolderPath = folder;
            // Closing the first form is expected to store the layout, bounds and folder in the
            // settings.
            first.Close();
         }
         // Reload drops the in-memory values and reads the stored ones, so the second form sees
         // only what the first one saved.
         Settings.Default.Reload();
         using (MainForm second = start())
         {
            WindowsContainer w = windows(second);
            Assert.False(w.Preview.Visible);
            Assert.False(item(second, "m_previewToolStripMenuItem").Checked);
            Assert.True(w.PropertiesView.Visible);
            Assert.Equal(DockState.DockRight, w.PropertiesView.DockState);
            Assert.Equal(DockState.DockLeft, w.FolderTreeView.DockState);
            Assert.Equal(DockState.Float, w.OutputFileView.DockState);
            // The saved layout string must hold no NUL characters.
            Assert.DoesNotContain("\0", Settings.Default.DockPanelData);
            Assert.False(TestFiles.Field<StatusStrip>(second, "m_statusBar").Visible);
            Assert.Equal(new Point(40, 30), second.Location);
            Assert.Equal(new Size(900, 700), second.Size);
            Assert.Equal(folder, w.FolderTreeView.CurrentFolderPath);
         }
      }

      [Fact]
      public void AddToConvertListTakesEachPdfOnce()
      {
         string folder = TestFiles.NewFolder();
         string a = TestFiles.MakePdf(folder, "a.pdf", 1);
         string b = TestFiles.MakePdf(folder, "B.PDF", 1);
         string text = Path.Combine(folder, "c.txt");
         System.IO.File.WriteAllText(text, "text");
         string other = TestFiles.MakePdf(TestFiles.NewFolder(), "d.Pdf", 1);
         using (MainForm form = start())
         {
            WindowsContainer w = windows(form);
            ConverterBase converter = TestFiles.Field<ConverterBase>(form, "m_converter");
            w.FolderTreeView.CurrentFolderPath = folder;
            item(form, "m_addToConvertListToolStripMenuItem").PerformClick();
            // The second click adds nothing: both PDFs are already listed, and the converter still
            // holds two files.
            item(form, "m_addToConvertListToolStripMenuItem").PerformClick();
            Assert.Equal(2, inputList(form).Items.Count);
            Assert.Equal(2, converter.FilesCount);

            // Files dropped from a file manager: the PDFs not listed yet are added.
            DataObject drop = new DataObject(DataFormats.FileDrop, new string[] { a, text, other });
            // The drop handler is private and is called by reflection. Of the three dropped paths,
            // a is already listed and c.txt is no PDF, so only the other file is added, giving 3.
            TestFiles.Call(w.InputFileView, "m_fileListView_DragDrop", inputList(form), new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
            Assert.Equal(3, inputList(form).Items.Count);
            Assert.Equal(3, converter.FilesCount);
            // The new file goes to the end, after the two added from the folder.
            Assert.Equal(new string[] { a, b, other }, new string[] { (string)inputList(form).Items[0].Tag, (string)inputList(form).Items[1].Tag, (string)inputList(form).Items[2].Tag });
            // The item text is the file name without its extension, so d.Pdf shows as "d".
            Assert.Equal("d", inputList(form).Items[2].Text);
            Assert.EndsWith(" Kb", inputList(form).Items[2].SubItems[1].Text);
         }
      }

      [Fact]
      public void RemoveSelectedFilesThenClearEmptiesBothLists()
      {
         string folder = TestFiles.NewFolder();
         string[] paths = { TestFiles.MakePdf(folder, "a.pdf", 1), TestFiles.MakePdf(folder, "b.pdf", 1), TestFiles.MakePdf(folder, "c.pdf", 1) };
         using (MainForm form = start())
         {
            WindowsContainer w = windows(form);
            ConverterBase converter = TestFiles.Field<ConverterBase>(form, "m_converter");
            w.FolderTreeView.CurrentFolderPath = folder;
            item(form, "m_addToConvertListToolStripMenuItem").PerformClick();

            BrowserListView list = inputList(form);
            // Items are picked in the order c, then a, and the window's SelectedItems follows the
            // order of picking, not the order of the list.
            list.Items[2].Selected = true;
            list.Items[0].Selected = true;
            Assert.Same(list.Items[2], w.InputFileView.SelectedItems[0]);
            // Removing takes both picked files out of the list and the converter, leaving only
            // b.pdf.
            item(form, "m_removeSelectedFilesToolStripMenuItem").PerformClick();
            Assert.Equal(1, list.Items.Count);
            Assert.Equal(paths[1], (string)list.Items[0].Tag);
            Assert.Equal(1, converter.FilesCount);
            Assert.Equal(paths[1], (converter.Files[0] as File).FilePath);
            Assert.Empty(w.InputFileView.SelectedItems);

            // Clear then empties the list and the converter, with nothing selected.
            item(form, "m_clearConvertListToolStripMenuItem").PerformClick();
            Assert.Empty(list.Items);
            Assert.Equal(0, converter.FilesCount);
         }
      }

      [Fact]
      public void PickingOneInputFileShowsItsPageAndDetails()
      {
         string folder = TestFiles.NewFolder();
         TestFiles.MakePdf(folder, "report.pdf", 3);
         TestFiles.MakePdf(folder, "second.pdf", 1);
         using (MainForm form = start())
         {
            WindowsContainer w = windows(form);
            w.FolderTreeView.CurrentFolderPath = folder;
            item(form, "m_addToConvertListToolStripMenuItem").PerformClick();
            ListBox information = TestFiles.Field<ListBox>(w.PropertiesView, "listBox");

            inputList(form).Items[0].Selected = true;
            // The details and page count show up later, so the test handles messages until six
            // information lines are shown and the preview's Maximum equals the three pages,
            // failing after 20 seconds.
            Assert.True(TestFiles.PumpUntil(() => information.Items.Count == 6 && w.Preview.Maximum == 3));
            Assert.Equal("Title: report", information.Items[0]);
            // 595 is the width in points of the A4 pages that MakePdf writes, so the preview holds
            // a page image of that width.
            Assert.True(TestFiles.PumpUntil(() => TestFiles.Field<Image>(w.Preview, "m_image") != null && TestFiles.Field<Image>(w.Preview, "m_image").Width == 595));

            // With two files picked both panes are blank.
            inputList(form).Items[1].Selected = true;
            // No pumping is needed here, because picking a second file blanks both panes at once.
            Assert.Empty(information.Items);
            Assert.Null(TestFiles.Field<Image>(w.Preview, "m_image"));
         }
      }
   }
}
