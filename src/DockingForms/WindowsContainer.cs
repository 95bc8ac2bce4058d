using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using PDFConverter.DockingForms.FileViewForm;
using WeifenLuo.WinFormsUI.Docking;

namespace PDFConverter.DockingForms
{
   /// <summary>
   /// The docked windows that SetVisibleWindow shows or hides.
   /// </summary>
   public enum FormType
   {
      FolderTreeViewForm,
      InputListFileForm,
      OutputListFileForm,
      PropertiesForm,
      PreviewForm
   }

   /// <summary>
   /// Holds the five docked windows of the main window and places them on its dock panel.
   /// </summary>
   public class WindowsContainer
   {
      private DockPanel m_dockPanel;
      private FolderTreeViewForm m_folderTreeView = new FolderTreeViewForm();
      private InputFileViewForm m_inputFileView = new InputFileViewForm();
      private OutputFileViewForm m_outputFileView = new OutputFileViewForm();
      private PreviewForm m_preview = new PreviewForm();
      private PropertiesForm m_propertiesView = new PropertiesForm();

      public WindowsContainer(DockPanel dockPanel)
      {
         m_dockPanel = dockPanel;
      }

      public FolderTreeViewForm FolderTreeView
      {
         get { return m_folderTreeView; }
      }

      public InputFileViewForm InputFileView
      {
         get { return m_inputFileView; }
      }

      public OutputFileViewForm OutputFileView
      {
         get { return m_outputFileView; }
      }

      public PreviewForm Preview
      {
         get { return m_preview; }
      }

      public PropertiesForm PropertiesView
      {
         get { return m_propertiesView; }
      }

      /// <summary>
      /// The default arrangement: the folder tree at the left, the input files over the output
      /// files in the middle, the preview over the information at the right.
      /// </summary>
      public void Load()
      {
         Resize();
         // A hidden window is shown where it was first: moved straight into a new pane it
         // would not tell that it became visible.
         foreach (ToolWindow window in windows())
         {
            if (window.DockPanel != null)
               window.Show(m_dockPanel);
         }
         m_folderTreeView.Show(m_dockPanel, DockState.DockLeft);
         m_inputFileView.Show(m_dockPanel, DockState.Document);
         m_outputFileView.Show(m_inputFileView.Pane, DockAlignment.Bottom, 0.4);
         m_preview.Show(m_dockPanel, DockState.DockRight);
         m_propertiesView.Show(m_preview.Pane, DockAlignment.Bottom, 0.3);
      }

      /// <summary>
      /// The side docks take a fifth of the panel's width each, as the designer placed them.
      /// </summary>
      public void Resize()
      {
         if (m_dockPanel.Width > 0)
            m_dockPanel.DockLeftPortion = m_dockPanel.DockRightPortion = m_dockPanel.Width / 5;
      }

      /// <summary>
      /// Closing a window from its caption hides it, so the View menu can show it again.
      /// </summary>
      public void HideOnCloseForm()
      {
         foreach (ToolWindow window in windows())
            window.HideOnClose = true;
      }

      public void SetVisibleWindow(FormType type, bool visible)
      {
         ToolWindow window = windows()[(int)type];
         if (visible)
            window.Show(m_dockPanel);
         else
            window.Hide();
      }

      public void AddInputListFiles(ListViewItem[] items)
      {
         m_inputFileView.AddListViewItemsIfNotExists(items);
      }

      public void DeleteInputFiles(ArrayList items)
      {
         m_inputFileView.DeleteListViewItems(items);
      }

      public void ClearInputFileList()
      {
         m_inputFileView.ClearListViewItems();
      }

      public void AddOutputListFiles(ListViewItem[] items)
      {
         m_outputFileView.AddListViewItems(items);
      }

      public void SetPreview(Image image)
      {
         onWindowThread(delegate
         {
            m_preview.Image = image;
            m_preview.Draw();
         });
      }

      public void SetPageCount(int count)
      {
         onWindowThread(delegate { m_preview.Maximum = count; });
      }

      public void SetPropertiesInfo(string[] information)
      {
         onWindowThread(delegate { m_propertiesView.ShowInformation(information); });
      }

      public void ClearPropertiesInfo()
      {
         m_propertiesView.ClearInformation();
      }

      /// <summary>In the order of FormType.</summary>
      private ToolWindow[] windows()
      {
         return new ToolWindow[] { m_folderTreeView, m_inputFileView, m_outputFileView, m_propertiesView, m_preview };
      }

      /// <summary>
      /// The main window's worker threads hand their results here; the change is made on the
      /// windows' own thread.
      /// </summary>
      private void onWindowThread(MethodInvoker change)
      {
         if (m_dockPanel.InvokeRequired)
            m_dockPanel.BeginInvoke(change);
         else
            change();
      }
   }
}
