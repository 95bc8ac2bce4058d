using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using PDFConverter.Properties;

namespace PDFConverter
{
   /// <summary>
   /// The converter's choices: the folder the images go to and their format, kept in the user's
   /// settings.
   /// </summary>
   public class PDF2ImageConverterSettings
   {
      /// <summary>The formats offered, by the names ImageFormat gives them.</summary>
      public static readonly string[] ImageFormats = { "Bmp", "Gif", "Jpeg", "Png", "Tiff" };

      private string m_outputFolder;
      private string m_imageFormat;

      public string OutputFolder
      {
         get { return m_outputFolder; }
         set { m_outputFolder = value; }
      }

      /// <summary>One of ImageFormats; its lower case is the images' extension.</summary>
      public string ImageFormat
      {
         get { return m_imageFormat; }
         set { m_imageFormat = value; }
      }

      /// <summary>With no folder chosen yet, the images go to "PDFConverter" in the user's documents.</summary>
      public void Load()
      {
         m_outputFolder = Settings.Default.OutputFolder;
         if (m_outputFolder.Length == 0)
            m_outputFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "PDFConverter");
         m_imageFormat = Settings.Default.ImageFormat;
      }

      public void Save()
      {
         Settings.Default.OutputFolder = m_outputFolder;
         Settings.Default.ImageFormat = m_imageFormat;
         Settings.Default.Save();
      }
   }

   /// <summary>
   /// Saves every page of every listed PDF as an image in the settings' folder and format, named
   /// after the file and the page: "Report_1.png".
   /// </summary>
   public class PDF2ImageConverter : ConverterBase
   {
      private PDF2ImageConverterSettings m_settings = new PDF2ImageConverterSettings();
      private BackgroundWorker m_worker = new BackgroundWorker();

      public PDF2ImageConverter()
      {
         m_worker.WorkerReportsProgress = true;
         m_worker.WorkerSupportsCancellation = true;
         m_worker.DoWork += new DoWorkEventHandler(convertFiles);
         m_worker.ProgressChanged += new ProgressChangedEventHandler(m_worker_ProgressChanged);
         m_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_worker_RunWorkerCompleted);
      }

      public PDF2ImageConverterSettings Settings
      {
         get { return m_settings; }
      }

      /// <summary>
      /// Raises StartConverting, then converts a copy of the list on a worker thread.
      /// </summary>
      public override void Convert()
      {
         OnStartConverting(EventArgs.Empty);
         m_worker.RunWorkerAsync(Files.ToArray(typeof(File)));
      }

      public override void StopConverting()
      {
         m_worker.CancelAsync();
      }

      public override void ShowSettingsDialog()
      {
         ConverterSettingsDialog dialog = new ConverterSettingsDialog(m_settings.OutputFolder, m_settings.ImageFormat);
         if (dialog.ShowDialog() == DialogResult.OK)
         {
            m_settings.OutputFolder = dialog.OutputFolder;
            m_settings.ImageFormat = dialog.ImageFormat;
         }
      }

      /// <summary>
      /// Runs on the worker. A file that cannot be read has no pages, so it gives no images.
      /// </summary>
      private void convertFiles(object sender, DoWorkEventArgs e)
      {
         string folder = m_settings.OutputFolder;
         string extension = m_settings.ImageFormat.ToLower();
         ImageFormat format = (ImageFormat)new ImageFormatConverter().ConvertFromString(m_settings.ImageFormat);
         Directory.CreateDirectory(folder);

         foreach (File file in (File[])e.Argument)
         {
            if (m_worker.CancellationPending)
               return;
            m_worker.ReportProgress(0, new CurrentConvertingFileChangedEventArgs(file));

            PDFFile pdf = new PDFFile(file.FilePath);
            pdf.Initialize();
            int count = pdf.GetPageCount();
            for (int page = 0; page < count && !m_worker.CancellationPending; page++)
            {
               string path = Path.Combine(folder, file.GetFileNameWithoutExtension() + "_" + (page + 1) + "." + extension);
               using (Image image = pdf.GetImage(page))
                  image.Save(path, format);
               m_worker.ReportProgress(0, new OutputConvertedFileChangedEventArgs(new File(path), String.Format(Resources.PAGEOF, page + 1, count)));
            }
         }
      }

      private void m_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
         if (e.UserState is CurrentConvertingFileChangedEventArgs)
            OnCurrentConvertingFileChanged(e.UserState as CurrentConvertingFileChangedEventArgs);
         else
            OnOutputConvertedFileChanged(e.UserState as OutputConvertedFileChangedEventArgs);
      }

      private void m_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         OnCompleteConverting(EventArgs.Empty);
      }
   }
}
