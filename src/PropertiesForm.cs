/*
 * Shows lines of text in a list box that fills the tool window. ShowInformation replaces the whole
 * list with the given strings, and ClearInformation empties it.
 */
using System.Windows.Forms;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;

namespace PDFConverter
{
   public class PropertiesForm : ToolWindow
   {
      private System.ComponentModel.IContainer components;
      private ListBox listBox;

      public PropertiesForm()
      {
         InitializeComponent();
         this.Text = PDFConverter.Properties.Resources.INFORMATION;
      }

      public void ShowInformation(string[] items)
      {
         // Clearing first means lines from the previous call are not kept; each string becomes one
         // row, in array order.
         listBox.Items.Clear();
         listBox.Items.AddRange(items);
      }

      public void ClearInformation()
      {
         listBox.Items.Clear();
      }

      #region Windows Form Designer generated code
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

      private void InitializeComponent()
      {
         this.listBox = new System.Windows.Forms.ListBox();
         this.SuspendLayout();
         // 
         // listBox
         // 
         this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
         this.listBox.FormattingEnabled = true;
         this.listBox.Location = new System.Drawing.Point(0, 0);
         this.listBox.Name = "listBox";
         this.listBox.Size = new System.Drawing.Size(252, 264);
         this.listBox.TabIndex = 0;
         // 
         // PropertiesForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.ClientSize = new System.Drawing.Size(252, 272);
         this.Controls.Add(this.listBox);
         this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.Name = "PropertiesForm";
         this.Text = "";
         this.ResumeLayout(false);

      }
      #endregion
   }
}
