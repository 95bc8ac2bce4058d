/*
 * Builds a fixed About box whose label shows the open main window's caption and, on a second line,
 * the running assembly's version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace PDFConverter
{
   /// <summary>
   /// Shows the program's name, as the main window's title gives it, and its version.
   /// </summary>
   public class AboutDialog : Form
   {
      private Label m_productLabel;
      private Button m_okButton;

      public AboutDialog()
      {
         InitializeComponent();
         // This runs after InitializeComponent, which creates the label. OpenForms is looked up by
         // the form's Name.
         m_productLabel.Text = Application.OpenForms["MainForm"].Text + "\n"
            + "Version " + Assembly.GetExecutingAssembly().GetName().Version;
      }

      private void InitializeComponent()
      {
         this.m_productLabel = new System.Windows.Forms.Label();
         this.m_okButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // m_productLabel
         // 
         this.m_productLabel.Location = new System.Drawing.Point(12, 12);
         this.m_productLabel.Name = "m_productLabel";
         this.m_productLabel.Size = new System.Drawing.Size(260, 40);
         // 
         // m_okButton
         // 
         this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.m_okButton.Location = new System.Drawing.Point(197, 60);
         this.m_okButton.Name = "m_okButton";
         this.m_okButton.Size = new System.Drawing.Size(75, 23);
         this.m_okButton.Text = "OK";
         // 
         // AboutDialog
         // 
         this.AcceptButton = this.m_okButton;
         this.ClientSize = new System.Drawing.Size(284, 95);
         this.Controls.Add(this.m_productLabel);
         this.Controls.Add(this.m_okButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "AboutDialog";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "About";
         this.ResumeLayout(false);
      }
   }
}
