/*
 * A fixed-size registration form; Enter presses OK, which reads neither field and only shows the
 * error, while Cancel or Escape closes a modal showing with a Cancel result.
 */
using System;
using System.Windows.Forms;

namespace PDFConverter
{
   /// <summary>
   /// Asks for a name and a registration key. This is the trial edition: no key is accepted, so OK
   /// only says so and the dialog never closes with OK.
   /// </summary>
   public class RegistrationDialog : Form
   {
      private Label m_nameLabel;
      private TextBox m_nameTextBox;
      private Label m_keyLabel;
      private TextBox m_keyTextBox;
      private Button m_okButton;
      private Button m_cancelButton;

      public RegistrationDialog()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The message box is owned by this dialog and uses the dialog's caption as its title.
      /// </summary>
      private void m_okButton_Click(object sender, EventArgs e)
      {
         MessageBox.Show(this, "The registration key is not valid.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      private void InitializeComponent()
      {
         this.m_nameLabel = new System.Windows.Forms.Label();
         this.m_nameTextBox = new System.Windows.Forms.TextBox();
         this.m_keyLabel = new System.Windows.Forms.Label();
         this.m_keyTextBox = new System.Windows.Forms.TextBox();
         this.m_okButton = new System.Windows.Forms.Button();
         this.m_cancelButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // m_nameLabel
         // 
         this.m_nameLabel.AutoSize = true;
         this.m_nameLabel.Location = new System.Drawing.Point(12, 15);
         this.m_nameLabel.Name = "m_nameLabel";
         this.m_nameLabel.Text = "Name:";
         // 
         // m_nameTextBox
         // 
         this.m_nameTextBox.Location = new System.Drawing.Point(60, 12);
         this.m_nameTextBox.Name = "m_nameTextBox";
         this.m_nameTextBox.Size = new System.Drawing.Size(250, 20);
         // 
         // m_keyLabel
         // 
         this.m_keyLabel.AutoSize = true;
         this.m_keyLabel.Location = new System.Drawing.Point(12, 45);
         this.m_keyLabel.Name = "m_keyLabel";
         this.m_keyLabel.Text = "Key:";
         // 
         // m_keyTextBox
         // 
         this.m_keyTextBox.Location = new System.Drawing.Point(60, 42);
         this.m_keyTextBox.Name = "m_keyTextBox";
         this.m_keyTextBox.Size = new System.Drawing.Size(250, 20);
         // 
         // m_okButton
         // 
         this.m_okButton.Location = new System.Drawing.Point(154, 78);
         this.m_okButton.Name = "m_okButton";
         this.m_okButton.Size = new System.Drawing.Size(75, 23);
         this.m_okButton.Text = "OK";
         this.m_okButton.Click += new System.EventHandler(this.m_okButton_Click);
         // 
         // m_cancelButton
         // 
         this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.m_cancelButton.Location = new System.Drawing.Point(235, 78);
         this.m_cancelButton.Name = "m_cancelButton";
         this.m_cancelButton.Size = new System.Drawing.Size(75, 23);
         this.m_cancelButton.Text = "Cancel";
         // 
         // RegistrationDialog
         // 
         this.AcceptButton = this.m_okButton;
         this.CancelButton = this.m_cancelButton;
         this.ClientSize = new System.Drawing.Size(322, 113);
         this.Controls.Add(this.m_nameLabel);
         this.Controls.Add(this.m_nameTextBox);
         this.Controls.Add(this.m_keyLabel);
         this.Controls.Add(this.m_keyTextBox);
         this.Controls.Add(this.m_okButton);
         this.Controls.Add(this.m_cancelButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "RegistrationDialog";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Text = "Registration";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
