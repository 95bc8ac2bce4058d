using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;
using FileBrowser;
using ShellDll;
using PDFConverter.DockingForms.FolderTreeForm;

namespace PDFConverter
{
   /// <summary>
   /// A tool window showing a folder tree of the file system together with
   /// a list of the PDF files in the selected folder. Files from the list can
   /// be passed on as input files by double-click, drag and drop or the
   /// context menu.
   /// </summary>
   public partial class FolderTreeViewForm : ToolWindow
   {
      /// <summary>
      /// Occurs when the selected folder has changed.
      /// </summary>
      public event SelectedFolderChangedEventHandler SelectedFolderChanged;
      /// <summary>
      /// Raised with copies of list items whose Tag holds the file path string instead of the
      /// ShellItem, so listeners get plain paths.
      /// </summary>
      public event InputFilesChangedEventHandler     InputFilesChanged;

      #region Variables
      /// <summary>Required designer variable.</summary>
      private System.ComponentModel.IContainer components;

      private BrowserTreeView m_folderTreeView = new BrowserTreeView();
      private BrowserListView m_fileListView   = new BrowserListView();
      private ShellBrowser    m_ShellBrowser   = new ShellBrowser();
      private ShellItem       m_selectedItem;
      private bool            m_firstRead      = true;

      /// <summary>
      /// Holds the files a caller should take as input: the selected files in selection order, or
      /// every listed file when nothing is selected.
      /// </summary>
      private ListViewItem[]  m_fileListViewItemsForInput;

      private TreeNode        m_desktopNode;
      private TreeNode        m_MyCompNode;
      private TreeNode        m_selectedNode;
      /// <summary>
      /// Set from the event path when a folder is selected, and by the CurrentFolderPath setter,
      /// which also moves the tree selection.
      /// </summary>
      private string          m_currentFolderPath;
      #endregion Variables

      /// <summary>
      /// Constructor of a FileBrowser control object.
      /// </summary>
      public FolderTreeViewForm()
      {
         // The designer must run first; the tree view and list view are added to Controls after
         // it, with the list docked to the bottom under the filling tree.
         InitializeComponent();
         this.Text = PDFConverter.Properties.Resources.FOLDERTREEVIEW;
         initializeFolderTreeView();
         // Building needs the tree view's handlers already attached, so initializeFolderTreeView
         // has to come before this call.
         buildFolderTreeView();
         initializeFileListView();
      }


      public ListViewItem[] FileListViewItemsForInput
      {
         get { return m_fileListViewItemsForInput; }
      }

      public string CurrentFolderPath
      {
         get { return m_currentFolderPath; }
         set
         {
            m_currentFolderPath = value;
            // Hands the string to selectPath, so the tree selection follows and a folder-change
            // event may be raised.
            selectPath(m_currentFolderPath, true);
         }
      }


      #region Initializing components
      private void initializeFolderTreeView()
      {
         m_folderTreeView.Dock = DockStyle.Fill;
         m_folderTreeView.Name = "FolderTreeView";
         m_folderTreeView.BeforeExpand += this.folderView_BeforeExpand;
         m_folderTreeView.BeforeSelect += this.folderView_BeforeSelect;
         m_folderTreeView.AfterSelect  += this.folderView_AfterSelect;
         m_folderTreeView.Focus();
         m_folderTreeView.SetSorting(true);
         this.Controls.Add(m_folderTreeView);
      }

      private void initializeFileListView()
      {
         m_fileListView.Dock = DockStyle.Bottom;
         m_fileListView.MinimumSize = new System.Drawing.Size(0, 230);
         m_fileListView.Name = "FileListView";
         m_fileListView.View = View.Details;
         m_fileListView.Columns.Add("Name", PDFConverter.Properties.Resources.FILENAME, 200, HorizontalAlignment.Left, -1);
         this.Controls.Add(m_fileListView);

         m_fileListView.ContextMenu = new ContextMenu();
         m_fileListView.ContextMenu.MenuItems.Add(new MenuItem(PDFConverter.Properties.Resources.ADDTOCONVERTLIST));

         m_fileListView.MouseDoubleClick        += this.m_fileListView_MouseDoubleClick;
         m_fileListView.ItemDrag                += this.m_fileListView_ItemDrag;
         m_fileListView.ItemSelectionChanged    += this.m_fileListView_ItemSelectionChanged;
         // With no selection, the menu command passes every listed file rather than nothing.
         m_fileListView.ContextMenu.MenuItems[0].Click += new EventHandler(addContextMenuItem_Click);
      }

