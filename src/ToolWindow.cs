using WeifenLuo.WinFormsUI.Docking;

namespace PDFConverter
{
   /// <summary>
   /// Base of the docked windows. The layout saved by the dock panel names each window by its type.
   /// </summary>
   public class ToolWindow : DockContent
   {
   }
}
