/*
 * Input-side list of PDF files that accepts drops of list view items dragged from elsewhere in the
 * program or of file paths from the shell, keeping only paths with a pdf extension. The form does
 * not add or remove rows itself. Drops raise InputFilesChanged with the built items. The context
 * menu and the Delete key raise DeletingSelectedFiles or ClearInputFiles, so the actual list
 * change is left to subscribers. Selections are read from the list view's SelectedOrder list,
 * which SelectedItems also exposes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PDFConverter.Properties;
using System.Collections;
using ShellDll;

namespace PDFConverter.DockingForms.FileViewForm
{
    public class InputFileViewForm : PDFConverter.FileViewForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised with the current SelectedOrder list, and only when at least one row is selected.
        /// </summary>
        public event DeletingSelectedFilesEventHandler DeletingSelectedFiles;
        public event InputFilesChangedEventHandler InputFilesChanged;
        public event EventHandler ClearInputFiles;        

        public InputFileViewForm()
        {            
            InitializeComponent();
            // The context menu's handlers are tied to menu positions rather than names, so the
            // order of items added there matters.
            createContextMenu();

            this.Text = Resources.INPUTFILES;
            m_fileListView.AllowDrop = true;
            m_fileListView.KeyDown += new KeyEventHandler(m_fileListView_KeyDown);
            m_fileListView.DragEnter += new DragEventHandler(m_fileListView_DragEnter);
            m_fileListView.DragDrop += new DragEventHandler(m_fileListView_DragDrop);
        }

        public ArrayList SelectedItems
        {
            get { return m_fileListView.SelectedOrder; }
        }

        private void m_fileListView_DragDrop(object sender, DragEventArgs e)
        {
            // Items dragged from another list view in the program take priority; the shell file
            // list is read only when that format is absent.
            ListViewItem[] items = e.Data.GetData(typeof(ListViewItem[])) as ListViewItem[];

            if(items == null)
            {
                // If the dropped paths contain no pdf, this yields an empty array rather than
                // null, so InputFilesChanged still fires with zero items.
                items = createListViewItemsFromDropItems(e.Data.GetData(DataFormats.FileDrop) as string[]);
            }           

            if (items != null && InputFilesChanged != null)            
                InputFilesChanged(this, new InputFileChangedEventArgs(items));
        }
       
        /// <summary>
        /// Allows the drop for any list view item array, or for a file list with at least one pdf
        /// path. For example, dropping a.txt and b.PDF is allowed because the extension is
        /// lowercased before comparing. Otherwise Effect is left untouched.
        /// </summary>
        private void m_fileListView_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetData(typeof(ListViewItem[])) != null)
            {
                e.Effect = DragDropEffects.All;
                return;
            }

            string[] items = e.Data.GetData(DataFormats.FileDrop) as string[];

            if (items != null)
            {
                for (int i = 0; i < items.Length;i++)
                {
                    if(new File(items[i]).GetFileExtension().ToLower() == "pdf")
                    {
                        e.Effect = DragDropEffects.All;
                        return;
                    }                    
                }                
            }
        }

        /// <summary>
        /// Builds one row per pdf path. The first column holds the name without extension and the
        /// second the size followed by Kb. The Tag keeps the full path, which the base class uses
        /// for duplicate checks and icon loading, and ImageKey is the extension as returned.
        /// </summary>
        private ListViewItem[] createListViewItemsFromDropItems(string[] items)
        {
            List<ListViewItem> retVal = new List<ListViewItem>();

            for (int i = 0; i < items.Length;i++)
            {
                File file = new File(items[i]);

                if (file.GetFileExtension().ToLower() == "pdf")
                {
                    ListViewItem item = new ListViewItem(new string[] { file.GetFileNameWithoutExtension(), file.Size.ToString() + " Kb" });
                    item.Tag = file.FilePath;
                    item.ImageKey = file.GetFileExtension();
                    retVal.Add(item);
                }
            }

            return retVal.ToArray();
        }        

        /// <summary>
        /// Index 0 is Delete and index 1 is Clear, and the Click handlers below are attached by
        /// those indices, so the Add order must match.
        /// </summary>
        private void createContextMenu()
        {
            m_fileListView.ContextMenu = new ContextMenu();            
            m_fileListView.ContextMenu.MenuItems.Add(new MenuItem(Resources.DELETE));
            m_fileListView.ContextMenu.MenuItems.Add(new MenuItem(Resources.CLEAR));
            m_fileListView.ContextMenu.MenuItems[0].Click += new EventHandler(deleteContextMenuItem_Click);
            m_fileListView.ContextMenu.MenuItems[1].Click += new EventHandler(clearContextMenuItem_Click);            
        }

        /// <summary>
        /// Does nothing when nothing is selected or nobody listens; the rows stay in the view until
        /// a handler removes them.
        /// </summary>
        private void deleteContextMenuItem_Click(object sender, EventArgs e)
        {
            if (m_fileListView.SelectedOrder.Count > 0)
            {
                if(DeletingSelectedFiles != null)
                    DeletingSelectedFiles(this, new DeletingSelectedFilesEventArgs(m_fileListView.SelectedOrder));
            }           
        }

        /// <summary>
        /// Raised regardless of selection, even when the list is empty.
        /// </summary>
        private void clearContextMenuItem_Click(object sender, EventArgs e)
        {
            if (ClearInputFiles != null)
                ClearInputFiles(this, new EventArgs());            
        }

        /// <summary>
        /// Mirrors the Delete menu item, so both routes raise DeletingSelectedFiles under the same
        /// selection check.
        /// </summary>
        private void m_fileListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && m_fileListView.SelectedOrder.Count > 0)
            {
                if (DeletingSelectedFiles != null)
                    DeletingSelectedFiles(this, new DeletingSelectedFilesEventArgs(m_fileListView.SelectedOrder));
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

        /// <summary>
        /// Runs before the constructor sets the title, so the Text set here is replaced by
        /// Resources.INPUTFILES.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 501);
            this.Name = "InputFileViewForm";
            this.Text = "SourceFileViewForm";
            this.ResumeLayout(false);
        }
    }
}
