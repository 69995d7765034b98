using System;
using System.IO;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Common.Exceptions;
using CaldaTro.Common;
using System.Drawing;

namespace CaldaTro.Common.Wiki
{
	public class ContentHelper
	{
		private static ContentHelper m_WikiContent;

		/// <summary>
		/// Built from the default Directories paths on first access and reused afterwards.
		/// </summary>
		public static ContentHelper Wiki
		{
			get
			{
				if (m_WikiContent == null) m_WikiContent = new ContentHelper();
				return m_WikiContent;
			}
		}

        public ContentHelper()
            :
			this(Directories.ResourcesDirectory, Directories.BrowseDirectory)
		{
		}

		/// <summary>
		/// Appends a trailing backslash unless the path already ends with one or is null or empty,
		/// so file names can be concatenated directly.
		/// </summary>
		public ContentHelper(string resourcesDirectory, string browseDirectory)
		{
            this.ResourcesDirectory = resourcesDirectory + (string.IsNullOrEmpty(resourcesDirectory) || resourcesDirectory[resourcesDirectory.Length - 1] == '\\' ? null : @"\");
            this.BrowseDirectory = browseDirectory + (string.IsNullOrEmpty(browseDirectory) || browseDirectory[browseDirectory.Length - 1] == '\\' ? null : @"\");
		}

		private string ResourcesDirectory { get; set; }
		private string BrowseDirectory { get; set; }

		public string GetUrl(byte[] data, string fileName)
		{
			string destFileName = string.Format("{0}{1}", ResourcesDirectory, fileName);
			// Empty or null data writes nothing and returns the URL of the target path as is.
			if (data == null || data.Length == 0) return FileToUrl(destFileName);
			bool taken = File.Exists(destFileName);
 
			bool create = false;
			while (!create)
			{
				try
				{
					File.WriteAllBytes(destFileName, data);
					create = true;
				}
				catch(Exception ex)
				{
					ExceptionManager.LogException(ex);
					// Example: if a.png exists and cannot be written, the next attempt is xa.png,
					// then xxa.png, until a write succeeds or fails on a file that did not exist.
					if (!taken) throw;
					fileName = "x" + fileName;
					destFileName = string.Format("{0}{1}", ResourcesDirectory, fileName);
					taken = File.Exists(destFileName);
				}
			}
			return FileToUrl(destFileName);
		}

		public string GetUrl(System.Drawing.Image image, string fileName)
		{
			string destFileName = string.Format("{0}{1}", ResourcesDirectory, fileName);
			bool taken = File.Exists(destFileName);
			bool create = false;
			while (!create)
			{
				try
				{
					image.Save(destFileName);
					create = true;
				}
				catch(Exception ex)
				{
					ExceptionManager.LogException(ex);
					if (!taken) throw;
					fileName = "x" + fileName;
					destFileName = string.Format("{0}{1}", ResourcesDirectory, fileName);
					taken = File.Exists(destFileName);
				}
			}
			
			return FileToUrl(destFileName);
		}

		public string SaveImage(string name, System.Drawing.Icon icon)
		{
			// These two overloads for bytes and images do not create the resources directory; this
			// method does.
			if (!Directory.Exists(this.ResourcesDirectory))
			{
				Directory.CreateDirectory(this.ResourcesDirectory);
			}

			name = GetFriendlyName(name);
			string file = Path.Combine(this.ResourcesDirectory, name);
			bool taken = File.Exists(file);

			bool create = false;
			while (!create)
			{
				try { 
					FileStream fs = File.Create(file);
					icon.Save(fs);
					fs.Flush();
					fs.Close();
                    create = true;
				}
				catch(Exception ex)
				{
					ExceptionManager.LogException(ex);
					if (!taken) throw;
					name = "x" + name;
					file = Path.Combine(this.ResourcesDirectory, name);
					taken = File.Exists(file);
				}
			}

			return FileToUrl(file);
		}

		/// <summary>
		/// Keeps only letters, digits and dots, so "my pic!.ico" becomes "mypic.ico", and a name
		/// with none of these becomes "file".
		/// </summary>
		public string GetFriendlyName(string name)
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			char[] cName = name.ToCharArray();
            foreach (char c in cName)
			{
				char c2 = c;
				if (char.IsLetterOrDigit(c2) || c2 == '.')
 					str.Append(c2);
			}
			if (str.Length == 0) str.Append("file");

			return str.ToString();
		}

		/// <summary>
		/// Returns null when the object is not a blob wiki object, leaving fileName empty, or when
		/// its blob has no data, with fileName already read from the FileName property.
		/// </summary>
		public byte[] GetData(KBModel model, string type, int id, out string fileName)
		{
			fileName = string.Empty;
			IBlobWikiObject t = model.Objects.Get(new Jalnora.Udm.Framework.EntityKey(new Guid(type), id)) as IBlobWikiObject;
			
			if (t == null)
				return null;

            fileName = t.BlobPart.GetPropertyValue<string>("FileName");
 
			BinaryStream data = t.BlobPart.Data;
			
			if (data == null)
				return null;

			return data.GetBytes();
		}

		public string GetUrl(string content, string viewName)
		{
			// The retry prefixes the view name, so wikiPageHome.html is followed by
			// wikiPagexHome.html.
			string path = BrowseDirectory + "wikiPage" + viewName + ".html";
			bool taken = File.Exists(path);
			if (!Directory.Exists(Path.GetDirectoryName(path)))
				Directory.CreateDirectory(Path.GetDirectoryName(path));

			bool create = false;
			while (!create)
			{
				try
				{
					using (FileStream fs = File.Create(path))
					{
						using (StreamWriter stream = new StreamWriter(fs))
						{
							stream.Write(content);
							stream.Close();
							fs.Close();
						}
					}
					create = true;
				}
				catch(Exception ex)
				{
					ExceptionManager.LogException(ex);
					if (!taken) throw;
					viewName = "x" + viewName;
					path = BrowseDirectory + "wikiPage" + viewName + ".html";
					taken = File.Exists(path);
				}
			}
			
			return FileToUrl(path);
		}

		public string FileToUrl(string fileName)
		{
			string dir = fileName.Replace(@"\", "/");
			return "file://" + dir;
		}

		/// <summary>
		/// Splits on parentheses, colons, quotes and commas, so
		/// javascript:window.external.GotoPageCommand("T","5") yields T and 5 as parts 2 and 3.
		/// Other hrefs, or ones with fewer than four parts, return false with both outputs empty.
		/// </summary>
		public bool GetObjectFromLink(string ahref, out string objClass, out string objId)
		{
			string sGotoPage = "javascript:window.external.GotoPageCommand(";
			string sViewFile = "javascript:window.external.ViewFile(";
			if (ahref.StartsWith(sGotoPage) || ahref.StartsWith(sViewFile))
			{
				char[] arr = { '(', ')', ':', '"', ','};
				string[] values = ahref.Split(arr, StringSplitOptions.RemoveEmptyEntries);
				if (values.Length >= 4)
				{
					objClass = values[2];
					objId = values[3];
					return true;
				}

			}
			objClass = string.Empty;
			objId = string.Empty;
			return false;
		}
	}
}
