using System;
using System.Diagnostics;

namespace PDFConverter
{
   /// <summary>
   /// Opens a file or an address with whatever program the system uses for it.
   /// </summary>
   public static class SystemOpener
   {
      public static void Open(string target)
      {
         // Mono's shell "Open" gives up before it hands a document to the desktop's opener, so
         // on Linux and the other Unix systems the opener is started itself.
         if (Environment.OSVersion.Platform == PlatformID.Unix)
         {
            Process.Start("xdg-open", "\"" + target + "\"");
            return;
         }
         // The shell "Open" verb.
         Process start = new Process();
         start.StartInfo.Verb = "Open";
         start.StartInfo.FileName = target;
         start.Start();
      }
   }
}
