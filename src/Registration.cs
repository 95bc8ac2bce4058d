using PDFCreatorPilotLib;

namespace PDFConverter
{
   /// <summary>
   /// The licence state. This is the trial edition: no key is made or accepted, so the program is
   /// never registered.
   /// </summary>
   public static class Registration
   {
      public static bool IsRegister
      {
         get { return false; }
      }
   }

   /// <summary>
   /// Hands back the document a registered copy works with. This edition holds no key to apply.
   /// </summary>
   public class PDFKey
   {
      public PDFDocument4Class Initialize(PDFDocument4Class document)
      {
         return document ?? new PDFDocument4Class();
      }
   }
}
