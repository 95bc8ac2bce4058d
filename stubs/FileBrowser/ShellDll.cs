// Stand-in for the ShellDll part of the FileBrowser shell-browsing library, which reads the
// Windows shell namespace and is served by no package registry. It browses the real file system
// instead: the Desktop item is the user's home folder (its files and folders, with My Computer as
// its first subfolder), My Computer holds the file system root "/", and real folders lie below.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using FileBrowser;

namespace ShellDll
{
   /// <summary>
   /// One folder or file. Path is the real path for file system items and the display name for
   /// the Desktop and My Computer; GetRealPath always gives the real path.
   /// </summary>
   public class ShellItem
   {
      private ShellBrowser m_browser;
      private ShellItem m_parent;
      private string m_text;
      private string m_path;
      private string m_realPath;
      private bool m_isFolder;
      private ShellItemCollection m_subFolders = new ShellItemCollection();
      private ShellItemCollection m_subFiles = new ShellItemCollection();

      internal ShellItem(ShellBrowser browser, ShellItem parent, string text, string path, string realPath, bool isFolder)
      {
         m_browser = browser;
         m_parent = parent;
         m_text = text;
         m_path = path;
         m_realPath = realPath;
         m_isFolder = isFolder;
      }

      internal ShellItem Parent
      {
         get { return m_parent; }
      }

      internal bool IsVirtual
      {
         get { return m_path != m_realPath; }
      }

      public string Text
      {
         get { return m_text; }
      }

      public string Path
      {
         get { return m_path; }
      }

      public bool IsFolder
      {
         get { return m_isFolder; }
      }

      // There is no system image list here, so every item shows the tree's first image, if any.
      public int ImageIndex
      {
         get { return 0; }
      }

      public int SelectedImageIndex
      {
         get { return 0; }
      }

      public bool CanRead
      {
         get
         {
            try
            {
               if (m_isFolder)
                  Directory.EnumerateFileSystemEntries(m_realPath).GetEnumerator().MoveNext();
               else
                  System.IO.File.OpenRead(m_realPath).Dispose();
               return true;
            }
            catch (Exception)
            {
               return false;
            }
         }
      }

      public bool HasSubfolder
      {
         get
         {
            if (IsVirtual)
               return true;
            try
            {
               foreach (DirectoryInfo folder in new DirectoryInfo(m_realPath).EnumerateDirectories())
               {
                  if (isShown(folder))
                     return true;
               }
            }
            catch (Exception) { }
            return false;
         }
      }

      public ShellItemCollection SubFolders
      {
         get { return m_subFolders; }
      }

      /// <summary>Number of loaded subfolders and files together.</summary>
      public int Count
      {
         get { return m_subFolders.Count + m_subFiles.Count; }
      }

      /// <summary>The loaded subfolders first, then the loaded files.</summary>
      public ShellItem this[int index]
      {
         get { return index < m_subFolders.Count ? m_subFolders[index] : m_subFiles[index - m_subFolders.Count]; }
      }

      /// <summary>
      /// Reads the subfolders and/or files from disk, sorted by name, hidden ones left out.
      /// Returns false when the folder cannot be read.
      /// </summary>
      public bool Expand(bool expandFiles, bool expandFolders, IntPtr winHandle)
      {
         try
         {
            if (expandFolders)
            {
               List<ShellItem> folders = new List<ShellItem>();
               if (this == m_browser.MyComputer)
                  folders.Add(new ShellItem(m_browser, this, "/", "/", "/", true));
               else
               {
                  if (this == m_browser.DesktopItem)
                     folders.Add(m_browser.MyComputer);
                  folders.AddRange(children(new DirectoryInfo(m_realPath).GetDirectories()));
               }
               m_subFolders.Set(folders);
            }
            if (expandFiles && this != m_browser.MyComputer)
               m_subFiles.Set(children(new DirectoryInfo(m_realPath).GetFiles()));
            return true;
         }
         catch (Exception)
         {
            return false;
         }
      }

      public void Clear(bool clearFiles, bool clearFolders)
      {
         if (clearFiles)
            m_subFiles.Set(new ShellItem[0]);
         if (clearFolders)
            m_subFolders.Set(new ShellItem[0]);
      }

      public static string GetRealPath(ShellItem item)
      {
         return item.m_realPath;
      }

      internal ShellItem CreateChild(string name, bool isFolder)
      {
         string path = System.IO.Path.Combine(m_realPath, name);
         return new ShellItem(m_browser, this, name, path, path, isFolder);
      }

      private IEnumerable<ShellItem> children(FileSystemInfo[] entries)
      {
         Array.Sort(entries, delegate(FileSystemInfo a, FileSystemInfo b) { return String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase); });
         List<ShellItem> items = new List<ShellItem>();
         foreach (FileSystemInfo entry in entries)
         {
            if (isShown(entry))
               items.Add(CreateChild(entry.Name, entry is DirectoryInfo));
         }
         return items;
      }

