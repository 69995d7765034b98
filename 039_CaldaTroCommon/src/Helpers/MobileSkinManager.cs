/*
 * Keeps one shared, cached list of mobile skins for the whole process, built from the "*.skin" XML
 * files in the MobileSkins folder under the startup path. GetSkinList rebuilds the list when it
 * has never been built, or when any file in that folder was written after the last load time.
 * LoadList records that time, parses each skin file and replaces the whole list at once. Each file
 * gives an identifier, a name, a background image and a view rectangle. A file that fails to load
 * is logged and left out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.IO;

namespace CaldaTro.Common.Helpers
{
	public class MobileSkin
	{
		public string Id;
		public string Name;
		public System.Drawing.Image Background;
		public System.Drawing.Rectangle View;
	}

	public class MobileSkinManager
	{
		private static DateTime m_Time;
		private static IList<MobileSkin> m_SkinList;

		private static string SkinsPath
		{
			get { return Path.Combine(PathHelper.StartupPath, "MobileSkins"); }
		}

		public static IList<MobileSkin> GetSkinList()
		{
			if (NeedReload()) { LoadList(); }
			return m_SkinList;
		}

		private static bool NeedReload()
		{
			if (m_SkinList == null) { return true; }
			// A missing folder never forces a reload, so a list that is already loaded is kept
			// even if the folder is later deleted.
			if (!Directory.Exists(SkinsPath)) { return false; }

			// Every file in the folder is checked, not only "*.skin" files, so rewriting a
			// background image also triggers a reload.
			foreach (string fileName in Directory.GetFiles(SkinsPath))
			{
				if (File.GetLastWriteTimeUtc(fileName) > m_Time) { return true; }
			}
			return false;
		}

		private static void LoadList()
		{
			// The time is taken before the scan, so a file written during the scan is newer than
			// m_Time and causes another reload on the next call.
			m_Time = DateTime.UtcNow;
			List<MobileSkin> skinList = new List<MobileSkin>();
			if (Directory.Exists(SkinsPath))
			{
				foreach (string fileName in Directory.GetFiles(SkinsPath, "*.skin"))
				{
					MobileSkin skin = LoadSkin(fileName);
					if (skin != null) { skinList.Add(skin); }
				}
			}
			m_SkinList = skinList;
		}

		private static MobileSkin LoadSkin(string fileName)
		{
			try
			{
				XmlDocument document = new XmlDocument();
				// With no resolver, the parser does not fetch external resources that the skin
				// file refers to.
				document.XmlResolver = null;
				document.Load(fileName);

				XPathNavigator navigator = document.CreateNavigator();
				navigator = navigator.SelectSingleNode("MobileSkin");
				MobileSkin skin = new MobileSkin();
				skin.Id = navigator.SelectSingleNode("Identifier").Value;
				skin.Name = navigator.SelectSingleNode("Name").Value;
				string imageFileName = navigator.SelectSingleNode("Image").Value;
				// A relative image path is resolved against the skins folder, not against the
				// current directory.
				if (!Path.IsPathRooted(imageFileName)) { imageFileName = Path.Combine(SkinsPath, imageFileName); }

				skin.Background = new System.Drawing.Bitmap(imageFileName);

				navigator = navigator.SelectSingleNode("View");
				// View is a field, so assigning X, Y, Width and Height changes the stored
				// Rectangle in place; if View were a property, these assignments would not
				// compile.
				skin.View = new System.Drawing.Rectangle();
				// An attribute that is absent or not an integer makes Int32.Parse throw, which
				// drops the whole skin.
				skin.View.X = Int32.Parse(navigator.GetAttribute("x", ""));
				skin.View.Y = Int32.Parse(navigator.GetAttribute("y", ""));
				skin.View.Width = Int32.Parse(navigator.GetAttribute("width", ""));
				skin.View.Height = Int32.Parse(navigator.GetAttribute("height", ""));

				return skin;
			}
			catch (Exception ex)
			{
				// Every failure ends here, including a missing element (SelectSingleNode returns
				// null) and an image that cannot be read.
				ExceptionManager.LogException(ex);
			}
			return null;
		}

	}
}
