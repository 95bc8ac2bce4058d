using System;
using System.IO;

namespace PDFConverter
{
   /// <summary>
   /// Opens the help page that ships beside the program, at the topic asked, with the system's
   /// program for it.
   /// </summary>
   public static class ProgramHelp
   {
      public static void ShowContents()
      {
         show("contents");
      }

      public static void ShowGettingStarted()
      {
         show("gettingstarted");
      }

      public static void ShowTechnicalSupport()
      {
         show("technicalsupport");
      }

      public static void ShowOrderingInformation()
      {
         show("orderinginformation");
      }

      private static void show(string topic)
      {
         string page = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help.html");
         SystemOpener.Open(new Uri(page).AbsoluteUri + "#" + topic);
      }
   }
}
