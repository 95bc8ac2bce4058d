// Stand-in for the PDF document class of the maker's COM library (PDFCreatorPilotLib), which
// cannot be had. It reads the document with the PdfPig package and draws a page plainly: a white
// page with the page's letters at their places and sizes. Scale 1 is 96 dots per inch.
using System;
using System.Drawing;
using System.Drawing.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Exceptions;

namespace PDFCreatorPilotLib
{
   public class PDFDocument4Class
   {
      private PdfDocument m_document;
      private string m_lastError = "";
      private bool m_wasWrongPassword;
      private bool m_useLogging;

      public bool UseLogging
      {
         get { return m_useLogging; }
         set { m_useLogging = value; }
      }

      /// <summary>
      /// Never throws: a failure is kept for GetLastError as "code - message", the code being the
      /// kind of failure, and a password that does not open the file sets WasWrongPassword.
      /// </summary>
      public void Open(string fileName, string password)
      {
         m_lastError = "";
         m_wasWrongPassword = false;
         try
         {
            ParsingOptions options = new ParsingOptions();
            options.Password = password;
            m_document = PdfDocument.Open(System.IO.File.ReadAllBytes(fileName), options);
         }
         catch (Exception ex)
         {
            m_document = null;
            m_wasWrongPassword = ex is PdfDocumentEncryptedException;
            m_lastError = ex.GetType().Name + " - " + ex.Message;
         }
      }

      public string GetLastError()
      {
         return m_lastError;
      }

      public bool WasWrongPassword
      {
         get { return m_wasWrongPassword; }
      }

      public string UnicodeTitle
      {
         get { return m_document.Information.Title ?? ""; }
      }

      public string UnicodeSubject
      {
         get { return m_document.Information.Subject ?? ""; }
      }

      public string UnicodeAuthor
      {
         get { return m_document.Information.Author ?? ""; }
      }

      public string UnicodeCreator
      {
         get { return m_document.Information.Creator ?? ""; }
      }

      public string UnicodeProducer
      {
         get { return m_document.Information.Producer ?? ""; }
      }

      public string UnicodeKeywords
      {
         get { return m_document.Information.Keywords ?? ""; }
      }

      public int GetPageCount()
      {
         return m_document == null ? 0 : m_document.NumberOfPages;
      }

      /// <summary>Width of the first page in points, the pixels of a page drawn at scale 0.75.</summary>
      public int PageWidth
      {
         get { return (int)Math.Round(m_document.GetPage(1).Width); }
      }

      public int PageHeight
      {
         get { return (int)Math.Round(m_document.GetPage(1).Height); }
      }

      /// <summary>
      /// Draws the zero-based page into the device context, which under Mono is the handle that
      /// Graphics.GetHdc gave.
      /// </summary>
      public void DrawPageToDC(IntPtr hdc, int pageIndex, float scaleX, float scaleY, bool antialiasing)
      {
         Page page = m_document.GetPage(pageIndex + 1);
         float dotsX = scaleX * 96f / 72f;
         float dotsY = scaleY * 96f / 72f;

         using (Graphics g = Graphics.FromHdc(hdc))
         using (FontFamily family = new FontFamily(GenericFontFamilies.SansSerif))
         {
            g.Clear(Color.White);
            g.TextRenderingHint = antialiasing ? TextRenderingHint.AntiAlias : TextRenderingHint.SingleBitPerPixel;
            float ascent = (float)family.GetCellAscent(FontStyle.Regular) / family.GetEmHeight(FontStyle.Regular);
            foreach (Letter letter in page.Letters)
            {
               float size = (float)letter.PointSize * dotsY;
               if (size <= 0 || String.IsNullOrWhiteSpace(letter.Value))
                  continue;
               using (Font font = new Font(family, size, GraphicsUnit.Pixel))
               {
                  float x = (float)letter.StartBaseLine.X * dotsX;
                  float y = (float)(page.Height - letter.StartBaseLine.Y) * dotsY - ascent * size;
                  g.DrawString(letter.Value, font, Brushes.Black, x, y, StringFormat.GenericTypographic);
               }
            }
         }
      }
   }
}
