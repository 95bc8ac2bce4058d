/*
 * A progress window that its owner drives: the owner sets the two labels and moves the bar through
 * the ProgressBar property. Cancel only raises UserCancelling and leaves stopping and closing to
 * the handler. With no control box, Cancel is the window's only button.
 */
using System;
using System.Windows.Forms;
using PDFConverter.Properties;

namespace PDFConverter.ProgressForm
{
   /// <summary>
   /// Shows the conversion's progress: the file being converted, a line about the last output and
   /// the bar. Cancel asks the converter to stop through UserCancelling.
   /// </summary>
   public class ProgressDialog : Form
   {
      private Label m_currentFileLabel;
      private Label m_informationLabel;
      private ProgressBar m_progressBar;
      private Button m_cancelButton;

      public event EventHandler UserCancelling;

      public ProgressDialog()
      {
         InitializeComponent();
         this.Text = Resources.CONVERTING;
      }

      public ProgressBar ProgressBar
      {
         get { return m_progressBar; }
      }

      /// <summary>
      /// The labels use AutoEllipsis, so a long name is cut short with an ellipsis.
      /// </summary>
      public void SetCurrentFile(string fileName)
      {
         m_currentFileLabel.Text = fileName;
      }

      public void SetAdditionalInformation(string information)
      {
         m_informationLabel.Text = information;
      }

      private void m_cancelButton_Click(object sender, EventArgs e)
      {
         // With no handler attached, pressing Cancel does nothing.
         if (UserCancelling != null)
            UserCancelling(this, e);
      }

      private void InitializeComponent()
      {
         this.m_currentFileLabel = new System.Windows.Forms.Label();
         this.m_informationLabel = new System.Windows.Forms.Label();
         this.m_progressBar = new System.Windows.Forms.ProgressBar();
         this.m_cancelButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // m_currentFileLabel
         // 
         this.m_currentFileLabel.AutoEllipsis = true;
         this.m_currentFileLabel.Location = new System.Drawing.Point(12, 12);
         this.m_currentFileLabel.Name = "m_currentFileLabel";
         this.m_currentFileLabel.Size = new System.Drawing.Size(360, 18);
         // 
         // m_informationLabel
         // 
         this.m_informationLabel.AutoEllipsis = true;
         this.m_informationLabel.Location = new System.Drawing.Point(12, 34);
         this.m_informationLabel.Name = "m_informationLabel";
         this.m_informationLabel.Size = new System.Drawing.Size(360, 18);
         // 
         // m_progressBar
         // 
         this.m_progressBar.Location = new System.Drawing.Point(12, 58);
         this.m_progressBar.Name = "m_progressBar";
         this.m_progressBar.Size = new System.Drawing.Size(360, 20);
         // 
         // m_cancelButton
         // 
         this.m_cancelButton.Location = new System.Drawing.Point(297, 88);
         this.m_cancelButton.Name = "m_cancelButton";
         this.m_cancelButton.Size = new System.Drawing.Size(75, 23);
         this.m_cancelButton.Text = "Cancel";
         this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
         // 
         // ProgressDialog
         // 
         this.ClientSize = new System.Drawing.Size(384, 123);
         this.ControlBox = false;
         this.Controls.Add(this.m_currentFileLabel);
         this.Controls.Add(this.m_informationLabel);
         this.Controls.Add(this.m_progressBar);
         this.Controls.Add(this.m_cancelButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Name = "ProgressDialog";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.ResumeLayout(false);
      }
   }
}
