/*
 * Runs the main window that collects files from the folder tree into an input list, hands them to
 * a converter, shows progress during conversion and lists the resulting output files. The window
 * list and the converter's list are always changed together. Selecting a single input file starts
 * background threads that fill the preview and properties windows from a shared PDFFile object,
 * guarded by one lock. Converter events drive the progress dialog and the output list, and
 * progress-dialog cancellation calls back into the converter. Layout, window geometry and
 * converter settings are restored on Load and written back on FormClosing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PDFConverter.DockingForms;
using PDFConverter.DockingForms.FileViewForm;
using PDFConverter.DockingForms.FolderTreeForm;
using PDFConverter.ProgressForm;
using PDFConverter.Properties;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;

namespace PDFConverter
{
	public class MainForm : System.Windows.Forms.Form
	{

    #region Varuables

    /// <summary>
    /// Replaced with a new object each time exactly one input file is selected, and read by both
    /// worker threads, which only touch it inside m_locker.
    /// </summary>
    private PDFFile m_pdfFile;                            /// editable PDF file, for view preview image and properties info
    /// <summary>
    /// Always created as a PDF2ImageConverter in initializeSettings; loadSettings and saveSettings
    /// cast it back to that type to reach its settings.
    /// </summary>
    private ConverterBase m_converter;                  /// base class neeed for inherit any class for convert style decision
    private WindowsContainer m_windows;                  /// window container for docking windows content
    private ProgressDialog m_progressDialog;            /// monitor progress during conversion
    /// <summary>
    /// Callback handed to LoadFromXml so each persisted window entry is mapped to an existing
    /// window instance rather than a newly created one.
    /// </summary>
    private WeifenLuo.WinFormsUI.Docking.DeserializeDockContent m_dockContent;  /// dock content for docking windows
    /// <summary>
    /// Aborted and replaced on each new single-file selection, so at most one information load is
    /// meant to be in flight.
    /// </summary>
    private Thread m_mainWorker;                      ///main worker thread for getting preview image and information about inputfile
    /// <summary>
    /// Aborted and replaced on each preview page change and on each new single-file selection.
    /// </summary>
    private Thread m_imageWorker;                      ///image worker thread for getting preview image
    /// <summary>
    /// Taken by getPreviewAndInformations and setPreview so page rendering waits until Initialize
    /// on the same PDFFile has finished.
    /// </summary>
    private object m_locker = new object();             ///object for lock during thread create

    #endregion

    #region Constructor

    /// <summary>
    /// The order of these calls matters. InitializeComponent must create dockPanel before
    /// WindowsContainer wraps it. setLocalization overwrites the designer's texts.
    /// initializeSettings must create m_converter and m_progressDialog before setCommonEvents and
    /// setConverterEvents subscribe to their events, or those calls would dereference null fields.
    /// </summary>
    public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
      m_dockContent = new DeserializeDockContent(GetContentFromPersistString);
      m_windows = new WindowsContainer(dockPanel); 
      setLocalization();
      initializeSettings();
      setCommonEvents();
      setConverterEvents();
      setVisibleChangedEvents();
		}

    #endregion

    #region Methods

    #region Initial methods

    private void setCommonEvents()
    {
      // The folder tree and the input list both raise InputFilesChanged, and both are routed into
      // the same addInputFiles path.
      m_windows.FolderTreeView.InputFilesChanged += new InputFilesChangedEventHandler(addInputFiles);
      m_windows.InputFileView.InputFilesChanged += new InputFilesChangedEventHandler(addInputFiles);
      m_windows.InputFileView.DeletingSelectedFiles += new DeletingSelectedFilesEventHandler(InputFileView_DeletingSelectedFiles);
      m_windows.InputFileView.ListViewItemSelectionChanged += new SelectedFileChangedEventHandler(InputFileView_ListViewItemSelectionChanged);
      m_windows.InputFileView.ClearInputFiles += new EventHandler(InputFileView_ClearInputFiles);
      m_windows.Preview.SelectingPageChanged += new SelectingPageChangedEventHandler(Preview_SelectingPageChanged);
      m_progressDialog.UserCancelling += new EventHandler(m_progressDialog_UserCancelling);
      dockPanel.Resize += new EventHandler(dockPanel_Resize);
    }

    private void setConverterEvents()
    {
      m_converter.StartConverting += new EventHandler(m_converter_StartConverting);
      m_converter.CurrentConvertingFileChanged += new CurrentConvertingFileChangedEventHandler(m_converter_CurrentConvertingFileChanged);
      m_converter.CompleteConverting += new EventHandler(m_converter_CompleteConverting);
      m_converter.OutputConvertedFileChanged += new OutputConvertedFileChangedEventHandler(m_converter_OutputConvertedFileChanged);
    }

    /// <summary>
    /// One handler serves all five tool windows and tells them apart by the sender's type, keeping
    /// the View menu checks in line with windows closed or shown by other means.
    /// </summary>
    private void setVisibleChangedEvents()
    {
      m_windows.FolderTreeView.VisibleChanged += new EventHandler(toolWindow_VisibleChanged);
      m_windows.InputFileView.VisibleChanged += new EventHandler(toolWindow_VisibleChanged);
      m_windows.OutputFileView.VisibleChanged += new EventHandler(toolWindow_VisibleChanged);
      m_windows.Preview.VisibleChanged += new EventHandler(toolWindow_VisibleChanged);
      m_windows.PropertiesView.VisibleChanged += new EventHandler(toolWindow_VisibleChanged);
    }

    private void initializeSettings()
    {
      // Shows documents as docking windows rather than as tabs or MDI children.
      dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
      m_converter = new PDF2ImageConverter();
      m_progressDialog = new ProgressDialog();
    }

    #endregion

    #region Load or store config settings

    /// <summary>
    /// Compares the persisted string with each window's full type name. Any string that matches
    /// none of the first four, including an unknown one, returns the properties window.
    /// </summary>
    private IDockContent GetContentFromPersistString(string persistString)
    {
      if (persistString == typeof(FolderTreeViewForm).ToString())
        return m_windows.FolderTreeView;
      else if (persistString == typeof(InputFileViewForm).ToString())
        return m_windows.InputFileView;
      else if (persistString == typeof(OutputFileViewForm).ToString())
        return m_windows.OutputFileView;
      else if (persistString == typeof(PreviewForm).ToString())
        return m_windows.Preview;
      else
        return m_windows.PropertiesView;
    }

    /// <summary>
    /// Converter settings and the dock layout are restored before the form geometry. Menu checks
    /// are synced only after the windows' visibility has been settled by the layout load and
    /// HideOnCloseForm, so the checks reflect the restored state.
    /// </summary>
    private void loadSettings()
    {
      (m_converter as PDF2ImageConverter).Settings.Load();
      loadDockSettings();
      Location     = Settings.Default.FormLocation;
      Size         = Settings.Default.FormSize;
      WindowState  = Settings.Default.FormState;
      m_statusBar.Visible = Settings.Default.ShowStatusBar;
      m_toolBar.Visible = Settings.Default.ShowToolBar;
      m_windows.HideOnCloseForm();
      setToolStripMenuChecked();
      m_windows.FolderTreeView.CurrentFolderPath = Settings.Default.TreeViewFolderPath;
    }

    /// <summary>
    /// Mirrors loadSettings. storeDockSettings already saves once, so this final Save is what
    /// persists the geometry, bar visibility and folder path set after it.
    /// </summary>
    private void saveSettings()
    {
      (m_converter as PDF2ImageConverter).Settings.Save();
      storeDockSettings();
      Settings.Default.FormLocation   = Location;
      Settings.Default.FormSize       = Size;
      Settings.Default.FormState      = WindowState;
      Settings.Default.ShowStatusBar  = m_statusBar.Visible;
      Settings.Default.ShowToolBar    = m_toolBar.Visible;
      Settings.Default.TreeViewFolderPath  = m_windows.FolderTreeView.CurrentFolderPath;
      Settings.Default.Save();
    }

    /// <summary>
    /// Copies the actual visibility of the toolbar, status bar and the five tool windows into the
    /// View menu checks.
    /// </summary>
    private void setToolStripMenuChecked()
    {
      m_toolbarToolStripMenuItem.Checked      = m_toolBar.Visible;
      m_statusBarToolStripMenuItem.Checked    = m_statusBar.Visible;
      m_folderTreeViewToolStripMenuItem.Checked = m_windows.FolderTreeView.Visible;
      m_outputFilesToolStripMenuItem.Checked    = m_windows.OutputFileView.Visible;
      m_inputFilesToolStripMenuItem.Checked     = m_windows.InputFileView.Visible;
      m_previewToolStripMenuItem.Checked        = m_windows.Preview.Visible;
      m_informationToolStripMenuItem.Checked    = m_windows.PropertiesView.Visible;
    }

    private void storeDockSettings()
    {
      // The layout is written as UTF-16 XML into memory and decoded with the same encoding, so
      // loadDockSettings can re-encode the string to identical bytes; TrimEnd strips trailing
      // whitespace from the stored text.
      System.IO.MemoryStream m = new System.IO.MemoryStream();
      dockPanel.SaveAsXml(m, new UnicodeEncoding());
      Settings.Default.DockPanelData = Encoding.Unicode.GetString(m.ToArray()).TrimEnd();
      Settings.Default.Save();
    }

    private void loadDockSettings()
    {
      string data = Settings.Default.DockPanelData;
      // An empty stored string, as on a first run, means no saved layout, so the default
      // arrangement from m_windows.Load is used instead.
      if (data.Length != 0)
      {
        System.IO.MemoryStream stream = new System.IO.MemoryStream(Encoding.Unicode.GetBytes(data));
        dockPanel.LoadFromXml(stream, m_dockContent, false);
      }
      else
        m_windows.Load();
    }
    #endregion

    #region View and convert files

    private void addFilesToConvertList(ListViewItem[] items)
    {
      // A null array, for example when nothing is selected in the folder tree, is ignored.
      // Otherwise the same array goes to both the visible list and the converter so the two stay
      // in step.
      if (items != null)
      {
        m_windows.AddInputListFiles(items);
        m_converter.AddListViewItems(items);
      }
    }

    private void deleteInputFiles(ArrayList items)
    {
      // The converter's list is updated before the visible list, both from the same ArrayList of
      // items.
      m_converter.DeleteFiles(items);
      m_windows.DeleteInputFiles(items);
    }

    /// <summary>
    /// Runs on m_mainWorker. Initialize is done first, then only the windows that are currently
    /// visible are filled, so a hidden preview skips page counting. Any exception ends the worker
    /// without a message.
    /// </summary>
    private void getPreviewAndInformations()
    {
      try
      {
        lock(m_locker)
        {
          m_pdfFile.Initialize();
          if (m_windows.PropertiesView.Visible)
            m_windows.SetPropertiesInfo(m_pdfFile.GetInformation());
          if (m_windows.Preview.Visible)
            m_windows.SetPageCount(m_pdfFile.GetPageCount()); 
        }
      }
      catch{}
    }

    /// <summary>
    /// Runs on m_imageWorker. It shows the loading image unless one is already loading, then
    /// renders the page that is current when the lock is obtained, not when the thread was started.
    /// </summary>
    private void setPreview()
    {
      try
      {
        lock(m_locker)
        {
          if(!m_windows.Preview.ImageLoading)
            m_windows.SetPreview(m_pdfFile.GetLoadingImage());
          m_windows.SetPreview(m_pdfFile.GetImage(m_windows.Preview.CurrentPage));
        }
      }
      catch{}
    }

    private void convertFiles()
    {
      // With an empty list nothing happens and the progress dialog is not shown.
      if (m_converter.FilesCount > 0)
      {
        m_progressDialog.Show();
        m_converter.Convert();
      }
    }

    /// <summary>
    /// Clears the visible list and the converter's list together, then blanks the preview and
    /// properties so they do not show a removed file.
    /// </summary>
    private void clearInputFiles()
    {
      m_windows.ClearInputFileList();
      m_converter.Files.Clear();
      m_windows.SetPreview(null);
      m_windows.ClearPropertiesInfo();
    }

    #endregion

    private void checkRegistration()
    {
      RegistrationDialog dialog = new RegistrationDialog();
      // The registration menu item is hidden only when the dialog returns OK; cancelling leaves it
      // as it was.
      if (dialog.ShowDialog() == DialogResult.OK)
      {
        m_registrationToolStripMenuItem.Visible = false;
      }
     
    }

    /// <summary>
    /// Values of all size and position all windows
    /// </summary>
    private void setDefaultWindows()
    {
      m_windows.Load();
      // The chained assignment sets the bar visible and its menu item checked to the same true
      // value.
      m_toolBar.Visible     = m_toolbarToolStripMenuItem.Checked     = true;
      m_statusBar.Visible   = m_statusBarToolStripMenuItem.Checked   = true;
    }
    #endregion

    #region Events handlers

    #region Form events

    private void toolWindow_VisibleChanged(object sender, EventArgs e)
    {
      // Any sender that is not one of the first four window types is treated as the properties
      // window.
      if (sender is FolderTreeViewForm)
        m_folderTreeViewToolStripMenuItem.Checked = (sender as FolderTreeViewForm).Visible;
      else if (sender is InputFileViewForm)
        m_inputFilesToolStripMenuItem.Checked = (sender as InputFileViewForm).Visible;
      else if (sender is OutputFileViewForm)
        m_outputFilesToolStripMenuItem.Checked = (sender as OutputFileViewForm).Visible;
      else if (sender is PreviewForm)
        m_previewToolStripMenuItem.Checked = (sender as PreviewForm).Visible;
      else
        m_informationToolStripMenuItem.Checked = (sender as PropertiesForm).Visible;
    }

    /// <summary>
    /// Call loading application configuration settings
    /// </summary>
    private void MainForm_Load(object sender, System.EventArgs e)
    {
      loadSettings();
    }

    /// <summary>
    /// Call saving application configuration settings
    /// </summary>
    /// 
    private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      saveSettings();
    }

    /// <summary>
    /// Recalculate new sizes and position all windows
    /// </summary>
    /// 
    private void dockPanel_Resize(object sender, System.EventArgs e)
    {
      m_windows.Resize();
    }
    #endregion

    #region Input file view events

    /// <summary>
    /// Add select files to convert list
    /// </summary>
    /// 
    private void addInputFiles(object sender, InputFileChangedEventArgs e)
    {
      addFilesToConvertList(e.Items);
      // A non-null m_pdfFile means a file was selected earlier, so its stale properties are
      // cleared once the list changes.
      if (m_pdfFile != null)
        m_windows.ClearPropertiesInfo();
    }

    /// <summary>
    /// Deleting selected files from convert list
    /// </summary>
    /// 
    private void InputFileView_DeletingSelectedFiles(object sender, DeletingSelectedFilesEventArgs e)
    {
      deleteInputFiles(e.Files);
    }

    private void InputFileView_ClearInputFiles(object sender, EventArgs e)
    {
      clearInputFiles();
    }

    private void InputFileView_ListViewItemSelectionChanged(object sender, SelectedFileChangedEventArgs e)
    {
      try
      {
        // Nothing is loaded when neither the properties window nor the preview is visible.
        if (m_windows.PropertiesView.Visible || m_windows.Preview.Visible)
        {
          // Exactly one selected item loads that file. Zero or several items clear the properties
          // and the preview instead.
          if (e.SelectedFiles.Count == 1)
          {
            // The item's Tag holds the file path as a string.
            string fileName = (e.SelectedFiles[0] as ListViewItem).Tag as string;
            m_pdfFile = new PDFFile(fileName);
            try
            {
              if(m_mainWorker!=null)
                m_mainWorker.Abort();
            }
            catch
            {
              MessageBox.Show("sdf");
            }
            try
            {
              // The old image worker is stopped too, so it cannot draw a page of the previous file
              // over the new one.
              if (m_imageWorker != null)
                m_imageWorker.Abort();
            }
            catch{}
            // The loading image is set on the UI thread before the worker starts, giving immediate
            // feedback.
            if (!m_windows.Preview.ImageLoading)
              m_windows.SetPreview(m_pdfFile.GetLoadingImage());
            m_mainWorker = new Thread(getPreviewAndInformations);
            // The worker gets the UI thread's culture so resources it reads use the same language
            // as the window.
            m_mainWorker.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            m_mainWorker.Start();
          }
          else
          {
            m_windows.ClearPropertiesInfo();
            m_windows.SetPreview(null);
          }
        }
      }
      catch{}
    }

    /// <summary>
    /// A new page request replaces any rendering still running. setPreview then reads CurrentPage
    /// itself, so only the latest page is drawn.
    /// </summary>
    private void Preview_SelectingPageChanged(object sender, SelectingPageChangedEventArgs e)
    {
      if (m_windows.Preview.Visible)
      {
        if (m_imageWorker != null)
          m_imageWorker.Abort();
        m_imageWorker = new Thread(setPreview);
        m_imageWorker.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
        m_imageWorker.Start();
      }
    }
    
    #endregion

    #region Progress monitor events
    //****Progress monitor events****
    /// <summary>
    /// Stop converting
    /// </summary>
    /// 
    private void m_progressDialog_UserCancelling(object sender, EventArgs e)
    {
      m_converter.StopConverting();
    }
    #endregion

    #region Settings converter events

    /// <summary>
    /// The main form is disabled for the whole run. With 5 files the bar's Maximum is 5 and each
    /// file advances it by 1.
    /// </summary>
    private void m_converter_StartConverting(object sender, EventArgs e)
    {
      Enabled = false;
      m_progressDialog.ProgressBar.Maximum = m_converter.FilesCount;
      m_progressDialog.ProgressBar.Step = 1;
      m_toolStripStatusLabel.Text = Resources.CONVERTING;
    }

    private void m_converter_CurrentConvertingFileChanged(object sender, CurrentConvertingFileChangedEventArgs e)
    {
      // Each new file adds one to the bar. With 5 files, the fifth notification brings Value to 5,
      // the Maximum set at start.
      m_progressDialog.ProgressBar.Value += 1;
      m_progressDialog.SetCurrentFile(e.File.GetFileName());
    }

    private void m_converter_OutputConvertedFileChanged(object sender, OutputConvertedFileChangedEventArgs e)
    {
      m_progressDialog.SetAdditionalInformation(e.AdditionalInformation);
      ListViewItem[] item = new ListViewItem[1];
      // Two columns: the name without extension and the size followed by " Kb".
      item[0] = new ListViewItem(new string[] { e.File.GetFileNameWithoutExtension(), e.File.Size.ToString() + " Kb"});
      // Name is set to the displayed text so the item can be found by key.
      item[0].Name = item[0].Text;
      // Tag carries the full path, matching how input items carry theirs.
      item[0].Tag = e.File.FilePath;
      // ImageKey is the file's extension, so the list's image list picks the icon by extension.
      item[0].ImageKey = e.File.GetFileExtension();
      m_windows.AddOutputListFiles(item);
    }

    private void m_converter_CompleteConverting(object sender, EventArgs e)
    {
      m_toolStripStatusLabel.Text = Resources.READY;
      // The bar is reset to 0 so the next run starts from empty, and the form is enabled again.
      m_progressDialog.ProgressBar.Value = 0;
      m_progressDialog.SetAdditionalInformation("");
      m_progressDialog.Hide();
      Enabled = true;
    }

    #endregion

    #region ToolStripMenu and ToolBar handlers

    /// <summary>
    /// Window File menu clicking event and ConverFiles toolbutton clicking event
    /// </summary>
    /// 
    private void fileToolStripMenuItemsClick(object sender, EventArgs e)
    {
      // Menu items and toolbar buttons that do the same thing share this handler and are told
      // apart by sender.
      if (sender == m_convertFilesToolStripMenuItem || sender == m_convertToolStripButton)
        convertFiles();
      else if (sender == m_exitToolStripMenuItem)
        Close();
    }

    /// <summary>
    /// Window Edit menu clicking event and AddToConvertList and RemoveSelectedFiles toolbuttons clicking events
    /// </summary>
    /// 
    private void editToolStripMenuItemsClick(object sender, EventArgs e)
    {
      // Adding takes the items currently offered by the folder tree, which may be null; removal
      // takes the input list's selection.
      if (sender == m_addToConvertListToolStripMenuItem || sender == m_addToolStripButton)
        addFilesToConvertList(m_windows.FolderTreeView.FileListViewItemsForInput);
      else if (sender == m_removeSelectedFilesToolStripMenuItem || sender == m_removeToolStripButton)
        deleteInputFiles(m_windows.InputFileView.SelectedItems);
      else if (sender == m_clearConvertListToolStripMenuItem)
        clearInputFiles();
    }

    /// <summary>
    /// Window View menu clicking event and One of toolstrip menu items clicking event
    /// </summary>
    /// 
    private void viewToolStripMenuItemsClick(object sender, EventArgs e)
    {
      (sender as ToolStripMenuItem).Checked = !(sender as ToolStripMenuItem).Checked;
      // The item's check is flipped first and the new state is then read, so isChecked is the
      // state the user asked for.
      bool isChecked = (sender as ToolStripMenuItem).Checked;
      if (sender == m_folderTreeViewToolStripMenuItem)
        m_windows.SetVisibleWindow(DockingForms.FormType.FolderTreeViewForm, isChecked);
      else if (sender == m_inputFilesToolStripMenuItem)
        m_windows.SetVisibleWindow(DockingForms.FormType.InputListFileForm, isChecked);
      else if (sender == m_outputFilesToolStripMenuItem)
        m_windows.SetVisibleWindow(DockingForms.FormType.OutputListFileForm, isChecked);
      else if (sender == m_informationToolStripMenuItem)
        m_windows.SetVisibleWindow(DockingForms.FormType.PropertiesForm, isChecked);
      else if (sender == m_previewToolStripMenuItem)
        m_windows.SetVisibleWindow(DockingForms.FormType.PreviewForm, isChecked);
      else if (sender == m_toolbarToolStripMenuItem)
        m_toolBar.Visible = !m_toolBar.Visible;
      else if (sender == m_statusBarToolStripMenuItem)
        m_statusBar.Visible = !m_statusBar.Visible;
      else if (sender == m_initializeToolStripMenuItem)
      {
        (sender as ToolStripMenuItem).Checked = false;
        // Initialize acts as a command: its check is cleared again before the default layout is
        // applied.
        setDefaultWindows();
      }
    }

    /// <summary>
    /// Window Settings menu clicking event and Settings toolbutton clicking event
    /// </summary>
    /// 
    private void settingsToolStripMenuItemsClick(object sender, EventArgs e)
    {
      // Both the menu item and the toolbar button open the converter's own settings dialog.
      if (sender == m_settingsToolStripMenuItem ||sender == m_settingsToolStripButton)
        m_converter.ShowSettingsDialog();
    }

    /// <summary>
    /// Window Help menu clicking event and help toolbutton clicking event
    /// </summary>
    /// 
    private void helpToolStripMenuItemsClick(object sender, EventArgs e)
    {
      // Help items dispatch by sender; the toolbar help button does the same as Contents.
      if (sender == m_contentsToolStripMenuItem || sender == m_helpToolStripButton)
        ProgramHelp.ShowContents();
      else if (sender == m_gettingStartedToolStripMenuItem)
        ProgramHelp.ShowGettingStarted();
      else if (sender == m_technicalSupportToolStripMenuItem)
        ProgramHelp.ShowTechnicalSupport();
      else if (sender == m_orderingInformationToolStripMenuItem)
        ProgramHelp.ShowOrderingInformation();
      else if (sender == m_aboutToolStripMenuItem)
        new AboutDialog().ShowDialog();
      else if (sender == m_registrationToolStripMenuItem)
        checkRegistration();
    } 
    #endregion

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Holds designer components that Dispose releases.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Dispose all
    /// </summary>
    protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true; the base class is called in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the docking skin, toolbar, menu and status bar and wires every Click to one of
		/// the five dispatch handlers. The texts set here are replaced by setLocalization.
		/// </summary>
		private void InitializeComponent()
		{
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.m_toolBar = new System.Windows.Forms.ToolStrip();
            this.m_convertToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_settingsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_addToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_removeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.m_menu = new System.Windows.Forms.MenuStrip();
            this.m_fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_convertFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_addToConvertListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_removeSelectedFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_clearConvertListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_folderTreeViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_inputFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_outputFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_informationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_previewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.m_initializeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_gettingStartedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_technicalSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_orderingInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_statusBar = new System.Windows.Forms.StatusStrip();
            this.m_toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_toolBar.SuspendLayout();
            this.m_menu.SuspendLayout();
            this.m_statusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanel
            // 
            this.dockPanel.ActiveAutoHideContent = null;
            this.dockPanel.BackColor = System.Drawing.SystemColors.HighlightText;
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanel.DockBottomPortion = 150;
            this.dockPanel.DockLeftPortion = 200;
            this.dockPanel.DockRightPortion = 200;
            this.dockPanel.DockTopPortion = 150;
            this.dockPanel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
            this.dockPanel.Location = new System.Drawing.Point(0, 63);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.RightToLeftLayout = true;
            this.dockPanel.Size = new System.Drawing.Size(997, 593);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanel.Theme = new WeifenLuo.WinFormsUI.Docking.VS2005Theme(dockPanelSkin1);
            this.dockPanel.TabIndex = 2;
            // 
            // m_toolBar
            // 
            this.m_toolBar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.m_toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_convertToolStripButton,
            this.m_settingsToolStripButton,
            this.m_addToolStripButton,
            this.m_removeToolStripButton,
            this.m_helpToolStripButton});
            this.m_toolBar.Location = new System.Drawing.Point(0, 24);
            this.m_toolBar.Name = "m_toolBar";
            this.m_toolBar.Size = new System.Drawing.Size(997, 39);
            this.m_toolBar.TabIndex = 4;
            this.m_toolBar.Text = "toolStrip1";
            // 
            // m_convertToolStripButton
            // 
            this.m_convertToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_convertToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("m_convertToolStripButton.Image")));
            this.m_convertToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_convertToolStripButton.Name = "m_convertToolStripButton";
            this.m_convertToolStripButton.Size = new System.Drawing.Size(36, 36);
            this.m_convertToolStripButton.Text = "Convert Files";
            this.m_convertToolStripButton.Click += new System.EventHandler(this.fileToolStripMenuItemsClick);
            // 
            // m_settingsToolStripButton
            // 
            this.m_settingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_settingsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("m_settingsToolStripButton.Image")));
            this.m_settingsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_settingsToolStripButton.Name = "m_settingsToolStripButton";
            this.m_settingsToolStripButton.Size = new System.Drawing.Size(36, 36);
            this.m_settingsToolStripButton.Text = "Settings";
            this.m_settingsToolStripButton.Click += new System.EventHandler(this.settingsToolStripMenuItemsClick);
            // 
            // m_addToolStripButton
            // 
            this.m_addToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_addToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("m_addToolStripButton.Image")));
            this.m_addToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_addToolStripButton.Name = "m_addToolStripButton";
            this.m_addToolStripButton.Size = new System.Drawing.Size(36, 36);
            this.m_addToolStripButton.Text = "Add to Convert List";
            this.m_addToolStripButton.Click += new System.EventHandler(this.editToolStripMenuItemsClick);
            // 
            // m_removeToolStripButton
            // 
            this.m_removeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_removeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("m_removeToolStripButton.Image")));
            this.m_removeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_removeToolStripButton.Name = "m_removeToolStripButton";
            this.m_removeToolStripButton.Size = new System.Drawing.Size(36, 36);
            this.m_removeToolStripButton.Text = "Remove Selected Files";
            this.m_removeToolStripButton.Click += new System.EventHandler(this.editToolStripMenuItemsClick);
            // 
            // m_helpToolStripButton
            // 
            this.m_helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_helpToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("m_helpToolStripButton.Image")));
            this.m_helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_helpToolStripButton.Name = "m_helpToolStripButton";
            this.m_helpToolStripButton.Size = new System.Drawing.Size(36, 36);
            this.m_helpToolStripButton.Text = "Help";
            this.m_helpToolStripButton.Click += new System.EventHandler(this.helpToolStripMenuItemsClick);
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_fileToolStripMenuItem,
            this.m_editToolStripMenuItem,
            this.m_viewToolStripMenuItem,
            this.m_settingsToolStripMenuItem,
            this.m_helpToolStripMenuItem});
            this.m_menu.Location = new System.Drawing.Point(0, 0);
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(997, 24);
            this.m_menu.TabIndex = 5;
            this.m_menu.Text = "menuStrip1";
            // 
            // m_fileToolStripMenuItem
            // 
            this.m_fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_convertFilesToolStripMenuItem,
            this.toolStripSeparator1,
            this.m_exitToolStripMenuItem});
            this.m_fileToolStripMenuItem.Name = "m_fileToolStripMenuItem";
            this.m_fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.m_fileToolStripMenuItem.Text = "File";
            // 
            // m_convertFilesToolStripMenuItem
            // 
            this.m_convertFilesToolStripMenuItem.Name = "m_convertFilesToolStripMenuItem";
            this.m_convertFilesToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.m_convertFilesToolStripMenuItem.Text = "Convert Files";
            this.m_convertFilesToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItemsClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // m_exitToolStripMenuItem
            // 
            this.m_exitToolStripMenuItem.Name = "m_exitToolStripMenuItem";
            this.m_exitToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.m_exitToolStripMenuItem.Text = "Exit";
            this.m_exitToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItemsClick);
            // 
            // m_editToolStripMenuItem
            // 
            this.m_editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_addToConvertListToolStripMenuItem,
            this.m_removeSelectedFilesToolStripMenuItem,
            this.m_clearConvertListToolStripMenuItem});
            this.m_editToolStripMenuItem.Name = "m_editToolStripMenuItem";
            this.m_editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.m_editToolStripMenuItem.Text = "Edit";
            // 
            // m_addToConvertListToolStripMenuItem
            // 
            this.m_addToConvertListToolStripMenuItem.Name = "m_addToConvertListToolStripMenuItem";
            this.m_addToConvertListToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_addToConvertListToolStripMenuItem.Text = "Add to Convert List";
            this.m_addToConvertListToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItemsClick);
            // 
            // m_removeSelectedFilesToolStripMenuItem
            // 
            this.m_removeSelectedFilesToolStripMenuItem.Name = "m_removeSelectedFilesToolStripMenuItem";
            this.m_removeSelectedFilesToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_removeSelectedFilesToolStripMenuItem.Text = "Remove Selected Files";
            this.m_removeSelectedFilesToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItemsClick);
            // 
            // m_clearConvertListToolStripMenuItem
            // 
            this.m_clearConvertListToolStripMenuItem.Name = "m_clearConvertListToolStripMenuItem";
            this.m_clearConvertListToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.m_clearConvertListToolStripMenuItem.Text = "Clear Convert List";
            this.m_clearConvertListToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItemsClick);
            // 
            // m_viewToolStripMenuItem
            // 
            this.m_viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolbarToolStripMenuItem,
            this.m_statusBarToolStripMenuItem,
            this.toolStripMenuItem1,
            this.m_folderTreeViewToolStripMenuItem,
            this.m_inputFilesToolStripMenuItem,
            this.m_outputFilesToolStripMenuItem,
            this.m_informationToolStripMenuItem,
            this.m_previewToolStripMenuItem,
            this.toolStripSeparator5,
            this.m_initializeToolStripMenuItem});
            this.m_viewToolStripMenuItem.Name = "m_viewToolStripMenuItem";
            this.m_viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.m_viewToolStripMenuItem.Text = "View";
            // 
            // m_toolbarToolStripMenuItem
            // 
            this.m_toolbarToolStripMenuItem.Checked = true;
            this.m_toolbarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_toolbarToolStripMenuItem.Name = "m_toolbarToolStripMenuItem";
            this.m_toolbarToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.m_toolbarToolStripMenuItem.Text = "Toolbar";
            this.m_toolbarToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItemsClick);
            // 
            // m_statusBarToolStripMenuItem
            // 
            this.m_statusBarToolStripMenuItem.Checked = true;
            this.m_statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_statusBarToolStripMenuItem.Name = "m_statusBarToolStripMenuItem";
            this.m_statusBarToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.m_statusBarToolStripMenuItem.Text = "Status Bar";
            this.m_statusBarToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItemsClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(162, 6);
            // 
            // m_folderTreeViewToolStripMenuItem
            // 
            this.m_folderTreeViewToolStripMenuItem.Checked = true;
            this.m_folderTreeViewToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_folderTreeViewToolStripMenuItem.Name = "m_folderTreeViewToolStripMenuItem";
            this.m_folderTreeViewToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.m_folderTreeViewToolStripMenuItem.Text = "Folder Tree View";
            this.m_folderTreeViewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItemsClick);
            // 
            // m_inputFilesToolStripMenuItem
            // 
            this.m_inputFilesToolStripMenuItem.Checked = true;
            this.m_inputFilesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_inputFilesToolStripMenuItem.Name = "m_inputFilesToolStripMenuItem";
            this.m_inputFilesToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.m_inputFilesToolStripMenuItem.Text = "Input Files";
            this.m_inputFilesToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItemsClick);
            // 
            // m_outputFilesToolStripMenuItem
            // 
            this.m_outputFilesToolStripMenuItem.Checked = true;
            this.m_outputFilesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_outputFilesToolStripMenuItem.Name = "m_outputFilesToolStripMenuItem";
            this.m_outputFilesToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.m_outputFilesToolStripMenuItem.Text = "Output Files";
            this.m_outputFilesToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItemsClick);
            // 
            // m_informationToolStripMenuItem
            // 
            this.m_informationToolStripMenuItem.Checked = true;
            this.m_informationToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_informationToolStripMenuItem.Name = "m_informationToolStripMenuItem";
            this.m_informationToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.m_informationToolStripMenuItem.Text = "Information";
            this.m_informationToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItemsClick);
            // 
            // m_previewToolStripMenuItem
            // 
            this.m_previewToolStripMenuItem.Checked = true;
            this.m_previewToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_previewToolStripMenuItem.Name = "m_previewToolStripMenuItem";
            this.m_previewToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.m_previewToolStripMenuItem.Text = "Preview";
            this.m_previewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItemsClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(162, 6);
            // 
            // m_initializeToolStripMenuItem
            // 
            this.m_initializeToolStripMenuItem.Name = "m_initializeToolStripMenuItem";
            this.m_initializeToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.m_initializeToolStripMenuItem.Text = "Initialize";
            this.m_initializeToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItemsClick);
            // 
            // m_settingsToolStripMenuItem
            // 
            this.m_settingsToolStripMenuItem.Name = "m_settingsToolStripMenuItem";
            this.m_settingsToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.m_settingsToolStripMenuItem.Text = "Settings...";
            this.m_settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItemsClick);
            // 
            // m_helpToolStripMenuItem
            // 
            this.m_helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_contentsToolStripMenuItem,
            this.toolStripSeparator2,
            this.m_gettingStartedToolStripMenuItem,
            this.m_technicalSupportToolStripMenuItem,
            this.toolStripSeparator3,
            this.m_orderingInformationToolStripMenuItem,
            this.toolStripSeparator4,
            this.m_aboutToolStripMenuItem,
            this.m_registrationToolStripMenuItem});
            this.m_helpToolStripMenuItem.Name = "m_helpToolStripMenuItem";
            this.m_helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.m_helpToolStripMenuItem.Text = "Help";
            // 
            // m_contentsToolStripMenuItem
            // 
            this.m_contentsToolStripMenuItem.Name = "m_contentsToolStripMenuItem";
            this.m_contentsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.m_contentsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.m_contentsToolStripMenuItem.Text = "Contents";
            this.m_contentsToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItemsClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(183, 6);
            // 
            // m_gettingStartedToolStripMenuItem
            // 
            this.m_gettingStartedToolStripMenuItem.Name = "m_gettingStartedToolStripMenuItem";
            this.m_gettingStartedToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.m_gettingStartedToolStripMenuItem.Text = "Getting Started";
            this.m_gettingStartedToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItemsClick);
            // 
            // m_technicalSupportToolStripMenuItem
            // 
            this.m_technicalSupportToolStripMenuItem.Name = "m_technicalSupportToolStripMenuItem";
            this.m_technicalSupportToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.m_technicalSupportToolStripMenuItem.Text = "Technical Support";
            this.m_technicalSupportToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItemsClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(183, 6);
            // 
            // m_orderingInformationToolStripMenuItem
            // 
            this.m_orderingInformationToolStripMenuItem.Name = "m_orderingInformationToolStripMenuItem";
            this.m_orderingInformationToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.m_orderingInformationToolStripMenuItem.Text = "Ordering Information";
            this.m_orderingInformationToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItemsClick);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(183, 6);
            // 
            // m_aboutToolStripMenuItem
            // 
            this.m_aboutToolStripMenuItem.Name = "m_aboutToolStripMenuItem";
            this.m_aboutToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.m_aboutToolStripMenuItem.Text = "About";
            this.m_aboutToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItemsClick);
            // 
            // m_registrationToolStripMenuItem
            // 
            this.m_registrationToolStripMenuItem.Name = "m_registrationToolStripMenuItem";
            this.m_registrationToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.m_registrationToolStripMenuItem.Text = "Registration...";
            this.m_registrationToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItemsClick);
            // 
            // m_statusBar
            // 
            this.m_statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripStatusLabel});
            this.m_statusBar.Location = new System.Drawing.Point(0, 656);
            this.m_statusBar.Name = "m_statusBar";
            this.m_statusBar.Size = new System.Drawing.Size(997, 22);
            this.m_statusBar.TabIndex = 6;
            // 
            // m_toolStripStatusLabel
            // 
            this.m_toolStripStatusLabel.Name = "m_toolStripStatusLabel";
            this.m_toolStripStatusLabel.Size = new System.Drawing.Size(38, 17);
            this.m_toolStripStatusLabel.Text = "Ready";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 678);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.m_toolBar);
            this.Controls.Add(this.m_menu);
            this.Controls.Add(this.m_statusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.m_menu;
            this.Name = "MainForm";
            this.Text = "PDF2Image Pilot";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.m_toolBar.ResumeLayout(false);
            this.m_toolBar.PerformLayout();
            this.m_menu.ResumeLayout(false);
            this.m_menu.PerformLayout();
            this.m_statusBar.ResumeLayout(false);
            this.m_statusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

    /// <summary>
    /// Replaces the designer's texts with resource strings. It runs once, from the constructor, so
    /// the " Trial" suffix is appended to the caption only once.
    /// </summary>
    private void setLocalization()
    {
      m_fileToolStripMenuItem.Text = Resources.FILE;
      m_editToolStripMenuItem.Text = Resources.EDIT;
      m_viewToolStripMenuItem.Text = Resources.VIEW;
      m_addToolStripButton.Text = Resources.ADDTOCONVERTLIST;
      m_removeToolStripButton.Text = Resources.REMOVESELECTEDFILES;
      m_helpToolStripMenuItem.Text = Resources.HELP;
      m_exitToolStripMenuItem.Text = Resources.EXIT;
      m_toolbarToolStripMenuItem.Text = Resources.TOOLBAR;
      m_statusBarToolStripMenuItem.Text = Resources.STATUSBAR; 
      m_folderTreeViewToolStripMenuItem.Text = Resources.FOLDERTREEVIEW;
      m_outputFilesToolStripMenuItem.Text = Resources.OUTPUTFILES;
      m_inputFilesToolStripMenuItem.Text = Resources.INPUTFILES;
      m_informationToolStripMenuItem.Text = Resources.INFORMATION;
      m_previewToolStripMenuItem.Text = Resources.PREVIEW; 
      m_toolStripStatusLabel.Text = Resources.READY;
      m_convertToolStripButton.Text = Resources.CONVERTFILES;
      m_settingsToolStripButton.Text = Resources.SETTINGS;
      m_helpToolStripButton.Text = Resources.HELP;
      m_addToConvertListToolStripMenuItem.Text = Resources.ADDTOCONVERTLIST;
      m_removeSelectedFilesToolStripMenuItem.Text = Resources.REMOVESELECTEDFILES;
      m_clearConvertListToolStripMenuItem.Text = Resources.CLEARCONVLIST;
      m_convertFilesToolStripMenuItem.Text = Resources.CONVERTFILES;
      m_settingsToolStripMenuItem.Text = Resources.SETTINGS + "...";
      m_contentsToolStripMenuItem.Text = Resources.CONTENTS;
      m_gettingStartedToolStripMenuItem.Text = Resources.GETTINGSTARTED;
      m_technicalSupportToolStripMenuItem.Text = Resources.TECHNICALSUPPORT;
      m_orderingInformationToolStripMenuItem.Text = Resources.ORDERINGINFORMATION;
      m_aboutToolStripMenuItem.Text = Resources.ABOUT;
      m_initializeToolStripMenuItem.Text = Resources.INITIALIZE;
      m_registrationToolStripMenuItem.Text = Resources.REGISTRATION + "...";
      // The registration item starts hidden here, whatever checkRegistration later does.
      m_registrationToolStripMenuItem.Visible = false;
      Text += " Trial";
    }
    #endregion

    #region Private variables

    /// <summary>
    /// Filled by InitializeComponent and passed to WindowsContainer, which places all tool windows
    /// on it.
    /// </summary>
    private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
    private System.Windows.Forms.ToolStrip m_toolBar;
    private System.Windows.Forms.ToolStripButton m_convertToolStripButton;
    private System.Windows.Forms.ToolStripButton m_settingsToolStripButton;
    private System.Windows.Forms.ToolStripButton m_addToolStripButton;
    private System.Windows.Forms.ToolStripButton m_removeToolStripButton;
    private System.Windows.Forms.ToolStripButton m_helpToolStripButton;
    private System.Windows.Forms.MenuStrip m_menu;
    private System.Windows.Forms.ToolStripMenuItem m_fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_exitToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_editToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_addToConvertListToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_removeSelectedFilesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_clearConvertListToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_viewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_toolbarToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_statusBarToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem m_folderTreeViewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_inputFilesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_outputFilesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_informationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_previewToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_helpToolStripMenuItem;
    private System.Windows.Forms.StatusStrip m_statusBar;
    private System.Windows.Forms.ToolStripStatusLabel m_toolStripStatusLabel;
    private System.Windows.Forms.ToolStripMenuItem m_convertFilesToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem m_settingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_contentsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem m_gettingStartedToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem m_technicalSupportToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem m_orderingInformationToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem m_aboutToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem m_initializeToolStripMenuItem;
    private ToolStripMenuItem m_registrationToolStripMenuItem;

    #endregion
  }
}
