/*
 * Shows one page image of a multi-page document in a picture box, with a page-number combo box and
 * previous/next buttons for moving between pages. A caller sets Maximum to fill the combo box with
 * page numbers, assigns Image, and calls Draw or lets the Paint handler redraw it. Every page
 * change goes through the CurrentPage setter, which updates the buttons and the combo box and
 * raises SelectingPageChanged with the new zero-based index. With no image, a centered placeholder
 * text is drawn instead, and a context menu saves the current image in a format chosen by the file
 * extension.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;

namespace PDFConverter
{
   public class PreviewForm : ToolWindow
   {
      #region Variables
      private System.ComponentModel.IContainer components;

      // Image to be drawn and paging state
      private Image m_image;
      /// <summary>
      /// Number of pages offered in the combo box; assigning 0 to Maximum stores 1 here instead.
      /// </summary>
      private int   m_maximum;
      /// <summary>
      /// Zero-based page index, kept equal to the combo box SelectedIndex by setConfigurations.
      /// </summary>
      private int   m_currentPage;
      /// <summary>
      /// Only stored and returned through ImageLoading; nothing else in this class reads it.
      /// </summary>
      private bool  m_loading;

      // Draw DockContents Control
      System.Windows.Forms.PictureBox  m_pictureBox;

      // ComboBox for display current page/frame
      System.Windows.Forms.ComboBox    m_pageCountComboBox;

      // Previous/Next Button for selecting another image
      System.Windows.Forms.Button      m_buttonPrevious;
      System.Windows.Forms.Button      m_buttonNext;
      #endregion

      #region Events & Event Handler
      public event SelectingPageChangedEventHandler SelectingPageChanged;
      #endregion

      public PreviewForm()
      {
         InitializeComponent();
         // Must run after InitializeComponent, because that call creates m_pictureBox, to which
         // the menu is attached.
         createContextMenu();
         this.Text = PDFConverter.Properties.Resources.PREVIEW;
      }

      #region Properties...
      public bool ImageLoading
      {
         get { return m_loading;  }
         set { m_loading = value; }
      }

      /// <summary>
      /// Sets the image to be drawn.
      /// </summary>
      public Image Image
      {
         set 
         {
            // A null image turns the navigation controls off but is still stored, so the next draw
            // shows the placeholder text.
            if (value == null)
               disableControls();            
            m_image = value;
         }
      }

      // Gets and Sets count of total
      public int Maximum
      {
         get
         {
            return m_maximum;
         }
         set
         {
            // Zero pages is treated as a single page: the combo box gets the one entry "1" and all
            // navigation controls end up disabled.
            if (value == 0)
            {
               m_maximum = 1;
               populateArray();
               disableControls();
               return;
            }
            m_maximum = value;
            m_currentPage = 0;
            // Filling the combo box sets its SelectedIndex to 0, which fires the change handler
            // and so runs CurrentPage = 0 and raises SelectingPageChanged.
            populateArray();
         }
      }

      /// <summary>
      /// Gets and Sets the Current Page index
      /// </summary>
      public int CurrentPage
      {
         get { return m_currentPage; }
         set 
         {
            // For example, with 5 pages: page 0 enables only Next, page 4 enables only Previous,
            // and pages 1 to 3 enable both; with one page neither button is enabled.
            if (m_maximum > 1)
            {
               if (value == 0)
               {
                  setConfigurations(value, false, true);
               }
               else if (value == (m_maximum - 1))
               {
                  setConfigurations(value, true, false);
               }
               else
               {
                  setConfigurations(value, true, true);
               }
            }
            else
            {
               setConfigurations(value, false, false);
            }
         } 
      }
      #endregion

      #region Public Methods...
      /// <summary>
      /// Draws an image to the specified graphics device.
      /// </summary>
      public void Draw()
      {
         // Paints at once on a Graphics taken from the picture box instead of waiting for the next
         // Paint event.
         Graphics graphics = m_pictureBox.CreateGraphics();
         drawImage(graphics);
      }
      #endregion

      #region Private Methods...
      private void createContextMenu()
      {
         m_pictureBox.ContextMenu = new ContextMenu();
         m_pictureBox.ContextMenu.MenuItems.Add(new MenuItem(PDFConverter.Properties.Resources.SAVEIMAGEAS));
         m_pictureBox.ContextMenu.MenuItems[0].Click += new EventHandler(saveImageAs);
      }

      /// <summary>
      /// Event raised when a control updates its display.
      /// </summary>
      /// <param name="sender">The Control which raised the event.</param>
      /// <param name="e">The event data.</param>
      private void pictureBox_Paint(object sender, PaintEventArgs e)
      {
         drawImage(e.Graphics);
      }

      // Disable control management buttons...
      private void disableControls()
      {
         // Only setConfigurations turns these controls back on.
         m_pageCountComboBox.Enabled = false;
         m_buttonNext.Enabled        = false;
         m_buttonPrevious.Enabled    = false;
      }

      /// <summary>
      /// Sets a method for controlling current, previous, next page.
      /// </summary>
      /// <param name="index">Selected page index</param>
      private void setConfigurations(int index, bool bPrevious, bool bNext)
      {
         m_currentPage = index;
         // The handler is detached while the index is set, so this programmatic change does not
         // call back into CurrentPage and raise SelectingPageChanged a second time.
         m_pageCountComboBox.SelectedIndexChanged -= new EventHandler(m_pageCountComboBox_SelectedIndexChanged);
         m_pageCountComboBox.SelectedIndex = index;
         m_pageCountComboBox.SelectedIndexChanged += new EventHandler(m_pageCountComboBox_SelectedIndexChanged);

         m_buttonPrevious.Enabled       = bPrevious;
         m_buttonNext.Enabled           = bNext;
         // The combo box is enabled even with a single page, unlike the two buttons.
         m_pageCountComboBox.Enabled    = true;
         if (SelectingPageChanged != null)
         {
            SelectingPageChanged(this, new SelectingPageChangedEventArgs(index));
         }
      }

      /// <summary>
      /// Draws an image to the specified graphics device.
      /// </summary>
      /// <param name="graphics">Specified Graphics Object</param>
      private void drawImage(Graphics graphics)
      {
         try
         {
            if (m_image != null)
            {
               // The image is stretched to the whole picture box size, so its aspect ratio is not
               // kept.
               RectangleF rect = new RectangleF(new Point(0, 0), m_pictureBox.Size);
               graphics.DrawImage(m_image, rect);
               return;
            }

            // Not Ready for Drawing Image!
            graphics.Clear(Color.White);
            // Placeholder path: the fonts, brushes and format created here are disposed after the
            // text is drawn.
            Font font            = new Font("Arial", 12, FontStyle.Bold);
            SolidBrush brush     = new SolidBrush(Color.Black);
            StringFormat format  = new StringFormat();
            format.LineAlignment = StringAlignment.Center; // for vertical alignment
            format.Alignment     = StringAlignment.Center; // for horizontal alignment
            Rectangle rect2      = m_pictureBox.ClientRectangle;
            graphics.DrawString(PDFConverter.Properties.Resources.NOIMAGE, font, brush, rect2, format);
            format.Dispose();
            brush.Dispose();
            font.Dispose();
         }
         catch { }
      }

      // Populate a Array
      private void populateArray ()
      {
         m_pageCountComboBox.Items.Clear();

         // Entries are one-based page numbers; for example, 3 pages give the items 1, 2 and 3.
         for (int i = 0; i < m_maximum; i++)
            m_pageCountComboBox.Items.Add(i + 1);
         m_pageCountComboBox.SelectedIndex = 0;
      }

      // Create new image and draw while selected next page
      private void m_buttonNext_Click(object sender, EventArgs e)
      {
         // Next is disabled on the last page, so this click only happens while a later page
         // exists.
         CurrentPage = m_currentPage + 1;
      }

      // Create new image and draw while selected previous page
      private void m_buttonPrevious_Click(object sender, EventArgs e)
      {
         CurrentPage = m_currentPage - 1;
      }

      // Create new image and draw while selected comboBox page
      private void m_pageCountComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         // The combo box index is zero-based, just like m_currentPage, so it maps to the page
         // directly.
         CurrentPage = m_pageCountComboBox.SelectedIndex;
      }

      /// <summary>
      /// Save new image file with Save File dialog window.
      /// </summary>
      /// <param name="sender">The Control which raised the event.</param>
      /// <param name="e">The event data.</param>
      private void saveImageAs(object sender, EventArgs e)
      {
         // With no image loaded, the menu item does nothing.
         if (m_image != null)
         {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = PDFConverter.Properties.Resources.imageFilter;
            if (DialogResult.OK == sfd.ShowDialog())
            {
               m_image.Save(sfd.FileName, imageFormat(sfd.FileName));
            }
         }
      }

      // Returns Image format by extension
      private ImageFormat imageFormat (string fileName)
      {
         // The lowercased extension is matched against the names below; any other extension, such
         // as jpg, falls back to Bmp.
         string ext = new PDFConverter.File(fileName).GetFileExtension().ToLower();
     		switch (ext)
     		{		
     			case "bmp":	return ImageFormat.Bmp;
     			case "emf": return ImageFormat.Emf;
     			case "gif": return ImageFormat.Gif;
     			case "jpeg": return ImageFormat.Jpeg;
     			case "png": return ImageFormat.Png;
     			case "tiff":return ImageFormat.Tiff;
     			default: break;
     		}
     		return ImageFormat.Bmp;
      }
      #endregion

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

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
         this.m_pictureBox = new System.Windows.Forms.PictureBox();
         this.m_pageCountComboBox = new System.Windows.Forms.ComboBox();
         this.m_buttonPrevious = new System.Windows.Forms.Button();
         this.m_buttonNext = new System.Windows.Forms.Button();
         ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).BeginInit();
         this.SuspendLayout();
         // 
         // m_pictureBox
         // 
         this.m_pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.m_pictureBox.BackColor = System.Drawing.SystemColors.Window;
         this.m_pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.m_pictureBox.Location = new System.Drawing.Point(0, 31);
         this.m_pictureBox.Name = "m_pictureBox";
         this.m_pictureBox.Size = new System.Drawing.Size(247, 472);
         this.m_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
         this.m_pictureBox.TabIndex = 0;
         this.m_pictureBox.TabStop = false;
         this.m_pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
         // 
         // m_pageCountComboBox
         // 
         this.m_pageCountComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.m_pageCountComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_pageCountComboBox.Enabled = false;
         this.m_pageCountComboBox.FormattingEnabled = true;
         this.m_pageCountComboBox.Location = new System.Drawing.Point(92, 2);
         this.m_pageCountComboBox.Name = "m_pageCountComboBox";
         this.m_pageCountComboBox.Size = new System.Drawing.Size(64, 21);
         this.m_pageCountComboBox.TabIndex = 1;
         this.m_pageCountComboBox.SelectedIndexChanged += new System.EventHandler(this.m_pageCountComboBox_SelectedIndexChanged);
         // 
         // m_buttonPrevious
         // 
         this.m_buttonPrevious.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.m_buttonPrevious.Enabled = false;
         this.m_buttonPrevious.Image = ((System.Drawing.Image)(resources.GetObject("m_buttonPrevious.Image")));
         this.m_buttonPrevious.Location = new System.Drawing.Point(47, 2);
         this.m_buttonPrevious.Name = "m_buttonPrevious";
         this.m_buttonPrevious.Size = new System.Drawing.Size(39, 23);
         this.m_buttonPrevious.TabIndex = 2;
         this.m_buttonPrevious.UseVisualStyleBackColor = true;
         this.m_buttonPrevious.Click += new System.EventHandler(this.m_buttonPrevious_Click);
         // 
         // m_buttonNext
         // 
         this.m_buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
         this.m_buttonNext.Enabled = false;
         this.m_buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("m_buttonNext.Image")));
         this.m_buttonNext.Location = new System.Drawing.Point(162, 2);
         this.m_buttonNext.Name = "m_buttonNext";
         this.m_buttonNext.Size = new System.Drawing.Size(37, 23);
         this.m_buttonNext.TabIndex = 3;
         this.m_buttonNext.UseVisualStyleBackColor = true;
         this.m_buttonNext.Click += new System.EventHandler(this.m_buttonNext_Click);
         // 
         // PreviewForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.ClientSize = new System.Drawing.Size(248, 501);
         this.Controls.Add(this.m_buttonNext);
         this.Controls.Add(this.m_buttonPrevious);
         this.Controls.Add(this.m_pageCountComboBox);
         this.Controls.Add(this.m_pictureBox);
         this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
         this.Name = "PreviewForm";
         this.Text = "";
         ((System.ComponentModel.ISupportInitialize)(this.m_pictureBox)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