      private static bool isShown(FileSystemInfo entry)
      {
         return (entry.Attributes & FileAttributes.Hidden) == 0;
      }

      public override bool Equals(object obj)
      {
         ShellItem other = obj as ShellItem;
         return other != null && other.m_path == m_path;
      }

      public override int GetHashCode()
      {
         return m_path.GetHashCode();
      }
   }

   public class ShellItemCollection : IEnumerable
   {
      private List<ShellItem> m_items = new List<ShellItem>();

      public int Count
      {
         get { return m_items.Count; }
      }

      public ShellItem this[int index]
      {
         get { return m_items[index]; }
      }

      /// <summary>The item with that display text, or null.</summary>
      public ShellItem this[string text]
      {
         get { return m_items.Find(delegate(ShellItem item) { return item.Text == text; }); }
      }

      public bool Contains(string text)
      {
         return this[text] != null;
      }

      public IEnumerator GetEnumerator()
      {
         return m_items.GetEnumerator();
      }

      internal void Set(IEnumerable<ShellItem> items)
      {
         m_items = new List<ShellItem>(items);
      }
   }

   /// <summary>
   /// Only a flag here: the stand-in loads folders at once, so there is no background update to stop.
   /// </summary>
   public class ShellItemUpdateCondition
   {
      private bool m_continueUpdate = true;

      public bool ContinueUpdate
      {
         get { return m_continueUpdate; }
         set { m_continueUpdate = value; }
      }
   }

   public class ShellBrowser
   {
      private ShellItem m_desktopItem;
      private ShellItem m_myComputer;
      private ShellItemUpdateCondition m_updateCondition = new ShellItemUpdateCondition();
      private List<Browser> m_browsers = new List<Browser>();

      public ShellBrowser()
      {
         string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
         m_desktopItem = new ShellItem(this, null, "Desktop", "Desktop", home, true);
         m_myComputer = new ShellItem(this, m_desktopItem, MyComputerName, MyComputerName, "/", true);
      }

      public ShellItem DesktopItem
      {
         get { return m_desktopItem; }
      }

      internal ShellItem MyComputer
      {
         get { return m_myComputer; }
      }

      public string MyComputerName
      {
         get { return "My Computer"; }
      }

      public ShellItemUpdateCondition UpdateCondition
      {
         get { return m_updateCondition; }
      }

      /// <summary>The Browser controls sharing this browser; the project adds none.</summary>
      public List<Browser> Browsers
      {
         get { return m_browsers; }
      }

      /// <summary>The items from the Desktop down to the given item.</summary>
      public ShellItem[] GetPath(ShellItem item)
      {
         List<ShellItem> path = new List<ShellItem>();
         for (ShellItem each = item; each != null; each = each.Parent)
            path.Insert(0, each);
         return path.ToArray();
      }

      /// <summary>
      /// The item for a Path: "Desktop" (any case), My Computer, or a real folder, reached through
      /// My Computer.
      /// </summary>
      public ShellItem GetShellItem(string path)
      {
         if (String.Compare(path, m_desktopItem.Path, true) == 0)
            return m_desktopItem;
         if (path == MyComputerName)
            return m_myComputer;

         ShellItem item = new ShellItem(this, m_myComputer, "/", "/", "/", true);
         foreach (string name in path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            item = item.CreateChild(name, true);
         return item;
      }
   }

   public static class ShellAPI
   {
      public const int MAX_PATH = 260;

      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
      public struct SHFILEINFO
      {
         public IntPtr hIcon;
         public int iIcon;
         public uint dwAttributes;
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
         public string szDisplayName;
         [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
         public string szTypeName;
      }

      [Flags]
      public enum FILE_ATTRIBUTE
      {
         NORMAL = 0x80
      }

      [Flags]
      public enum SHGFI
      {
         DISPLAYNAME = 0x200
      }

      public static readonly int cbFileInfo = Marshal.SizeOf(typeof(SHFILEINFO));

      /// <summary>
      /// Zero when the path does not exist. Otherwise the display name, also put into psfi when
      /// asked for, in memory from AllocCoTaskMem that the caller frees with FreeCoTaskMem.
      /// </summary>
      public static IntPtr SHGetFileInfo(string pszPath, FILE_ATTRIBUTE dwFileAttributes, ref SHFILEINFO psfi, int cbFileInfo, SHGFI uFlags)
      {
         if (!Directory.Exists(pszPath) && !System.IO.File.Exists(pszPath))
            return IntPtr.Zero;
         string name = Path.GetFileName(pszPath.TrimEnd('/'));
         if (name.Length == 0)
            name = pszPath;
         if ((uFlags & SHGFI.DISPLAYNAME) != 0)
            psfi.szDisplayName = name;
         return Marshal.StringToCoTaskMemUni(name);
      }
   }
}
