/*
 * Wraps one PDF document from PDFCreatorPilotLib to supply its metadata, page count and page
 * renderings for display. The constructor only stores the path. Initialize must run before the
 * other members, since it creates the document object, opens the file and records the library's
 * last error. When that error text is not empty, GetInformation and GetImage return the error
 * message instead of using the document, as text lines or as a drawn placeholder image. Images are
 * made by converting a Bitmap to a native handle and back, then freeing that handle with the
 * platform-specific release routine.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using PDFConverter.Properties;

namespace PDFConverter
{
    public class PDFFile
    {
        private string m_filePath;
        private PDFCreatorPilotLib.PDFDocument4Class m_pdf;
        /// <summary>
        /// Stays empty after a successful open; any other value switches the info and image methods
        /// to error output.
        /// </summary>
        private string m_lastError = "";

        public PDFFile(string path)
        {
            this.m_filePath = path;
        }

        public void Initialize()
        {
            // When Registration.IsRegister is set, the document object comes from
            // PDFKey.Initialize; otherwise a plain instance is created.
            if (Registration.IsRegister)
            {
                PDFKey key = new PDFKey();
                m_pdf = key.Initialize(m_pdf);
            }
            else
            {
                m_pdf = new PDFCreatorPilotLib.PDFDocument4Class();
            }            

            m_pdf.UseLogging = true;
            m_pdf.Open(this.m_filePath, "");            
            m_lastError = m_pdf.GetLastError();
        }

        /// <summary>
        /// Returns six labelled metadata lines in a fixed order, title through keywords, or a
        /// single error line.
        /// </summary>
        public string[] GetInformation()
        {
            if (m_lastError == "")
            {
                string[] retVal = new string[6];
                retVal[0] = Resources.TITLE + ": " + m_pdf.UnicodeTitle;
                retVal[1] = Resources.SUBJECT + ": " + m_pdf.UnicodeSubject;
                retVal[2] = Resources.AUTHOR + ": " + m_pdf.UnicodeAuthor;
                retVal[3] = Resources.CREATOR + ": " + m_pdf.UnicodeCreator;
                retVal[4] = Resources.PRODUCER + ": " + m_pdf.UnicodeProducer;
                retVal[5] = Resources.KEYWORDS + ": " + m_pdf.UnicodeKeywords;

                return retVal;
            }

            return getError();
        }

        /// <summary>
        /// The page is drawn into an image of PageWidth by PageHeight. Any exception other than
        /// ThreadAbortException yields a placeholder with the can't-draw text, and a thread abort
        /// yields null.
        /// </summary>
        public Image GetImage(int index)
        {
            if (m_lastError != "")
            {
                return drawText(getError()[0]);
            }

            try
            {
                Bitmap bm = new Bitmap(m_pdf.PageWidth, m_pdf.PageHeight);
                IntPtr hbitmap = bm.GetHbitmap();
                Image image = Image.FromHbitmap(hbitmap);
                deleteHbitmap(hbitmap);
                bm.Dispose();
                Graphics g = Graphics.FromImage(image);

                // The device context must be released before the Graphics object is disposed.
                m_pdf.DrawPageToDC(g.GetHdc(), index, 0.75f, 0.75f, true);
                g.ReleaseHdc();
                g.Dispose();

                return image;
            }
            catch (Exception ex)
            {
                if (ex.GetType() != typeof(System.Threading.ThreadAbortException))
                    return this.drawText(Resources.CANTDRAW);
                else
                    return null;
            }
        }

        public Image GetLoadingImage()
        {
            return this.drawText(Resources.LOADING);
        }

        /// <summary>
        /// Has no error check, so it needs the document created by Initialize.
        /// </summary>
        public int GetPageCount()
        {
            return m_pdf.GetPageCount();
        }

        /// <summary>
        /// Draws the text centred in bold black on a white 300 by 300 image.
        /// </summary>
        private Image drawText(string text)
        {
            Bitmap bm = new Bitmap(300, 300);
            IntPtr hbitmap = bm.GetHbitmap();
            Image image = Image.FromHbitmap(hbitmap);
            deleteHbitmap(hbitmap);
            bm.Dispose();
            Graphics g = Graphics.FromImage(image);
            g.Clear(Color.White);
            Font f = new Font("Arial", 12, FontStyle.Bold);            
            SolidBrush sb = new SolidBrush(Color.Black);
            StringFormat sf = new StringFormat();

            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            Rectangle rect = new Rectangle(0, 0, 300, 300);
            g.DrawString(text, f, sb, rect, sf);
            sf.Dispose();
            sb.Dispose();
            f.Dispose();
            g.Dispose();

            return image;
        }

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdiplus.dll")]
        private static extern int GdipDisposeImage(IntPtr image);

        /// <summary>
        /// Releases a handle from Bitmap.GetHbitmap: a GDI bitmap on Windows, a GDI+ image under
        /// Mono's libgdiplus on Linux and the other Unix systems.
        /// </summary>
        private static void deleteHbitmap(IntPtr hbitmap)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                GdipDisposeImage(hbitmap);
            else
                DeleteObject(hbitmap);
        }

        /// <summary>
        /// A wrong password takes precedence over the error text. Otherwise the text after the last
        /// dash and the character that follows it is returned; for example, 'Open - File not found'
        /// gives 'File not found'.
        /// </summary>
        private string[] getError()
        {
            string[] text = new string[1];

            if (m_pdf.WasWrongPassword)
            {
                text[0] = Resources.PROTECTED;
                return text;
            }

            int index = m_lastError.LastIndexOf("-");
            string error = m_lastError.Substring(index + 2);
            text[0] = error;

            return text;
        }
    }
}