      void addContextMenuItem_Click(object sender, EventArgs e)
      {
         // SelectedOrder keeps items in the order the user picked them, so the output follows
         // click order rather than list order.
         int count = m_fileListView.SelectedOrder.Count;
         if (count > 0)
         {
            OnInputFileChanged(new InputFileChangedEventArgs(arrayListToListViewItems(m_fileListView.SelectedOrder)));
         }
         else
         {
            OnInputFileChanged(new InputFileChangedEventArgs(ListViewItemCollectionToListViewItems(m_fileListView.Items)));
         }
      }

      private void m_fileListView_ItemDrag(object sender, ItemDragEventArgs e)
      {
         m_fileListView.DoDragDrop(arrayListToListViewItems(m_fileListView.SelectedOrder), DragDropEffects.All);
      }

      private void m_fileListView_MouseDoubleClick(object sender, MouseEventArgs e)
      {
         if ((e.Button == MouseButtons.Left) && (m_fileListView.SelectedOrder.Count > 0))
         {
            // A double-click passes only the first file in SelectedOrder, even when several are
            // selected.
            ListViewItem[] item = new ListViewItem[1];
            item[0] = getListViewItemFromArrayList(0, m_fileListView.SelectedOrder);
            OnInputFileChanged(new InputFileChangedEventArgs(item));
         }
      }

      private void m_fileListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
      {
         int count = m_fileListView.SelectedOrder.Count;
         if (count > 0)
         {
            m_fileListViewItemsForInput = arrayListToListViewItems(m_fileListView.SelectedOrder);
         }
         else
         {
            // An empty selection falls back to all listed files, matching what the context menu
            // does.
            m_fileListViewItemsForInput = ListViewItemCollectionToListViewItems(m_fileListView.Items);
         }
      }

      private ListViewItem[] arrayListToListViewItems(ArrayList arrayList)
      {
         int count = arrayList.Count;
         ListViewItem[] lvItems = new ListViewItem[count];
         for (int i = 0; i < count; i++)
         {
            lvItems[i] = getListViewItemFromArrayList(i, arrayList);
         }
         return lvItems;
      }

      private ListViewItem[] ListViewItemCollectionToListViewItems(ListView.ListViewItemCollection collection)
      {
         int count = collection.Count;
         ListViewItem[] lvItems = new ListViewItem[count];
         for (int i = 0; i < count; i++)
         {
            // Only the name and size columns are copied; the source rows stay owned by the list
            // view.
            lvItems[i] = new ListViewItem(new string[] { collection[i].SubItems[0].Text, collection[i].SubItems[1].Text} );

            // The copy's Tag becomes the file path string, so consumers never touch the ShellItem
            // the list keeps.
            lvItems[i].Tag = (collection[i].Tag as ShellItem).Path;
            // The image key is the lowercase extension with no dot, for example "pdf" for
            // "Report.PDF".
            lvItems[i].ImageKey = new File(lvItems[i].Tag as string).GetFileExtension().ToLower();
         }
         return lvItems;
      }

      private ListViewItem getListViewItemFromArrayList(int index, ArrayList arrayList)
      {
         ListViewItem item = new ListViewItem(new string[] { 
            (arrayList[index] as ListViewItem).SubItems[0].Text, 
            (arrayList[index] as ListViewItem).SubItems[1].Text } );
         
         item.Tag = ((arrayList[index] as ListViewItem).Tag as ShellItem).Path; // path
         item.ImageKey = new File(item.Tag as string).GetFileExtension().ToLower(); // icon
         return item;
      }

