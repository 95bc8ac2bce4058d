/*
 * Carries the list items to remove from the convert list. ConverterBase.DeleteFiles casts each
 * element to ListViewItem and matches its Tag as the file path.
 */
using System;
using System.Collections;

namespace PDFConverter.DockingForms.FileViewForm
{
   public delegate void DeletingSelectedFilesEventHandler(object sender, DeletingSelectedFilesEventArgs e);

   /// <summary>The list items to remove from the convert list.</summary>
   public class DeletingSelectedFilesEventArgs : EventArgs
   {
      private ArrayList m_files;

      public DeletingSelectedFilesEventArgs(ArrayList files)
      {
         m_files = files;
      }

      public ArrayList Files
      {
         get { return m_files; }
      }
   }
}
