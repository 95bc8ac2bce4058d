// Stand-in for the DockPanelSuite theme packages (ThemeVS2005 and the others), which no package
// registry serves. It keeps the library's own default parts but draws each pane's caption and
// tabs, with the windows' titles and a close box, in the colours of the skin it is given, and keeps
// the auto-hide strip out of sight: under Mono the default strip is as large as the panel and
// covers the side docks, since its Region is not honoured.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
   public class VS2005Theme : ThemeBase
   {
      public VS2005Theme(DockPanelSkin skin)
      {
         Skin = skin;
         DockPanelExtender defaults = new DockPanel().Theme.Extender;
         Extender.AutoHideWindowFactory = defaults.AutoHideWindowFactory;
         Extender.DockIndicatorFactory = defaults.DockIndicatorFactory;
         Extender.DockOutlineFactory = defaults.DockOutlineFactory;
         Extender.DockPaneFactory = defaults.DockPaneFactory;
         Extender.DockPaneSplitterControlFactory = defaults.DockPaneSplitterControlFactory;
         Extender.DockWindowFactory = defaults.DockWindowFactory;
         Extender.FloatWindowFactory = defaults.FloatWindowFactory;
         Extender.PaneIndicatorFactory = defaults.PaneIndicatorFactory;
         Extender.PanelIndicatorFactory = defaults.PanelIndicatorFactory;
         Extender.WindowSplitterControlFactory = defaults.WindowSplitterControlFactory;
         Extender.AutoHideStripFactory = new HiddenAutoHideStripFactory();
         Extender.DockPaneCaptionFactory = new CaptionFactory();
         Extender.DockPaneStripFactory = new TabStripFactory();
      }

      private class HiddenAutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
      {
         public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
         {
            return new HiddenAutoHideStrip(panel);
         }
      }

      private class HiddenAutoHideStrip : AutoHideStripBase
      {
         public HiddenAutoHideStrip(DockPanel panel) : base(panel)
         {
            Visible = false;
         }

         protected override Rectangle GetTabBounds(Tab tab)
         {
            return Rectangle.Empty;
         }

         protected override IDockContent HitTest(Point point)
         {
            return null;
         }

         protected override int MeasureHeight()
         {
            return 0;
         }
      }

      private class CaptionFactory : DockPanelExtender.IDockPaneCaptionFactory
      {
         public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane)
         {
            return new Caption(pane);
         }
      }

      private class TabStripFactory : DockPanelExtender.IDockPaneStripFactory
      {
         public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
         {
            return new TabStrip(pane);
         }
      }

      /// <summary>A bar in the skin's colours with a text in it.</summary>
      private static void paintBar(Graphics graphics, Rectangle bar, TabGradient colours, string text, Font font, TextFormatFlags flags)
      {
         if (bar.Width > 0 && bar.Height > 0)
         {
            using (LinearGradientBrush brush = new LinearGradientBrush(bar, colours.StartColor, colours.EndColor, colours.LinearGradientMode))
               graphics.FillRectangle(brush, bar);
         }
         TextRenderer.DrawText(graphics, text, font, bar, colours.TextColor, flags | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
      }

      private static Rectangle closeBox(Control bar)
      {
         return new Rectangle(bar.Width - bar.Height, 0, bar.Height, bar.Height);
      }

      private static bool closeBoxClicked(Control bar, MouseEventArgs e)
      {
         return e.Button == MouseButtons.Left && closeBox(bar).Contains(e.Location);
      }

      /// <summary>A tool window's caption: its title, and a close box that closes it.</summary>
      private class Caption : DockPaneCaptionBase
      {
         public Caption(DockPane pane) : base(pane)
         {
         }

         protected override int MeasureHeight()
         {
            return Font.Height + 6;
         }

         protected override void OnPaint(PaintEventArgs e)
         {
            base.OnPaint(e);
            DockPaneStripToolWindowGradient colours = DockPane.DockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient;
            TabGradient gradient = DockPane.IsActivated ? colours.ActiveCaptionGradient : colours.InactiveCaptionGradient;
            paintBar(e.Graphics, ClientRectangle, gradient, DockPane.CaptionText, Font, TextFormatFlags.Left);
            paintBar(e.Graphics, closeBox(this), gradient, "x", Font, TextFormatFlags.HorizontalCenter);
         }

         protected override void OnMouseUp(MouseEventArgs e)
         {
            base.OnMouseUp(e);
            if (closeBoxClicked(this, e))
               DockPane.CloseActiveContent();
         }

         protected override void OnRefreshChanges()
         {
            Invalidate();
         }
      }

      /// <summary>
      /// The tabs of a pane, side by side, with a close box for the active window: shown for the
      /// document panes, which have no caption, and for panes holding several windows.
      /// </summary>
      private class TabStrip : DockPaneStripBase
      {
         public TabStrip(DockPane pane) : base(pane)
         {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
         }

         protected override int MeasureHeight()
         {
            return DockPane.DockState == DockState.Document || Tabs.Count > 1 ? Font.Height + 6 : 0;
         }

         protected override Rectangle GetTabBounds(Tab tab)
         {
            int width = (Width - Height) / Math.Max(1, Tabs.Count);
            return new Rectangle(Tabs.IndexOf(tab) * width, 0, width, Height);
         }

         protected override int HitTest(Point point)
         {
            foreach (Tab tab in Tabs)
            {
               if (GetTabBounds(tab).Contains(point))
                  return Tabs.IndexOf(tab);
            }
            return -1;
         }

         // Every tab is always in view.
         protected override void EnsureTabVisible(IDockContent content)
         {
         }

         public override GraphicsPath GetOutline(int index)
         {
            return new GraphicsPath();
         }

         protected override void OnPaint(PaintEventArgs e)
         {
            base.OnPaint(e);
            DockPaneStripSkin skin = DockPane.DockPanel.Theme.Skin.DockPaneStripSkin;
            DockPaneStripGradient colours = DockPane.DockState == DockState.Document ? skin.DocumentGradient : skin.ToolWindowGradient;
            foreach (Tab tab in Tabs)
            {
               TabGradient gradient = tab.Content == DockPane.ActiveContent ? colours.ActiveTabGradient : colours.InactiveTabGradient;
               paintBar(e.Graphics, GetTabBounds(tab), gradient, tab.Content.DockHandler.TabText, Font, TextFormatFlags.Left);
            }
            paintBar(e.Graphics, closeBox(this), colours.ActiveTabGradient, "x", Font, TextFormatFlags.HorizontalCenter);
         }

         protected override void OnMouseUp(MouseEventArgs e)
         {
            base.OnMouseUp(e);
            if (closeBoxClicked(this, e))
               DockPane.CloseActiveContent();
         }

         protected override void OnRefreshChanges()
         {
            Invalidate();
         }
      }
   }
}
