/*
 * Holds database connection settings and writes them to a text file of XML-style elements. SaveTo
 * accepts either the file's own path or a directory. It creates the directory if needed, then
 * writes one element per non-null public property, followed by fixed entries for the directory and
 * this machine's name.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Security;
using System.Text;

namespace BuildServer.Data
{
	[Serializable]
	public class RemoteConnectionInfo
    {
        private const string INFO_FILENAME = "knowledgebase.connection";

        private const string ROOT = "KnowledgeBaseConnection";

        private const string COMMONSECTION = "ConnectionInformation";

        private const string USERSECTION = "UserInformation";   

        public String DBName { get; set; }

        public String ServerInstance { get; set; }

        public Boolean IntegratedSecurity { get; set; }

        public String UserId { get; set; }

        public String Password { get; set; }

        public void SaveTo( String path )
        {
            string connectionFile = path;

            // A path that ends in the file name is used as it is. Anything else is treated as a
            // directory, so "C:\kb" becomes "C:\kb\knowledgebase.connection".
            if( !path.EndsWith( INFO_FILENAME ) )
                connectionFile = Path.Combine( path, INFO_FILENAME );
 
		    // path is reused to hold the target file's directory, and the Directory element below
		    // records that value.
		    path = new FileInfo( connectionFile ).DirectoryName;

			if( !Directory.Exists( path ) ) 
				Directory.CreateDirectory( path );

            StringBuilder output = new StringBuilder();

            output.AppendFormat( "<{0}>", COMMONSECTION );

            // IntegratedSecurity is a bool and can never be null, so it is always written; null
            // strings are left out.
            foreach( PropertyDescriptor prop in TypeDescriptor.GetProperties( this ) )
            {
                var value = prop.GetValue( this );
                if( value != null )
                    output.AppendFormat( 
                        "\r\n\t<{0}>{1}</{0}>", 
                        prop.Name, SecurityElement.Escape( prop.GetValue( this ).ToString() ) 
                    );
            }

            output.Append( "\r\n\t<CreateDbInKbFolder>false</CreateDbInKbFolder>" );
            output.AppendFormat( "\r\n\t<Directory>{0}</Directory>", path );
            output.AppendFormat( "\r\n\t<HostName>{0}</HostName>", Environment.MachineName );

            output.AppendFormat( "\r\n</{0}>", COMMONSECTION );


            File.WriteAllText( connectionFile, output.ToString() );
        }
    }
}
