/*
 * Shows the converter's output folder and image format for editing. The caller reads the choices
 * back through the two read-only properties once ShowDialog returns OK. The folder is typed or
 * picked in a folder browser, and the format comes from a drop-down list.
 */
using System;
using System.Windows.Forms;

namespace PDFConverter
{
   /// <summary>
   /// Lets the user choose the converter's output folder, typed or browsed, and image format.
   /// </summary>
   public class ConverterSettingsDialog : Form
   {
      private Label m_folderLabel;
      private TextBox m_folderTextBox;
      private Button m_browseButton;
      private Label m_formatLabel;
      private ComboBox m_formatComboBox;
      private Button m_okButton;
      private Button m_cancelButton;

      public ConverterSettingsDialog(string outputFolder, string imageFormat)
      {
         InitializeComponent();
         m_formatComboBox.Items.AddRange(PDF2ImageConverterSettings.ImageFormats);
         m_folderTextBox.Text = outputFolder;
         // This must follow the AddRange. The list is DropDownList, so a format that is not among
         // the items leaves nothing selected, and ImageFormat then returns null.
         m_formatComboBox.SelectedItem = imageFormat;
      }

      public string OutputFolder
      {
         get { return m_folderTextBox.Text; }
      }

      public string ImageFormat
      {
         get { return m_formatComboBox.SelectedItem as string; }
      }

      private void m_browseButton_Click(object sender, EventArgs e)
      {
         FolderBrowserDialog dialog = new FolderBrowserDialog();
         // The browser opens at the typed folder, and choosing Cancel there leaves the text as it
         // was.
         dialog.SelectedPath = m_folderTextBox.Text;
         if (dialog.ShowDialog() == DialogResult.OK)
            m_folderTextBox.Text = dialog.SelectedPath;
      }

      private void InitializeComponent()
      {
         this.m_folderLabel = new System.Windows.Forms.Label();
         this.m_folderTextBox = new System.Windows.Forms.TextBox();
         this.m_browseButton = new System.Windows.Forms.Button();
         this.m_formatLabel = new System.Windows.Forms.Label();
         this.m_formatComboBox = new System.Windows.Forms.ComboBox();
         this.m_okButton = new System.Windows.Forms.Button();
         this.m_cancelButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // m_folderLabel
         // 
         this.m_folderLabel.AutoSize = true;
         this.m_folderLabel.Location = new System.Drawing.Point(12, 15);
         this.m_folderLabel.Name = "m_folderLabel";
         this.m_folderLabel.Text = "Output folder:";
         // 
         // m_folderTextBox
         // 
         this.m_folderTextBox.Location = new System.Drawing.Point(100, 12);
         this.m_folderTextBox.Name = "m_folderTextBox";
         this.m_folderTextBox.Size = new System.Drawing.Size(250, 20);
         // 
         // m_browseButton
         // 
         this.m_browseButton.Location = new System.Drawing.Point(356, 10);
         this.m_browseButton.Name = "m_browseButton";
         this.m_browseButton.Size = new System.Drawing.Size(30, 23);
         this.m_browseButton.Text = "...";
         this.m_browseButton.Click += new System.EventHandler(this.m_browseButton_Click);
         // 
         // m_formatLabel
         // 
         this.m_formatLabel.AutoSize = true;
         this.m_formatLabel.Location = new System.Drawing.Point(12, 45);
         this.m_formatLabel.Name = "m_formatLabel";
         this.m_formatLabel.Text = "Image format:";
         // 
         // m_formatComboBox
         // 
         this.m_formatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_formatComboBox.Location = new System.Drawing.Point(100, 42);
         this.m_formatComboBox.Name = "m_formatComboBox";
         this.m_formatComboBox.Size = new System.Drawing.Size(100, 21);
         // 
         // m_okButton
         // 
         this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.m_okButton.Location = new System.Drawing.Point(230, 78);
         this.m_okButton.Name = "m_okButton";
         this.m_okButton.Size = new System.Drawing.Size(75, 23);
         this.m_okButton.Text = "OK";
         // 
         // m_cancelButton
         // 
         this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.m_cancelButton.Location = new System.Drawing.Point(311, 78);
         this.m_cancelButton.Name = "m_cancelButton";
         this.m_cancelButton.Size = new System.Drawing.Size(75, 23);
         this.m_cancelButton.Text = "Cancel";
         // 
         // ConverterSettingsDialog
         // 
         this.AcceptButton = this.m_okButton;
         this.CancelButton = this.m_cancelButton;
         this.ClientSize = new System.Drawing.Size(398, 113);
         this.Controls.Add(this.m_folderLabel);
         this.Controls.Add(this.m_folderTextBox);
         this.Controls.Add(this.m_browseButton);
         this.Controls.Add(this.m_formatLabel);
         this.Controls.Add(this.m_formatComboBox);
         this.Controls.Add(this.m_okButton);
         this.Controls.Add(this.m_cancelButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ConverterSettingsDialog";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Settings";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
