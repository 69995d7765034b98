/*
 * Carries a folder tree as an in-memory zip archive so it can travel inside serializable messages.
 * LoadFrom zips a folder into Data, recursing and keeping empty directories. ExtractTo unpacks
 * Data into another folder, so Data must be filled by LoadFrom or the setter before it is called.
 * Neither method uses RootFolderName.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;
using ZipFile = ICSharpCode.SharpZipLib.Zip.ZipFile;

namespace BuildServer.Data
{
    [Serializable]
    public class IOFilesData
    {
        #region Constants...

        public const string DEFAULT_IO_FOLDER = "SHARED_FOLDER";

        #endregion

        #region Private Properties

        private string m_rootFolderName = DEFAULT_IO_FOLDER;

        #endregion

		#region Public Properties...

        /// <summary>
        /// The working directory' name of the input/output files
        /// Default value is <see cref="IOFilesData.DEFAULT_IO_FOLDER"/>
        /// </summary>
        public string RootFolderName 
        {
            get { return this.m_rootFolderName; }
            set { this.m_rootFolderName = value; }
        }

        /// <summary>The input files's data content</summary>
        public Byte[] Data { get; set; }

		#endregion
		#region Public Methods...
		
        public void LoadFrom(String folder)
        {
            // A missing folder is created first, so zipping a path that does not exist yet
            // produces an archive instead of throwing.
            if( !Directory.Exists( folder ) )
                Directory.CreateDirectory( folder );

            using( MemoryStream ms = new MemoryStream() )
            {
                FastZip fz = new FastZip();

                fz.CreateEmptyDirectories = true;
                fz.CreateZip( ms, folder, true, string.Empty, string.Empty );

				this.Data = ms.ToArray();
			}
        }

		public void ExtractTo( String folder )
		{
			using( MemoryStream ms = new MemoryStream( this.Data ) )
			{
				using( ZipFile zf = new ZipFile( ms ) )
				{
					// root always ends in exactly one separator: "out" and "out/" both become
					// "/abs/out/". This stops the prefix test below from matching a sibling such
					// as "/abs/output".
					var root = Path.GetFullPath( folder ).TrimEnd( Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar ) + Path.DirectorySeparatorChar;
					foreach( ZipEntry z in zf )
					{
						var filename = Path.GetFullPath( Path.Combine( folder, z.Name ) );
						// Entries whose resolved path leaves root, such as names with ".."
						// segments, are skipped. The second test admits an entry that resolves to
						// the root itself.
						if( !filename.StartsWith( root, StringComparison.Ordinal ) && !String.Equals( filename + Path.DirectorySeparatorChar, root, StringComparison.Ordinal ) )
							continue;
						var parent = Path.GetDirectoryName( filename );

						if( !String.IsNullOrEmpty( parent ) && !Directory.Exists( parent ) )
							Directory.CreateDirectory( parent );

						if( z.IsDirectory )
							continue;

						byte[] buffer = new byte[ 4096 ];
						using( var fs = File.Create( filename ) )
						{
							StreamUtils.Copy( zf.GetInputStream( z ), fs, buffer );
						}
					}
				}
			}
		}

		#endregion 
	}
}