      private void setFolderTreeViewFormFiles(ListViewItem[] items)
      {
         m_fileListView.Items.Clear();
         m_fileListView.Items.AddRange(items);
         // The selection order is cleared along with the items so it can't point at rows from the
         // previous folder.
         m_fileListView.SelectedOrder.Clear();
         // Refreshed here because clearing the list may not raise ItemSelectionChanged; otherwise
         // the input set would still hold the old folder's files.
         m_fileListViewItemsForInput = ListViewItemCollectionToListViewItems(m_fileListView.Items);
      }
      #endregion Initializing components   


      #region FolderTreeView methods

      /// <summary>
      /// Builds the TreeViewFileExplorer control tree.
      /// </summary>
      private void buildFolderTreeView()
      {
         // The desktop is the root and the starting selection; only it and My Computer are filled
         // in at startup.
         m_desktopNode = createShellItemNode(m_ShellBrowser.DesktopItem);
         m_folderTreeView.Nodes.Add(m_desktopNode);

         m_selectedNode = m_desktopNode;
         m_selectedItem = m_ShellBrowser.DesktopItem;

         m_ShellBrowser.DesktopItem.Expand(true, true, IntPtr.Zero);
         foreach (ShellItem item in m_ShellBrowser.DesktopItem.SubFolders)
         {
            TreeNode node = createShellItemNode(item);
            // My Computer is matched by display name and filled in one level deep, so its drives
            // appear without expanding it.
            if (node.Text == m_ShellBrowser.MyComputerName)
            {
               m_MyCompNode = node;
               item.Expand(false, true, IntPtr.Zero);
               foreach (ShellItem subItem in item.SubFolders)
               {
                  TreeNode subNode = createShellItemNode(subItem);
                  if (subItem.HasSubfolder)
                     subNode.Nodes.Add(String.Empty);
                  node.Nodes.Add(subNode);
               }
            }
            else
            {
               if (item.HasSubfolder)
                  node.Nodes.Add(String.Empty);
            }
            m_desktopNode.Nodes.Add(node);
         }
         m_selectedNode.Expand();
      }

      /// <summary>
      /// Creates a TreeNode based on the ShellItem.
      /// </summary>
      /// <param name="shellNode">The ShellItem the node is based upon.</param>
      /// <returns>Returns the new TreeNode.</returns>
      private TreeNode createShellItemNode(ShellItem shellNode)
      {
         TreeNode node = new TreeNode(shellNode.Text, shellNode.ImageIndex, shellNode.SelectedImageIndex);
         node.Tag = shellNode;
         // The node name equals its text so that lookups by key can find it.
         node.Name = node.Text;     // for searching
         return node;
      }

      /// <summary>
      /// Sets the new path. 
      /// </summary>
      /// <param name="oldItem">The old ShellItem which may be cleared.</param>
      /// <param name="newItem">The new ShellItem to be expanded.</param>
      /// <returns>Returns true if the operation was successful.</returns>
      private bool setNewPath(ShellItem oldItem, ShellItem newItem)
      {
         Cursor.Current = Cursors.WaitCursor;
         // Nothing is done when the same item is selected again or when expansion fails; only a
         // real change clears the old item.
         if (!Object.ReferenceEquals(oldItem, newItem) && newItem.Expand(true, false, this.Handle))
         {
            // Stops any background update of the previous folder before its contents are cleared.
            m_ShellBrowser.UpdateCondition.ContinueUpdate = false;
            if (oldItem != null)
            {
               bool oldIsInUse = false;
               // The old item's contents are cleared only when no other browser sharing this
               // ShellBrowser still has it selected.
               foreach (Browser browser in m_ShellBrowser.Browsers)
               {
                  if (!this.Equals(browser) && oldItem.Equals(browser.SelectedItem))
                  {
                     oldIsInUse = true;
                     break;
                  }
               }
               if (!oldIsInUse)
                  oldItem.Clear(true, false);
            }
            m_selectedItem = newItem;
            Cursor.Current = Cursors.Default;
            return true;
         }
         Cursor.Current = Cursors.Default;

         // if item is equal to actual item then MoveNext should not return error
         return Object.ReferenceEquals(oldItem, newItem);
      }

