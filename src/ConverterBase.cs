using System;
using System.Collections;
using System.Windows.Forms;

namespace PDFConverter
{
   /// <summary>
   /// A converter of the files on the convert list. The list is kept in step with the input panel:
   /// each path once. Convert works off the window's thread and raises the events on it.
   /// </summary>
   public abstract class ConverterBase
   {
      private ArrayList m_files = new ArrayList();

      public event EventHandler StartConverting;
      public event CurrentConvertingFileChangedEventHandler CurrentConvertingFileChanged;
      public event OutputConvertedFileChangedEventHandler OutputConvertedFileChanged;
      public event EventHandler CompleteConverting;

      /// <summary>The files to convert, as PDFConverter.File.</summary>
      public ArrayList Files
      {
         get { return m_files; }
      }

      public int FilesCount
      {
         get { return m_files.Count; }
      }

      /// <summary>Adds the items' files (the Tag is the path) that are not listed yet.</summary>
      public void AddListViewItems(ListViewItem[] items)
      {
         foreach (ListViewItem item in items)
         {
            if (indexOf(item.Tag as string) < 0)
               m_files.Add(new File(item.Tag as string));
         }
      }

      /// <summary>Removes the items' files. The list given is left as it is.</summary>
      public void DeleteFiles(ArrayList items)
      {
         foreach (ListViewItem item in items)
         {
            int index = indexOf(item.Tag as string);
            if (index >= 0)
               m_files.RemoveAt(index);
         }
      }

      public abstract void Convert();

      /// <summary>Stops a running conversion after the current page.</summary>
      public abstract void StopConverting();

      public abstract void ShowSettingsDialog();

      protected void OnStartConverting(EventArgs e)
      {
         if (StartConverting != null)
            StartConverting(this, e);
      }

      protected void OnCurrentConvertingFileChanged(CurrentConvertingFileChangedEventArgs e)
      {
         if (CurrentConvertingFileChanged != null)
            CurrentConvertingFileChanged(this, e);
      }

      protected void OnOutputConvertedFileChanged(OutputConvertedFileChangedEventArgs e)
      {
         if (OutputConvertedFileChanged != null)
            OutputConvertedFileChanged(this, e);
      }

      protected void OnCompleteConverting(EventArgs e)
      {
         if (CompleteConverting != null)
            CompleteConverting(this, e);
      }

      private int indexOf(string path)
      {
         for (int i = 0; i < m_files.Count; i++)
         {
            if ((m_files[i] as File).FilePath == path)
               return i;
         }
         return -1;
      }
   }
}
