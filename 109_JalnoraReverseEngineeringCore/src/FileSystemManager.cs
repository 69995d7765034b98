/*
 * Keeps three most-recently-used path lists (metadata files, connections and knowledge bases) and
 * saves them to an XML file in the user's temp directory. The constructor loads that file, or
 * writes an empty one on first run, so the lists are filled before any caller sees them. Later
 * changes are kept only after SaveRecentFile is called. The class also collects temporary file
 * paths for deletion in bulk, and zips or unzips a single file with SharpZipLib.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using Jalnora.ReverseEngineering.Core;
using System.Windows.Forms;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;

namespace Jalnora.ReverseEngineering.Core
{
	/// <summary>
	/// Summary description for FileSystemManager.
	/// </summary>
	public class FileSystemManager
	{
		
		/// <summary>
		/// Exposed only through QuerySettingsPath; nothing in this class reads or writes it.
		/// </summary>
		private string GXQUERY_SETS_FILE = Application.StartupPath + "\\dbret.xml";
		
		private string TEMP_DIR_PATH = System.IO.Path.GetTempPath();
		
		private string DVG_PATH = Application.StartupPath;
		
		/// <summary>
		/// Read by the constructor and overwritten in full by every SaveRecentFile call.
		/// </summary>
		private string RECENT_FILE_PATH = System.IO.Path.GetTempPath() + "\\DBRETRecent.xml";
		
		/// <summary>
		/// Upper bound for each recent list when entries arrive through the AddRecent methods;
		/// entries loaded from the XML file are appended without this check.
		/// </summary>
		private const int MAX_MEM_SIZE = 5;
		
		/// <summary>
		/// Paths queued by AddFileToDelete. DeleteTempFiles walks them but never clears the list,
		/// so a later call retries every path, and the existence check in DeleteFile skips the ones
		/// already gone.
		/// </summary>
		private ArrayList filesToDelete;

		private ArrayList recentMetadatas;
		
		private ArrayList recentConnections;
				
		private ArrayList recentKBases;

		/// <summary>
		/// The lists must exist before OpenCreateRecentFile runs, because reading appends to them
		/// and saving enumerates them.
		/// </summary>
		public FileSystemManager()
		{
			this.filesToDelete = new ArrayList();
			this.recentMetadatas = new ArrayList();
			this.recentConnections = new ArrayList();
			this.recentKBases = new ArrayList();
			this.OpenCreateRecentFile();
		}

		public string DVGPath
		{
			get{ return DVG_PATH; }
		}

		
		public string TempPath
		{
			get{ return TEMP_DIR_PATH; }
		}

		public string RecentFilePath
		{
			get{ return RECENT_FILE_PATH; }
		}

		public string QuerySettingsPath
		{
			get{ return GXQUERY_SETS_FILE;}
		}
		
		/// <summary>
		/// Returns the live list rather than a copy, so changes made by callers are what
		/// SaveRecentFile writes.
		/// </summary>
		public ArrayList RecentMetadatas
		{
			get{ return recentMetadatas; }
		}

		public ArrayList RecentConnections
		{
			get{ return recentConnections; }
		}
		
		public ArrayList RecentKBases
		{
			get{ return recentKBases; }
		}
		
		public int MaxMemSize
		{
			get{ return MAX_MEM_SIZE; }
		}

		/*	Records a file as physical temporal */
		public void AddFileToDelete(string fileName)
		{
			this.filesToDelete.Add(fileName);
		}

		/* Deletes specific file */
		public void DeleteFile(string filePath)
		{
			// A missing file is a no-op, but File.Delete can still throw, for example on a locked
			// file or a denied path, and that exception reaches the caller.
			if(System.IO.File.Exists(filePath))
				System.IO.File.Delete (filePath);
		}

		/*	Deletes all temporal files */
		public void DeleteTempFiles()
		{
			// Each delete is tried on its own, so a failure is written to standard error and the
			// remaining paths are still processed.
			IEnumerator enumerator = this.filesToDelete.GetEnumerator();

			while(enumerator.MoveNext())
			{
				try
				{
					this.DeleteFile((string)enumerator.Current);
				}
				catch (Exception ex)
				{
					System.Console.Error.WriteLine(ex.Message);
				}
			}
		}
		/*	Add a metadata to recent files */
		public void AddRecentMetadata(string path)
		{
			// A path already in the list is ignored and keeps its place rather than moving to the
			// end. When the list is full, the oldest entry at index 0 is dropped first: with a, b,
			// c, d, e stored, adding f leaves b, c, d, e, f.
			if(!this.recentMetadatas.Contains(path))
			{
				if(this.recentMetadatas.Count >= MAX_MEM_SIZE)
					this.recentMetadatas.RemoveAt(0);
				this.recentMetadatas.Add(path);
			}
		}
		
		
		/*	Add a connectionn to recent files */
		public void AddRecentConnection(string path)
		{
			// Same duplicate and eviction rules as AddRecentMetadata, applied to the connection
			// list.
			if(!this.recentConnections.Contains(path))
			{
				if(this.recentConnections.Count >= MAX_MEM_SIZE)
					this.recentConnections.RemoveAt(0);
				this.recentConnections.Add(path);
			}
		}

		/*	Add a KBase to recent files */
		public void AddRecentKBase(string path)
		{
			// Same duplicate and eviction rules as AddRecentMetadata, applied to the knowledge
			// base list.
			if(!this.recentKBases.Contains(path))
			{
				if(this.recentKBases.Count >= MAX_MEM_SIZE)
					this.recentKBases.RemoveAt(0);
				this.recentKBases.Add(path);
			}
		}

		/* Creates the recent file if it does not exist, otherwise reads it */
		private void OpenCreateRecentFile()
		{
			// On first run the lists are still empty, so this writes a file with empty sections
			// that later runs can read.
			if(!System.IO.File.Exists(RECENT_FILE_PATH))
			{	
				this.SaveRecentFile();
			}
			else
			{	
				this.ReadRecentFile();
			}

		}
		
		/* Reads recent file */
		private void ReadRecentFile()
		{
			XmlTextReader reader = new XmlTextReader(new StreamReader(RECENT_FILE_PATH));
			// Disables resolution of external entities and DTDs referenced by the recent file.
			reader.XmlResolver = null;
			try
			{
			
			// Scans elements at any depth, and each section name hands the reader to a routine
			// that consumes up to that section's end tag. Empty section elements are skipped
			// because they have no end tag, and the routine would otherwise read on into the
			// following sections.
			while(reader.Read())
			{ 	
				string read = "";

				if( reader.NodeType.Equals(XmlNodeType.Element))
				{
					read = reader.Name;
					
					if(read.Equals("Metadatas") && !reader.IsEmptyElement)
						this.ReadRecentMetadatas(reader);
					
					if(read.Equals("Connections") && !reader.IsEmptyElement)
						this.ReadRecentConnections(reader);

					if(read.Equals("KBases") && !reader.IsEmptyElement)
						this.ReadRecentKBases(reader);
				}
			}
			}
			catch(XmlException)
			{
				// A malformed recent file is ignored; entries read before the error are kept.
			}
			finally
			{
				reader.Close();
			}
		}
		
		/*	reads the file names of recent metadatas from the xml recent file */
		private void ReadRecentMetadatas(XmlTextReader reader)
		{
			// Appends the text of every FileName element until the Metadatas end tag, with no
			// duplicate or size checks; if that end tag never comes, reading continues to the end
			// of the document.
			string name = "";
			while(reader.Read())
			{
				XmlNodeType type = reader.NodeType;
				if(type.Equals(XmlNodeType.Element))
				{
					name = reader.Name;
					if(name.Equals("FileName"))
						this.recentMetadatas.Add(reader.ReadString());
				}
				if(type.Equals(XmlNodeType.EndElement))
				{
					name = reader.Name;
					if(name.Equals("Metadatas"))
						return;
				}
			}
		}
		
		/*	reads the file names of recent connections from the xml recent file */
		private void ReadRecentConnections(XmlTextReader reader)
		{
			string name = "";
			while(reader.Read())
			{
				XmlNodeType type = reader.NodeType;
				if(type.Equals(XmlNodeType.Element))
				{
					name = reader.Name;
					if(name.Equals("FileName"))
						this.recentConnections.Add(reader.ReadString());
				}
				if(type.Equals(XmlNodeType.EndElement))
				{
                    name = reader.Name;
					if(name.Equals("Connections"))
						return;
				}
			}
		}
		
		/*	reads the file names of recent knowledge bases from the xml recent file */
		private void ReadRecentKBases(XmlTextReader reader)
		{
			string name = "";
			while(reader.Read())
			{
				XmlNodeType type = reader.NodeType;
				if(type.Equals(XmlNodeType.Element))
				{
					name = reader.Name;
					if(name.Equals("FileName"))
						this.recentKBases.Add(reader.ReadString());
				}
				if(type.Equals(XmlNodeType.EndElement))
				{
                    name = reader.Name;
					if(name.Equals("KBases"))
						return;
				}
			}
		}
		
		/* Saves the recent metadatas, connections and knowledge bases to the recent file */
		public void SaveRecentFile()
		{
			// Rewrites the whole file: a Recent root holding DVGPath and then the three sections
			// in a fixed order. Any exception is swallowed, so callers get no signal that saving
			// failed.
			try
			{
				XmlTextWriter writer = new XmlTextWriter(RECENT_FILE_PATH, System.Text.Encoding.UTF8);
			
				writer.Formatting   = System.Xml.Formatting.Indented;
				
				writer.WriteStartDocument();
				
				writer.WriteStartElement("Recent");
				
				// ReadRecentFile does not read this value back.
				writer.WriteElementString("DVGPath", DVG_PATH);

				this.SaveRecentMetadatas(writer);
				
				this.SaveRecentConnections(writer);

				this.SaveRecentKBases(writer);
			
				writer.WriteEndElement();
			
				writer.Flush();
				writer.Close();
			}
			catch{}
		}
		
		/* Saves the file names of recent opened metadatas */
		private void SaveRecentMetadatas(XmlTextWriter writer)
		{
			// The section is written even when the list is empty, which produces an empty element
			// that ReadRecentFile recognises and skips.
			writer.WriteStartElement("Metadatas");
			
			IEnumerator enumerator = this.recentMetadatas.GetEnumerator();

			while(enumerator.MoveNext())
				writer.WriteElementString("FileName", (string)enumerator.Current);
			
			writer.WriteEndElement();
			
		}
		
		/* Saves the file names of recent connections */
		private void SaveRecentConnections(XmlTextWriter writer)
		{
			writer.WriteStartElement("Connections");
			
			IEnumerator enumerator = this.recentConnections.GetEnumerator();
			
			while(enumerator.MoveNext())
				writer.WriteElementString("FileName", (string)enumerator.Current);

			writer.WriteEndElement();
		}
		
		/* Saves the file names of recent knowledge bases */
		private void SaveRecentKBases(XmlTextWriter writer)
		{
			writer.WriteStartElement("KBases");
			
			IEnumerator enumerator = this.recentKBases.GetEnumerator();
			
			while(enumerator.MoveNext())
				writer.WriteElementString("FileName", (string)enumerator.Current);

			writer.WriteEndElement();
		}
		
		/*	Compression routines and parameter definition */
		public void CompressFile(string fileToCompress, string zipFileName, int compressionLevel)
		{
			// An existing archive at zipFileName is replaced. The result holds one entry named
			// after the source file without its directory, and compressionLevel goes straight to
			// SetLevel.
			if(File.Exists(zipFileName))
				File.Delete(zipFileName);
			
			Crc32 crc  = new Crc32();
			
			ZipOutputStream stream = new ZipOutputStream(File.Create(zipFileName));
				
			stream.SetLevel(compressionLevel); 
			
			FileStream file = File.OpenRead(fileToCompress);
			
			// The whole source file is loaded into one buffer, so memory use equals the file size;
			// a single Read call fills it.
			byte[] buffer = new byte[file.Length];
			
			file.Read (buffer, 0, buffer.Length);
			
			file.Close();
			
			// Cuts the name after the last separator of either kind: "C:\data\model.xml" gives
			// index 7 and the entry name "model.xml". A name with no separator is used whole.
			int idx = fileToCompress.LastIndexOfAny(new char[] { Path.DirectorySeparatorChar, '\\' });
			
			string name = "";
			
			if (idx != -1)
			{
				name = fileToCompress.Substring(idx + 1);
			}else 
				{
						
				name = fileToCompress;
			}
						
			ZipEntry zipEntry = new ZipEntry(name); 
			
			zipEntry.DateTime = DateTime.Now;
			
			zipEntry.Size = buffer.Length;
				
			// Size and CRC are computed from the buffer and set on the entry before PutNextEntry
			// writes its header.
			crc.Reset();
			crc.Update(buffer);
			zipEntry.Crc = crc.Value;
			stream.PutNextEntry(zipEntry);
			stream.Write(buffer, 0, buffer.Length);
			// Finish writes the archive's central directory, and Close then closes the underlying
			// file stream.
			stream.Finish();
			stream.Close();
		}
		
		/// <summary>
		/// Extracts only the first entry into the temp directory under the entry's bare file name,
		/// overwriting any file already there, and returns that path. An archive with no entries
		/// yields an empty string and writes nothing.
		/// </summary>
		public string UncompressFile(string fileName)
		{
			string result = "";
							
			ZipInputStream m_InputStr = new ZipInputStream(File.OpenRead(fileName));
			
			ZipEntry theEntry;
			
			int size;
			
			if((theEntry = m_InputStr.GetNextEntry()) != null )
			{
				result = System.IO.Path.GetTempPath() + System.IO.Path.GetFileName(theEntry.Name);
				FileStream stream = File.Create(result);
				byte[] data = new byte[20480];
				// Copies in 20 KB chunks until Read returns 0 at the end of the entry.
				while ((size = m_InputStr.Read(data, 0, data.Length)) > 0)
					stream.Write(data, 0, size);
				stream.Close();
			}
			m_InputStr.Close();

			return result;
		}

	}
}