      /// <summary>
      /// Checks whether a path exists or not.
      /// </summary>
      /// <param name="path">The path to be checked.</param>
      /// <returns>Returns true if the path are valid.</returns>
      private bool isPathExists(string path)
      {
         // check path
         string testPath = convertPath(path);
         if (String.IsNullOrEmpty(testPath))
            return false;
         // "desktop" is accepted in any case before the path is split into parts.
         if (String.Compare(path, "desktop", true) == 0)
            return true;

         // translate real names into virtual (ShellItem) names
         string[] items = testPath.Split(new char[] { '\\' });
         // Each part is mapped from a display name to a real path, first among the desktop's
         // children, then My Computer's; mapping stops at the first part that matches neither.
         for (int i = 0; i < items.Length; i++)
         {
            bool found = false;
            if (m_ShellBrowser.DesktopItem.SubFolders.Contains(items[i]))
            {
               items[i] = ShellItem.GetRealPath(m_ShellBrowser.DesktopItem.SubFolders[items[i]]);
               found = true;
            }
            else
            {
               ShellItem myComputer = m_ShellBrowser.DesktopItem.SubFolders[m_ShellBrowser.MyComputerName];
               if (myComputer.SubFolders.Contains(items[i]))
               {
                  items[i] = ShellItem.GetRealPath(myComputer.SubFolders[items[i]]);
                  found = true;
               }
            }
            if (!found)
               break;
         }

         testPath = String.Join("\\", items);
         // A bare drive such as "C:" becomes "C:\" so the shell sees the drive root.
         if (testPath.EndsWith(":"))
            testPath += "\\";

         ShellAPI.SHFILEINFO shInfo = new ShellAPI.SHFILEINFO();
         IntPtr fileInfo = ShellAPI.SHGetFileInfo(testPath, 
            (ShellAPI.FILE_ATTRIBUTE) 0, ref shInfo, 
            ShellAPI.cbFileInfo, ShellAPI.SHGFI.DISPLAYNAME);

         // A nonzero result means the shell resolved the path; only the result's truth is kept.
         bool check = (fileInfo != IntPtr.Zero);
         Marshal.FreeCoTaskMem(fileInfo);
         return check;
      }

