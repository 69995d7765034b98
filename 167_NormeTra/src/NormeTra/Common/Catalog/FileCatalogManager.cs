/*
 * Keeps an in-memory catalog of knowledge bases, keyed case-insensitively by location, loaded from
 * an XML file in the parent of the web startup folder and rewritten in full after each change.
 * Initialize makes sure the file exists (creating an empty one if needed), loads it once, then
 * starts a watcher that reloads it on every write. LoadCatalog follows Include elements
 * recursively, merging their entries beneath the file's own, and points the shared catalog path at
 * the file it loaded. Dictionary lookups and changes take one static lock shared by all instances,
 * and the Items getter loads the catalog lazily on first use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Resources;
using Jalnora.Common.Tracing;

using NormeTra.Common.Resources;
using Messages = NormeTra.Common.Resources.Messages;

namespace NormeTra.Common.Catalog
{
	public class FileCatalogManager : ICatalogManager
	{
		#region CONSTS

		private static string KBCATALOG_DIR = Path.Combine(PathHelper.WebStartupPath, @"..\");

		public const string KBCATALOG_FILE = "KbCatalog.xml";

		/// <summary>
		/// Static and not readonly: each LoadCatalog call overwrites it, so all instances save to
		/// and reload from whichever file was loaded last.
		/// </summary>
		private static string KBCATALOG_PATH = Path.Combine(KBCATALOG_DIR, "KbCatalog.xml");

		#endregion

		#region FIELDS

		/// <summary>
		/// Handles operations to ensure thread safety.
		/// </summary>
		private static object _root = new object();
		#endregion
		#region PROPERTIES

		/// <summary>
		/// The monitor lock is re-entrant, so LoadCatalog taking the same lock here cannot
		/// deadlock. A failed load leaves m_Items null, so the next access tries again.
		/// </summary>
		private Dictionary<string, KBCatalogEntry> Items
		{
			get
			{
				lock ( _root )
				{
					if ( m_Items == null )
					{
						LoadCatalog();
					}
					return m_Items;
				}
			}
		}

		/// <summary>
		/// Timestamp for KBCatalog.xml file.
		/// </summary>
		public DateTime LastUpdate
		{
			get
			{
				return m_LastUpdate;
			}
		}

		#endregion

		#region Catalog loader

		private Dictionary<string, KBCatalogEntry> m_Items;

		private FileSystemWatcher m_FileWatcher;

		#region NODES
		private const string ROOT_NODE = "knowledgebases";
		private const string KB_NODE = "knowledgebase";
		private const string NAME_ATTRIBUTE = "name";
		private const string LOCATION_ATTRIBUTE = "location";
		#endregion
		/// <summary>
		/// Stays MinValue until a load succeeds; afterwards it holds the file's UTC write time.
		/// </summary>
		private DateTime m_LastUpdate = DateTime.MinValue;

		public bool CatalogLoaded
		{
			get;
			private set;
		}

		public FileCatalogManager()
		{
			CatalogLoaded = false;
		}

		public void Initialize()
		{
			// If the file is missing and cannot be created, nothing is loaded and no watcher
			// starts.
			if ( FileExists(KBCATALOG_PATH) )
			{
				if ( !this.CatalogLoaded )
				{
					LoadCatalog();
				}
				if ( m_FileWatcher == null )
				{
					// The watcher uses the directory and name fixed at type initialisation, not a
					// path that LoadCatalog later assigns.
					m_FileWatcher = new FileSystemWatcher(KBCATALOG_DIR, KBCATALOG_FILE);
					m_FileWatcher.NotifyFilter = NotifyFilters.LastWrite;
					m_FileWatcher.Changed += FileWatcherChanged;
					m_FileWatcher.EnableRaisingEvents = true;
				}
			}
		}

		/// <summary>
		/// Errors are logged rather than thrown because this runs on the watcher's event thread,
		/// which has no caller to receive them. Saves made by Serialize also raise this event when
		/// they write the watched file.
		/// </summary>
		private void FileWatcherChanged(object sender, FileSystemEventArgs e)
		{
			try
			{
				LoadCatalog(KBCATALOG_PATH);
			}
			catch ( Exception ex )
			{
				ExceptionManager.LogException(ex);
			}
		}

		#region Load Catalog
		/// <summary>
		/// On failure m_Items is cleared and a GxException is thrown; an access-denied failure gets
		/// a message naming the current user.
		/// </summary>
		public void LoadCatalog()
		{
			try
			{
				LoadCatalog(KBCATALOG_PATH);
			}
			catch ( UnauthorizedAccessException ex )
			{
				string msg = Messages.FormatNoPermissionOnCatalog(Environment.UserName);
				TraceManager.Error(msg, ex);
				m_Items = null;
				
				throw new GxException(msg);
			}
			catch ( Exception ex )
			{
				m_Items = null;
				TraceManager.Error(Messages.CouldNotLoadCatalog, ex);
				throw new GxException(Messages.CouldNotLoadCatalog, ex);
			}
		}

		/// <summary>
		/// Returns true when the file already existed or could be created holding only an empty
		/// root element; a creation error is traced, not thrown.
		/// </summary>
		private static bool FileExists(string filename)
		{
			if ( !File.Exists(filename) )
			{
				//try to create the file
				try
				{
					XmlDocument catalogDom = new XmlDocument();
					catalogDom.AppendChild(catalogDom.CreateElement(ROOT_NODE));
					catalogDom.Save(filename);
				}
				catch ( Exception ex )
				{
					TraceManager.Error("Could Not Create Catalog File", ex);
				}
			}
			return File.Exists(filename);
		}

		public void LoadCatalog(string file)
		{
			bool loaded = false;

			lock ( _root )
			{
				try
				{
					XmlDocument catalogDOM = new XmlDocument();
					// With no resolver, external DTDs and entities referenced by the file are not
					// fetched.
					catalogDOM.XmlResolver = null;

					if ( !FileExists(file) )
					{
						throw new GxException(Messages.CouldNotReadCatalog);
					}
					TraceManager.Debug(string.Format("Loading catalog from '{0}'", file));
					//read the catalog
					catalogDOM.Load(file);

					// Each included catalog replaces m_Items when it loads, so its entries are
					// copied aside and carried into the dictionary built below.
					Dictionary<string, KBCatalogEntry> included = new Dictionary<string, KBCatalogEntry>(StringComparer.InvariantCultureIgnoreCase);
					XmlNodeList nodeList = catalogDOM.SelectNodes("knowledgebases/Include");
					foreach ( XmlNode node in nodeList )
					{
						// An absolute path, or a relative path that resolves from the current
						// working directory.
						if ( File.Exists(node.InnerText) )
						{
							LoadCatalog(node.InnerText);
							foreach ( var pair in m_Items ) included[pair.Key] = pair.Value;
						}
						else
						{
							// Otherwise the path is resolved against the parent of StartupPath.
							// FileExists creates an empty catalog there if none exists, so an
							// include that is not found becomes an empty file.
							string relativePath = Path.Combine(
																PathHelper.StartupPath,
																@"..\" + node.InnerText
															  );

							if ( FileExists(relativePath) )
							{
								LoadCatalog(relativePath);
								foreach ( var pair in m_Items ) included[pair.Key] = pair.Value;
							}
						}
					}

					// Set after the includes so the shared path ends on this file, which later
					// saves and reloads target.
					KBCATALOG_PATH = file;
					m_Items = new Dictionary<string, KBCatalogEntry>(included, StringComparer.InvariantCultureIgnoreCase);

					nodeList = catalogDOM.SelectNodes(String.Format("{0}/{1}", ROOT_NODE, KB_NODE));

					foreach ( XmlNode node in nodeList )
					{
						string nombre = node.SelectSingleNode(NAME_ATTRIBUTE).InnerText;
						string ubicacion = node.SelectSingleNode(LOCATION_ATTRIBUTE).InnerText;

						// Keyed by location, so later duplicates win and this file's entries
						// replace included ones. For example, an include lists location X as "A"
						// and this file lists X as "B", so the result is B.
						m_Items[ubicacion] = new KBCatalogEntry(nombre, ubicacion, null);
					}
					FileInfo fileInfo = new FileInfo(file);
					m_LastUpdate = fileInfo.LastWriteTimeUtc;
					loaded = true;
				}
				finally
				{
					// Runs even when an exception is thrown, leaving CatalogLoaded false after any
					// failed load.
					CatalogLoaded = loaded;
				}
			}
		}

		/// <summary>
		/// Writes only name and location for each entry, so Include elements and FolderExist are
		/// not saved and included entries are written directly into this file. The old file is
		/// copied to a temp file first and restored if writing fails.
		/// </summary>
		private void Serialize()
		{
			XmlWriterSettings xws = new XmlWriterSettings();
			xws.Encoding = Encoding.UTF8;
			xws.Indent = true;

			string tempfilename = Path.GetTempFileName();
			File.Copy(KBCATALOG_PATH, tempfilename, true);

			try
			{
				using ( XmlWriter writer = XmlWriter.Create(KBCATALOG_PATH, xws) )
				{
					writer.WriteStartElement(ROOT_NODE);

					foreach ( var item in m_Items.Values )
					{
						writer.WriteStartElement(KB_NODE);
						writer.WriteElementString(NAME_ATTRIBUTE, item.Name);
						writer.WriteElementString(LOCATION_ATTRIBUTE, new DirectoryInfo(item.Location).FullName);
						writer.WriteEndElement();
					}

					writer.WriteEndElement();
				}
			}
			catch ( Exception ex )
			{
				File.Copy(tempfilename, KBCATALOG_PATH, true);
				File.Delete(tempfilename);
				throw new Exception("Could not Seriailze catalog file", ex);
			}
			File.Delete(tempfilename);
		}
		#endregion
		#endregion

		#region Public methods

		#region Getters

		/// <summary>
		/// Location matching ignores case; a missing location raises the LOGIN_003 error.
		/// </summary>
		public KBCatalogEntry GetByLocation(string location)
		{
			KBCatalogEntry entry;
			lock ( _root )
			{
				if ( !Items.TryGetValue(location, out entry) )
				{
					throw MessageManager.GXserverException(MessageId.LOGIN_003, location);
				}
			}
			return entry;
		}

		/// <summary>
		/// Linear scan returning the first case-insensitive match; unlike RemoveName, the names are
		/// not trimmed.
		/// </summary>
		public KBCatalogEntry GetByName(string name)
		{
			lock ( _root )
			{
				foreach ( KBCatalogEntry entry in Items.Values )
				{
					if ( StringComparer.InvariantCultureIgnoreCase.Equals(entry.Name, name) )
					{
						return entry;
					}
				}
			}
			throw MessageManager.GXserverException(MessageId.LOGIN_003, name);
		}

		/// <summary>
		/// Returns the live values collection; callers enumerate it after the lock is released.
		/// </summary>
		public IEnumerable<KBCatalogEntry> Entries
		{
			get
			{
				IEnumerable<KBCatalogEntry> entries;
				lock ( _root )
				{
					entries = Items.Values;
				}
				return entries;
			}
		}

		/// <summary>
		/// The file is rewritten only when an entry was actually removed.
		/// </summary>
		public void RemoveLocation(string location)
		{
			lock ( _root )
			{
				if ( Items.Remove(location) )
				{
					Serialize();
				}
			}
		}

		/// <summary>
		/// Names are trimmed and compared without regard to case; the file is rewritten even when
		/// nothing matched.
		/// </summary>
		public void RemoveName(string name)
		{
			lock ( _root )
			{
				string location = string.Empty;
				foreach ( KBCatalogEntry entry in Items.Values )
				{
					if ( StringComparer.InvariantCultureIgnoreCase.Equals(entry.Name.Trim(), name.Trim()) )
					{
						location = entry.Location;
						break;
					}
				}
				if ( !string.IsNullOrEmpty(location) )
				{
					Items.Remove(location);
				}
				Serialize();
			}
		}

		public void SetKBInactive(string name)
		{
			lock ( _root )
			{
				string location = string.Empty;
				foreach ( KBCatalogEntry entry in Items.Values )
				{
					if ( StringComparer.InvariantCultureIgnoreCase.Equals(entry.Name.Trim(), name.Trim()) )
					{
						location = entry.Location;

						break;
					}
				}
				if ( !string.IsNullOrEmpty(location) )
				{
					// FolderExist is not serialized, so this flag lasts only until the next
					// reload.
					Items[location].FolderExist = false;
				}
				Serialize();
			}
		}

		#endregion

		#region Boolean checkers
		public bool ContainsLocation(string location)
		{
			lock ( _root )
			{
				return Items.ContainsKey(location);
			}
		}

		public bool ContainsName(string name)
		{
			lock ( _root )
			{
				return Items.Values.Any(i => StringComparer.InvariantCultureIgnoreCase.Equals(i.Name, name));
			}
		}
		#endregion

		#region Setters
		public void Add(KBCatalogEntry entry)
		{
			lock ( _root )
			{
				// Upsert by location: any existing entry at the same location is replaced,
				// whatever its name.
				Items[entry.Location] = entry;
				Serialize();
			}
		}
		#endregion

		#endregion Public methods

		#region utils

		/// <summary>
		/// OpenWrite creates the file if it is missing and does not truncate it, so a successful
		/// probe leaves the content unchanged. Access denied returns false; any other error is
		/// rethrown.
		/// </summary>
		public bool CanWriteOnCatalog()
		{
			lock ( _root )
			{
				try
				{
					FileInfo kbcatalogfile = new FileInfo(KBCATALOG_PATH);
					using ( FileStream fs = kbcatalogfile.OpenWrite() )
					{
						fs.Close();
					}
					return true;
				}
				catch ( UnauthorizedAccessException ex )
				{
					TraceManager.Error("Unauthorized Access On Catalog File", ex);
					return false;
				}
				catch ( Exception ex )
				{
					TraceManager.Error("Cannot Check Access Permission Over Catalog File", ex);
					throw;
				}
			}
		}

		#endregion
	}
}
