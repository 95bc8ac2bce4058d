using System;
using System.Windows.Forms;
using ShellDll;

namespace PDFConverter.DockingForms.FolderTreeForm
{
   public delegate void SelectedFolderChangedEventHandler(object sender, SelectedFolderChangedEventArgs e);

   /// <summary>The folder selected in the folder tree.</summary>
   public class SelectedFolderChangedEventArgs : EventArgs
   {
      private TreeNode m_node;

      public SelectedFolderChangedEventArgs(TreeNode node)
      {
         m_node = node;
      }

      public TreeNode Node
      {
         get { return m_node; }
      }

      /// <summary>The folder's path: a real path, or the Desktop's or My Computer's name.</summary>
      public string Path
      {
         get { return (m_node.Tag as ShellItem).Path; }
      }
   }
}
