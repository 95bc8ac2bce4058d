/*
 * User-scoped settings that are kept between runs. Each property reads or writes the entry of its
 * own name and casts it to the property's type. The attribute's default is used until a value has
 * been saved.
 */
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace PDFConverter.Properties
{
   /// <summary>
   /// The user's settings, kept between runs: the main window, its bars, the dock layout, the last
   /// folder and the converter's choices.
   /// </summary>
   internal sealed class Settings : ApplicationSettingsBase
   {
      /// <summary>
      /// Synchronized wraps the store so more than one thread can use it; Default always returns
      /// this one instance.
      /// </summary>
      private static Settings defaultInstance = (Settings)Synchronized(new Settings());

      public static Settings Default
      {
         get { return defaultInstance; }
      }

      [UserScopedSetting]
      [DefaultSettingValue("100, 100")]
      public Point FormLocation
      {
         get { return (Point)this["FormLocation"]; }
         set { this["FormLocation"] = value; }
      }

      /// <summary>
      /// The default string is parsed by the Size converter into width 1013 and height 716.
      /// </summary>
      [UserScopedSetting]
      [DefaultSettingValue("1013, 716")]
      public Size FormSize
      {
         get { return (Size)this["FormSize"]; }
         set { this["FormSize"] = value; }
      }

      [UserScopedSetting]
      [DefaultSettingValue("Normal")]
      public FormWindowState FormState
      {
         get { return (FormWindowState)this["FormState"]; }
         set { this["FormState"] = value; }
      }

      [UserScopedSetting]
      [DefaultSettingValue("True")]
      public bool ShowStatusBar
      {
         get { return (bool)this["ShowStatusBar"]; }
         set { this["ShowStatusBar"] = value; }
      }

      [UserScopedSetting]
      [DefaultSettingValue("True")]
      public bool ShowToolBar
      {
         get { return (bool)this["ShowToolBar"]; }
         set { this["ShowToolBar"] = value; }
      }

      [UserScopedSetting]
      [DefaultSettingValue("Desktop")]
      public string TreeViewFolderPath
      {
         get { return (string)this["TreeViewFolderPath"]; }
         set { this["TreeViewFolderPath"] = value; }
      }

      [UserScopedSetting]
      [DefaultSettingValue("")]
      public string DockPanelData
      {
         get { return (string)this["DockPanelData"]; }
         set { this["DockPanelData"] = value; }
      }

      /// <summary>
      /// Empty by default, in which case PDF2ImageConverterSettings.Load falls back to a
      /// PDFConverter folder in the user's documents.
      /// </summary>
      [UserScopedSetting]
      [DefaultSettingValue("")]
      public string OutputFolder
      {
         get { return (string)this["OutputFolder"]; }
         set { this["OutputFolder"] = value; }
      }

      /// <summary>
      /// This must name an ImageFormat member, because the converter parses it with
      /// ImageFormatConverter. Its lower case is used as the extension, so "Png" gives ".png"
      /// files.
      /// </summary>
      [UserScopedSetting]
      [DefaultSettingValue("Png")]
      public string ImageFormat
      {
         get { return (string)this["ImageFormat"]; }
         set { this["ImageFormat"] = value; }
      }
   }
}