      /// <summary>
      /// Trims the provided path, removes "MyComputer" and
      /// corrects root drives.
      /// </summary>
      /// <param name="path">The path to be converted.</param>
      /// <returns>Returns the converted path.</returns>
      private string convertPath(string path)
      {
         if (String.IsNullOrEmpty(path))
            return path;
         string newPath = path.Trim();

         //remove virtual root item "MyComputer"
         if (newPath.StartsWith(m_ShellBrowser.MyComputerName + @"\", false, System.Globalization.CultureInfo.InstalledUICulture) && 
            newPath.Length > 12)
         {
            // The cut position comes from the untrimmed path, so leading spaces move where the
            // prefix is removed.
            newPath = newPath.Substring(path.IndexOf('\\') + 1);
         }

         // if root dir, then remove '\' 
         if (!newPath.EndsWith(":\\") && newPath.EndsWith("\\"))
            newPath = newPath.Substring(0, newPath.Length - 1);
         // A second trailing backslash is removed here, so for example "C:\" comes back as "C:".
         if (newPath.EndsWith("\\"))
            newPath = newPath.Substring(0, newPath.Length - 1);

         return newPath;
      }

      /// <summary>
      /// Retrieves the subfolders of the provided node. 
      /// </summary>
      /// <param name="node">The node whose subfolders should be
      /// retrieved.</param>
      /// <param name="overwrite">True if the subfolders should be retrieved
      /// in all cases.</param>
      /// <param name="handle">A handle from the control which is used for
      /// enumerating the corresponding subfolders.</param>
      /// <returns>Returns true if the operation was successful.</returns>
      private bool extendTreeNode(TreeNode node, bool overwrite, IntPtr handle)
      {
         // Subfolders are loaded when overwrite is set or when only the placeholder is present;
         // loaded nodes are left as they are.
         if (overwrite || !isExtended(node))
         {
            ShellItem shell = (ShellItem) node.Tag;
            // Any running update is stopped before the shell item is enumerated again.
            m_ShellBrowser.UpdateCondition.ContinueUpdate = false;
            if (shell.Expand(false, true, handle))
            {
               // All child nodes are built first and added in one AddRange between BeginUpdate and
               // EndUpdate, so the tree redraws once.
               m_folderTreeView.BeginUpdate();
               node.Nodes.Clear();
               TreeNode[] subNode = new TreeNode[shell.SubFolders.Count];
               for (int i = 0; i < subNode.Length; i++)
               {
                  subNode[i] = new TreeNode(shell.SubFolders[i].Text, 
                     shell.SubFolders[i].ImageIndex, shell.SubFolders[i].SelectedImageIndex);
                  subNode[i].Tag = shell.SubFolders[i];
                  if (shell.SubFolders[i].HasSubfolder)
                     subNode[i].Nodes.Add(String.Empty);
                  subNode[i].Name = subNode[i].Text;
               }
               node.Nodes.AddRange(subNode);
               m_folderTreeView.EndUpdate();
               return true;
            }
            // On failure the node keeps its old children, placeholder included.
            return false;
         }
         return true;
      }

      /// <summary>
      /// Retrieves the subfolders of the provided node. 
      /// </summary>
      /// <param name="node">The node whose subfolders should be
      /// retrieved.</param>
      /// <param name="overwrite">True if the subfolders should be retrieved
      /// in all cases.</param>
      /// <returns>Returns true if the operation was successful.</returns>
      private bool extendTreeNode(TreeNode node, bool overwrite)
      {
         return extendTreeNode(node, overwrite, IntPtr.Zero);
      }

      /// <summary>
      /// A method for checking whether the subfolders of a node are
      /// extended.
      /// </summary>
      /// <param name="node">The node to be checked.</param>
      /// <returns>Returns true if the subfolders are extended.</returns>
      private bool isExtended(TreeNode node)
      {
         // A node is unloaded only when it has exactly one child with empty text, the placeholder.
         if ((node.Nodes.Count == 1) && String.IsNullOrEmpty(node.Nodes[0].Text))
            return false;
         else
            return true;
      }

      /// <summary>
      /// Selects a path as CurrentFolderPath holds it: a real folder, the Desktop or My Computer.
      /// A path that does not exist selects nothing.
      /// </summary>
      /// <param name="path">The path to be selected.</param>
      /// <param name="expandNode">True if the selected node should be expanded.</param>
      public TreeNode selectPath(string path, bool expandNode)
      {
         if (!isPathExists(path))
            return null;
         return selectPath(m_ShellBrowser.GetShellItem(convertPath(path)), expandNode);
      }

      /// <summary>
      /// Selects a specified path.
      /// </summary>
      /// <param name="item">The ShellItem to be selected.</param>
      /// <param name="expandNode">True if the selected node should be expanded.</param>
      public TreeNode selectPath(ShellItem item, bool expandNode)
      {
         if (item != null)
         {
            ShellItem[] shellPath = m_ShellBrowser.GetPath(item);
            TreeNode node = m_desktopNode;
            if (shellPath != null)
            {
               // Index 0 of the shell path is the desktop, already the start node, so the walk
               // begins at 1. Each level is loaded before its children are searched.
               for (int i = 1; i < shellPath.Length; i++)
               {
                  extendTreeNode(node, false);

                  foreach (TreeNode subNode in node.Nodes)
                  {
                     // When no child matches, node stays where it is, so the deepest matching
                     // ancestor gets selected.
                     if (shellPath[i].Equals(subNode.Tag))
                     {
                        node = subNode;
                        break;
                     }
                  }
               }
               if (expandNode)
                  node.Expand();

               // Setting SelectedNode raises the select events, which may then fire
               // SelectedFolderChanged.
               m_folderTreeView.SelectedNode = node;
               return node;
            }
         }
         return null;
      }
      #endregion FolderTreeView methods


      #region TreeView events
      /// <summary>
      /// Event raised when a node was clicked.
      /// </summary>
      /// <param name="sender">the Control which raised the event.</param>
      /// <param name="e">The event data.</param>
      private void folderView_AfterSelect(Object sender, TreeViewEventArgs e)
      {
         ShellItem itemOld = m_selectedItem;
         ShellItem itemNew = e.Node.Tag as ShellItem;
         if (setNewPath(itemOld, itemNew))
         {
            // m_firstRead lets the first selection raise the event even when the item hasn't
            // changed, so the file list fills at startup.
            if (!Object.Equals(itemOld, itemNew) || m_firstRead)
            {
               m_firstRead = false;
               OnSelectedFolderChanged(new SelectedFolderChangedEventArgs(m_folderTreeView.SelectedNode));
            }
         }
      }

      /// <summary>
      /// Event raised when before a node is selected.
      /// </summary>
      /// <param name="sender">The Control which raised the event.</param>
      /// <param name="e">The event data.</param>
      private void folderView_BeforeSelect(Object sender, TreeViewCancelEventArgs e)
      {
         // A mouse click on a collapsed node expands it, and BeforeExpand loads the children; any
         // other selection loads them without expanding.
         if ((e.Action == TreeViewAction.ByMouse) && !e.Node.IsExpanded)
         {
            e.Node.Expand();
         }
         else
         {
            extendTreeNode(e.Node, false);
         }
      }

      /// <summary>
      /// Event raised when before a node is expanded.
      /// </summary>
      /// <param name="sender">The Control that raised the event.</param>
      /// <param name="e">The event data.</param>
      private void folderView_BeforeExpand(Object sender, TreeViewCancelEventArgs e)
      {
         Cursor.Current = Cursors.WaitCursor;
         // When loading fails, the expand is cancelled and the placeholder removed, so the glyph
         // goes away instead of showing an empty node.
         e.Cancel = !extendTreeNode(e.Node, false);
         Cursor.Current = Cursors.Default;
         if (e.Cancel)
         {
            e.Node.Nodes.Clear();
         }
      }
      #endregion TreeView events

      // The event invoker method of selected folder changing...
      private void OnSelectedFolderChanged(SelectedFolderChangedEventArgs e)
      {
      // Setting the ListView content about file info
      m_selectedNode = e.Node;
      // Only readable files ending in ".pdf" are listed; folders and everything else are left out.
      ShellItem item = e.Node.Tag as ShellItem;
      // Remove non-pdf files
      List<ListViewItem> itemList = new List<ListViewItem>();
      for (int i = 0; i < item.Count; i++)
      {
         ListViewItem eachItem = GetListViewItem(item[i]);
         if (eachItem != null)
            itemList.Add(eachItem);
      }
      
      // The list is filled before the path is stored and the event raised, so handlers see this
      // folder's files.
      setFolderTreeViewFormFiles(itemList.ToArray());
      m_currentFolderPath = e.Path;
      if (SelectedFolderChanged != null)
      {
         SelectedFolderChanged(this, e);
      }
   }

   private ListViewItem GetListViewItem(ShellItem shellItem)
   {
      // Folders and unreadable items give null, and the caller skips them.
      if (!shellItem.CanRead || shellItem.IsFolder) return null;
      System.IO.FileInfo fi = new System.IO.FileInfo(ShellItem.GetRealPath(shellItem));
      // The extension test ignores case, so ".PDF" is kept.
      if (fi.Extension.ToLower() != ".pdf")
         return null;
      // The size is in whole kilobytes, rounded down: a 1536-byte file shows "1 Kb" and anything
      // under 1024 bytes shows "0 Kb".
      long sizeInKb = fi.Length / 1024;
      string info = sizeInKb.ToString() + " Kb";

      ListViewItem lvItem = new ListViewItem(new string[] { shellItem.Text, info }, shellItem.ImageIndex);
      lvItem.Name = lvItem.Text;
      // The Tag keeps the ShellItem; copies made for input replace it with the path.
      lvItem.Tag = shellItem;
      return lvItem;
   }
   
      // The event invoker method of input file changing...
      protected virtual void OnInputFileChanged(InputFileChangedEventArgs e)
      {

         if (InputFilesChanged != null)
         {
            InputFilesChanged(this, e);
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // FolderTreeViewForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.ClientSize = new System.Drawing.Size(248, 501);
         this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.Name = "FolderTreeViewForm";
         this.Text = "";
         this.ResumeLayout(false);

      }

      #endregion
   }
}
