using System;
using System.Collections;
using System.Windows.Forms;

namespace PDFConverter
{
   public delegate void InputFilesChangedEventHandler(object sender, InputFileChangedEventArgs e);

   /// <summary>Files handed to the convert list; each item's Tag is the file path.</summary>
   public class InputFileChangedEventArgs : EventArgs
   {
      private ListViewItem[] m_items;

      public InputFileChangedEventArgs(ListViewItem[] items)
      {
         m_items = items;
      }

      public ListViewItem[] Items
      {
         get { return m_items; }
      }
   }

   public delegate void SelectedFileChangedEventHandler(object sender, SelectedFileChangedEventArgs e);

   /// <summary>The selected items of a file panel, in the order they were picked.</summary>
   public class SelectedFileChangedEventArgs : EventArgs
   {
      private ArrayList m_selectedFiles;

      public SelectedFileChangedEventArgs(ArrayList selectedFiles)
      {
         m_selectedFiles = selectedFiles;
      }

      public ArrayList SelectedFiles
      {
         get { return m_selectedFiles; }
      }
   }

   public delegate void SelectingPageChangedEventHandler(object sender, SelectingPageChangedEventArgs e);

   /// <summary>The zero-based page chosen in the preview.</summary>
   public class SelectingPageChangedEventArgs : EventArgs
   {
      private int m_pageIndex;

      public SelectingPageChangedEventArgs(int pageIndex)
      {
         m_pageIndex = pageIndex;
      }

      public int PageIndex
      {
         get { return m_pageIndex; }
      }
   }

   public delegate void CurrentConvertingFileChangedEventHandler(object sender, CurrentConvertingFileChangedEventArgs e);

   /// <summary>The file the converter starts on.</summary>
   public class CurrentConvertingFileChangedEventArgs : EventArgs
   {
      private File m_file;

      public CurrentConvertingFileChangedEventArgs(File file)
      {
         m_file = file;
      }

      public File File
      {
         get { return m_file; }
      }
   }

   public delegate void OutputConvertedFileChangedEventHandler(object sender, OutputConvertedFileChangedEventArgs e);

   /// <summary>A file the converter has written, with a line telling of it for the progress dialog.</summary>
   public class OutputConvertedFileChangedEventArgs : EventArgs
   {
      private File m_file;
      private string m_additionalInformation;

      public OutputConvertedFileChangedEventArgs(File file, string additionalInformation)
      {
         m_file = file;
         m_additionalInformation = additionalInformation;
      }

      public File File
      {
         get { return m_file; }
      }

      public string AdditionalInformation
      {
         get { return m_additionalInformation; }
      }
   }
}
