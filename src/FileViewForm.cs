/*
 * Base tool window that hosts one details-mode BrowserListView with Name and Size columns and
 * keeps its rows and small icons in step. Callers add rows either unconditionally or skipping
 * those whose Tag path is already listed. Before any add, icons for image keys not yet in the
 * image list are loaded from the file at each row's Tag path. Selection changes are forwarded as
 * ListViewItemSelectionChanged with the SelectedOrder list, and a double click opens the first
 * selected entry with the system's default program. Subclasses reach the list view through the
 * protected field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PDFConverter.Properties;
using System.Collections;
using ShellDll;
using FileBrowser;

namespace PDFConverter
{
    public class FileViewForm : ToolWindow
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised for every selection change the list view reports, carrying the whole
        /// SelectedOrder list rather than the single item that changed.
        /// </summary>
        public event SelectedFileChangedEventHandler ListViewItemSelectionChanged;

        protected BrowserListView m_fileListView = new BrowserListView();

        public FileViewForm()
        {
            InitializeComponent();
            initializeFileListView();
            // An empty image list is set here so updateIconList finds a SmallImageList on the
            // first add.
            setIconList();
        }

        /// <summary>
        /// Duplicates are judged by Tag path string. Each added row is in the view before the next
        /// check, so repeats inside the same array are skipped too: for example, [a.pdf, a.pdf]
        /// adds one row. Each check scans the whole view.
        /// </summary>
        public void AddListViewItemsIfNotExists(ListViewItem[] items)
        {
            updateIconList(items);

            for (int i = 0; i < items.Length; i++)
            {
                if (!fileListViewContains(items[i]))
                {
                    m_fileListView.Items.Add(items[i]);                    
                }                    
            }
        }

        /// <summary>
        /// Adds every item with no duplicate check.
        /// </summary>
        public void AddListViewItems(ListViewItem[] items)
        {
            updateIconList(items);
            m_fileListView.Items.AddRange(items);
        }

        /// <summary>
        /// Only the first element is removed on each pass, so the loop ends only if removing a row
        /// from the view also drops it from items.
        /// </summary>
        public void DeleteListViewItems(ArrayList items)
        {
            while (items.Count != 0 )                          
            {
                m_fileListView.Items.Remove(items[0] as ListViewItem);
            }

            // Clears the selection order afterwards so no removed row stays in it.
            m_fileListView.SelectedOrder.Clear();
        }

        public void ClearListViewItems()
        {
            m_fileListView.Items.Clear();
            m_fileListView.SelectedOrder.Clear();
        }

        /// <summary>
        /// Replacing the list drops the icons loaded so far. updateIconList reloads icons only for
        /// keys missing from the new list, and only when items are next added.
        /// </summary>
        public void SetImageList(ImageList list)
        {
            m_fileListView.SmallImageList = list;
        }

        private void setIconList()
        {
            SetImageList(new ImageList());
        }
      
        /// <summary>
        /// Checks by each item's ImageKey but stores the icon under the lowercased extension of the
        /// Tag path, loading the icon from that file.
        /// </summary>
        private void updateIconList(ListViewItem[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {
                if (!m_fileListView.SmallImageList.Images.ContainsKey(items[i].ImageKey))
                {
                    File file = new File(items[i].Tag as string);
                    m_fileListView.SmallImageList.Images.Add(file.GetFileExtension().ToLower(), file.GetIcon());                   
                }
            }
        }

        /// <summary>
        /// Compares Tags as strings with ==, so paths differing only in letter case count as
        /// different.
        /// </summary>
        private bool fileListViewContains(ListViewItem item)
        {
            for (int i = 0; i < m_fileListView.Items.Count; i++)
            {
                if (item.Tag as string == m_fileListView.Items[i].Tag as string)
                    return true;
            }

            return false;
        }

        private void initializeFileListView()
        {            
            m_fileListView.Dock = DockStyle.Fill;
            m_fileListView.Name = "FileListView";            
            m_fileListView.View = System.Windows.Forms.View.Details;            
            // Two columns, 350 and 80 pixels wide, matching the name and size subitems that rows
            // carry.
            m_fileListView.Columns.Add("Name", Resources.FILENAME, 350, HorizontalAlignment.Left, -1);
            m_fileListView.Columns.Add("Size", Resources.FILESIZE, 80, HorizontalAlignment.Left, -1);
            m_fileListView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(itemSelectionChanged);
            m_fileListView.MouseDoubleClick += new MouseEventHandler(mouseDoubleClick);

            this.Controls.Add(m_fileListView);                     
        }

        /// <summary>
        /// Builds the event arguments from the whole current selection order, ignoring which item e
        /// reports.
        /// </summary>
        private void itemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ArrayList list = m_fileListView.SelectedOrder;
            SelectedFileChangedEventArgs args = new SelectedFileChangedEventArgs(list);

            OnItemSelectionChanged(args);
        }

        /// <summary>
        /// Only the first entry of SelectedOrder is opened. Its Tag may be a ShellItem, whose Path
        /// is used, or a plain path string; any other Tag opens nothing.
        /// </summary>
        private void mouseDoubleClick(object sender, EventArgs e)
        {
            ArrayList list = m_fileListView.SelectedOrder;

            if (list.Count > 0)
            {
                ListViewItem item = m_fileListView.SelectedOrder[0] as ListViewItem;

                if (item != null)
                {                    
                    string path = null;
                    ShellItem shItem = item.Tag as ShellItem;

                    if (shItem != null)
                        path = shItem.Path;
                    else
                        path = item.Tag as string;

                    if (path != null)
                    {
                        // Opens the file with whatever program the system uses for that file.
                        SystemOpener.Open(path);
                    }                   
                }
            }
        }

        /// <summary>
        /// Virtual so subclasses can change how selection changes are raised; does nothing when no
        /// handler is attached.
        /// </summary>
        protected virtual void OnItemSelectionChanged(SelectedFileChangedEventArgs e)
        {
            if (ListViewItemSelectionChanged != null)
            {
                ListViewItemSelectionChanged(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(248, 501);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "FileViewForm";
            this.Text = "";
            this.ResumeLayout(false);
        }
    }
}
