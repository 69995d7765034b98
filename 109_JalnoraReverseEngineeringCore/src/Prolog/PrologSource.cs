using System.IO;

namespace Jalnora.ReverseEngineering.Core.Prolog
{
	/// <summary>
	/// Summary description for PrologSource.
	/// </summary>
	public class PrologSource
	{
		//Attributes
		string name;
		/// <summary>
		/// Opened in the constructor. The file is closed only by CloseFile, so skipping that call
		/// leaves buffered lines unwritten.
		/// </summary>
		StreamWriter writer;
		
		/// <summary>
		/// Gets the file's name
		/// </summary>
		public string Name
		{
			get{return name;}
		}

		/// <summary>
		/// Instanciate a new PrologSource
		/// </summary>
		/// <param name="fileName">The file's name</param>
		public PrologSource(string fileName)
		{
			name = fileName;
			// File.CreateText overwrites any existing file at this path.
			writer = File.CreateText(fileName);
		}
		/// <summary>
		/// Writes a new line 
		/// </summary>
		public void WriteLine(string newLine)
		{
			writer.WriteLine(newLine);
		}
		public void CloseFile()
		{
			writer.Close();
		}
	}

}
