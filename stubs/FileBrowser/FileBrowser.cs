// Stand-in for the controls of the FileBrowser shell-browsing library, which is served by no
// package registry: a tree view and a list view over the ShellDll stand-in's items.
using System;
using System.Collections;
using System.Windows.Forms;
using ShellDll;

namespace FileBrowser
{
   /// <summary>A browsing control that shares a ShellBrowser; the project creates none.</summary>
   public class Browser : UserControl
   {
      private ShellItem m_selectedItem;

      public ShellItem SelectedItem
      {
         get { return m_selectedItem; }
         set { m_selectedItem = value; }
      }
   }

   public class BrowserTreeView : TreeView
   {
      /// <summary>Sorts nodes by name, the Desktop's My Computer first.</summary>
      public void SetSorting(bool sorting)
      {
         TreeViewNodeSorter = sorting ? new NodeSorter() : null;
      }

      private class NodeSorter : IComparer
      {
         public int Compare(object x, object y)
         {
            ShellItem a = (x as TreeNode).Tag as ShellItem;
            ShellItem b = (y as TreeNode).Tag as ShellItem;
            if (a != null && b != null && a.IsVirtual != b.IsVirtual)
               return a.IsVirtual ? -1 : 1;
            return String.Compare((x as TreeNode).Text, (y as TreeNode).Text, StringComparison.CurrentCultureIgnoreCase);
         }
      }
   }

   public class BrowserListView : ListView
   {
      private ArrayList m_selectedOrder = new ArrayList();

      /// <summary>
      /// The selected items in the order they were picked. An item leaves it when it is deselected
      /// or removed from the list.
      /// </summary>
      public ArrayList SelectedOrder
      {
         get { return m_selectedOrder; }
      }

      protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
      {
         if (!e.IsSelected)
            m_selectedOrder.Remove(e.Item);
         else if (!m_selectedOrder.Contains(e.Item))
            m_selectedOrder.Add(e.Item);
         base.OnItemSelectionChanged(e);
      }

      // Removing a selected item raises only SelectedIndexChanged.
      protected override void OnSelectedIndexChanged(EventArgs e)
      {
         for (int i = m_selectedOrder.Count - 1; i >= 0; i--)
         {
            ListViewItem item = m_selectedOrder[i] as ListViewItem;
            if (item.ListView != this || !item.Selected)
               m_selectedOrder.RemoveAt(i);
         }
         base.OnSelectedIndexChanged(e);
      }
   }
}
