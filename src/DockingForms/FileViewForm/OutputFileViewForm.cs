/*
 * Output-side file list that adds nothing to the base list view except its localized title.
 */
using System.Windows.Forms;
using PDFConverter.Properties;

namespace PDFConverter.DockingForms.FileViewForm
{
    public class OutputFileViewForm : PDFConverter.FileViewForm
    {
        private System.ComponentModel.IContainer components = null;

        public OutputFileViewForm()
        {
            // The title set in InitializeComponent is overwritten here with Resources.OUTPUTFILES,
            // because this assignment runs afterwards.
            InitializeComponent();            
            this.Text = Resources.OUTPUTFILES;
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "DestinationFileViewForm";
        }
    }
}
