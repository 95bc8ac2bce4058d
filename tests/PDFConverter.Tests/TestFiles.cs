using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using PDFConverter.Properties;
using Xunit;

// The tests drive Windows Forms, which wants one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PDFConverter.Tests
{
   /// <summary>Test data, the private parts the tests look into, and the message pump.</summary>
   static class TestFiles
   {
      private static readonly string root = Path.Combine(Path.GetTempPath(), "PDFConverterTests");

      // The folders of an earlier run go first, so the folder tree does not grow with each run.
      static TestFiles()
      {
         if (Directory.Exists(root))
            Directory.Delete(root, true);
      }

      public static string NewFolder()
      {
         string folder = Path.Combine(root, Guid.NewGuid().ToString("N"));
         Directory.CreateDirectory(folder);
         return folder;
      }

      /// <summary>A PDF whose pages each say "{title} page {n}".</summary>
      public static string MakePdf(string folder, string name, int pages)
      {
         PdfDocumentBuilder builder = new PdfDocumentBuilder();
         builder.DocumentInformation.Title = Path.GetFileNameWithoutExtension(name);
         builder.DocumentInformation.Subject = "Subject";
         builder.DocumentInformation.Author = "Author";
         builder.DocumentInformation.Keywords = "one, two";
         PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
         for (int i = 1; i <= pages; i++)
            builder.AddPage(PageSize.A4).AddText(builder.DocumentInformation.Title + " page " + i, 24, new PdfPoint(50, 700), font);
         string path = Path.Combine(folder, name);
         System.IO.File.WriteAllBytes(path, builder.Build());
         return path;
      }

      /// <summary>Every user setting back to its default, in memory, as at a first start.</summary>
      public static void ResetSettings()
      {
         foreach (SettingsProperty property in Settings.Default.Properties)
            Settings.Default[property.Name] = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string)property.DefaultValue);
      }

      public static T Field<T>(object owner, string name)
      {
         for (Type type = owner.GetType(); type != null; type = type.BaseType)
         {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
               return (T)field.GetValue(owner);
         }
         throw new MissingFieldException(owner.GetType().Name, name);
      }

      public static object Call(object owner, string name, params object[] arguments)
      {
         return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
      }

      /// <summary>Handles window messages until the condition holds; false after 20 seconds.</summary>
      public static bool PumpUntil(Func<bool> condition)
      {
         DateTime end = DateTime.Now.AddSeconds(20);
         while (!condition())
         {
            if (DateTime.Now > end)
               return false;
            Application.DoEvents();
            Thread.Sleep(10);
         }
         return true;
      }

      /// <summary>
      /// Puts a stand-in for the desktop's opener first on PATH; it writes what it is given into
      /// the file returned.
      /// </summary>
      public static string RecordOpener()
      {
         string folder = NewFolder();
         string record = Path.Combine(folder, "opened.txt");
         string opener = Path.Combine(folder, "xdg-open");
         System.IO.File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> '" + record + "'\n");
         System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit();
         Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
         return record;
      }
   }
}
