/*
 * Rewrites the generated sources of the target model so that the database schema stored in the
 * data store's CS_SCHEMA property is replaced. InternalExecute picks the folder and file kind from
 * the generator type: .cs files for C# generators, .java files in the package folder for Java, and
 * for web generators the encrypted GXplorer query metadata files as well. Source files go through
 * a JavaReplacer or NetReplacer built around the schema value. Their Replace method comes from
 * Replacer: it reads the file, asks ReplaceNeeded, backs the file up to .bak, then writes the text
 * returned by Process. Query metadata is decrypted, the schema text is replaced with DB_SCHEMA,
 * and the result is encrypted again.
 */
using System;
using System.Xml;
using System.IO;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Jalnora.MsBuild.Common;
using CaldaTro.Common.Entities;
using System.Collections.Generic;
using Aldanix.MSBuild.Tasks;
using Jalnora.Aldanix.Utils;

namespace Aldanix.MSBuild.Tasks
{	
	public class MakeDBSchemaDynamicTask : BaseJalnoraTask
	{
		protected const string SCHEMA_NAME_PREF = "SCHEMA_NAME";
		protected const string SCHEMA_NAME_VAR = "schemaName";
		protected const string DB_SCHEMA_LITERAL = "DB_SCHEMA";

		protected const string INDENT = "   ";

		protected const string GX_QUERY_METADATA_FILE_SUFFIX = "GXplorerQueries";

		protected override string Label
		{
			get { return "Make DB Schema Dynamic"; }
		}

		protected override bool InternalExecute()
		{
			bool success = false;
			if (this.KB != null)
			{
				Jalnora.Architecture.Common.Objects.KBModel targetModel = KB.DesignModel.Environment.TargetModel;

				if (targetModel != null)
				{
					CaldaTro.Common.GxModel gxModel = targetModel.GetAs<CaldaTro.Common.GxModel>();
					CaldaTro.Common.Entities.GxEnvironment env = gxModel.Environment;
					CaldaTro.Common.Entities.GxDataStore ds = gxModel.DataStore;
					// Can be null when the data store has no schema set; the query metadata step
					// then does nothing.
					string dbSchemaLiteral = ds.Properties.GetPropertyValue<string>("CS_SCHEMA");
					string path = Path.Combine(targetModel.KB.Location, targetModel.TargetPath);
					
					switch ((CaldaTro.Common.Entities.GeneratorType)env.Generator)
					{
						case CaldaTro.Common.Entities.GeneratorType.CSharpWin:
							ReplaceNetSources(path, dbSchemaLiteral); 
							break;

						case CaldaTro.Common.Entities.GeneratorType.CSharpWeb:
							ReplaceNetSources(Path.Combine(path, "web"), dbSchemaLiteral);
							ReplaceGXQueryMetadataFiles(Path.Combine(path, "web"), dbSchemaLiteral);
							break;

						case CaldaTro.Common.Entities.GeneratorType.JavaWin:
							ReplaceJavaSources(Path.Combine(path, GetJavaPackageDir(env)), dbSchemaLiteral);
							break;

						case CaldaTro.Common.Entities.GeneratorType.JavaWeb:
							ReplaceJavaSources(Path.Combine(Path.Combine(path, "web"), GetJavaPackageDir(env)), dbSchemaLiteral);
							ReplaceGXQueryMetadataFiles(Path.Combine(path, "web"), dbSchemaLiteral);
							break;
					}

					// Any target model counts as success, including generator types that match no
					// case and so rewrite nothing.
					success = true;
				}
				else
				{
					Log.LogError("Target model not found");
				}
			}
			else
			{
				this.Log.LogError("KB is not open");
			}
			return success;
		}

		private void ReplaceJavaSources(string dir, string dbSchemaLiteral)
		{
			JavaReplacer replacer = new JavaReplacer(dbSchemaLiteral);
			foreach (string filePath in GetSortedFiles(dir, "*.java"))
			{
				replacer.Replace(filePath);
			}
		}

		private void ReplaceNetSources(string dir, string dbSchemaLabel)
		{
			NetReplacer replacer = new NetReplacer(dbSchemaLabel);
			foreach (string filePath in GetSortedFiles(dir, "*.cs"))
			{
				replacer.Replace(filePath);
			}
		}

		private void ReplaceGXQueryMetadataFiles(string dir, string dbSchemaLabel)
		{
			if (dbSchemaLabel == null)
				return;

			// Only the web folder itself is searched, not its subfolders; for example,
			// Sales.GXplorerQueries.xml matches.
			string[] files = Directory.GetFiles(dir, "*." + GX_QUERY_METADATA_FILE_SUFFIX + ".xml", SearchOption.TopDirectoryOnly);
			foreach (string file in files)
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(file);
                var nodesToDecrypt = doc.SelectNodes("//Query");
                foreach (XmlElement queryNode in nodesToDecrypt)
                {
                    foreach (XmlNode childNode in queryNode.ChildNodes)
                    {
                        if (childNode is XmlCDataSection)
                        {
                            // Only the first CDATA child of each Query is rewritten; every
                            // occurrence of the schema text becomes DB_SCHEMA, and the result is
                            // encrypted again with the same key.
                            string decryptedSource = TwoFishHelper.Decrypt64(childNode.InnerText, TwoFishHelper.GetGXQueryKey());
                            childNode.InnerText = TwoFishHelper.Encrypt64(decryptedSource.Replace(dbSchemaLabel, DB_SCHEMA_LITERAL), TwoFishHelper.GetGXQueryKey());
                            break;
                        }
                    }
                }
                // Every matching file is saved again, whether or not any of its queries contained
                // the schema text.
                doc.Save(file);
			}
		}

		private IEnumerable<string> GetSortedFiles(string path, string searchPattern)
		{
			List<string> files = new List<string>();
			files.AddRange(Directory.GetFiles(path, searchPattern, SearchOption.TopDirectoryOnly));
			// Sorting fixes the order in which files are processed, since Directory.GetFiles does
			// not guarantee an order.
			files.Sort();

			return files;
		}

		private string GetJavaPackageDir(CaldaTro.Common.Entities.GxEnvironment env)
		{
			string pkgDir = env.Properties.GetPropertyValue<string>("PACKAGE");
			if (pkgDir != null && pkgDir != string.Empty)
			{
				// Unlike the compile task's helper, this one uses forward slashes as separators:
				// a.b.c becomes a/b/c.
				return pkgDir.Replace('.', '/');

			}
			return "";
		}
	}

    /// <summary>
    /// Base class for per-language rewriters. Subclasses decide whether a file needs changing and
    /// produce its new text. The protected settable properties hold prefixes, variable names and
    /// current class names for subclasses to use.
    /// </summary>
    internal abstract class Replacer
    {
        const string s_Indent = "   ";

        protected Replacer(string dbSchemaLiteral)
        {
            DBSchemaLabel = dbSchemaLiteral;
        }

        protected virtual string Indent { get { return s_Indent; } }

        protected string DBSchemaLabel { get; private set; }
        protected string DataStorePref { get; set; }
        protected string DataStoreVar { get; set;  }
        protected string DBSchemaPref { get; set; }
        protected string DBSchemaVar { get; set; }
        protected string DeclareRIPref { get; set; }
        protected string DeclareRIVar { get; set; }
        protected string CurrentClassName { get; set; }
        protected string CurrentBaseClassName { get; set; }

        public void Replace(string filePath)
        {
            using (StreamReader reader = new StreamReader(filePath))
            {
                string text = reader.ReadToEnd();
                // The reader is closed before the same path is opened for writing.
                reader.Close();

                // Files that need no change are neither backed up nor rewritten.
                if (ReplaceNeeded(text))
                {
                    // The .bak copy holds the original text and overwrites any earlier backup of
                    // the same file.
                    using (StreamWriter writer = new StreamWriter(filePath + ".bak", false))
                    {
                        writer.Write(text);
                        writer.Close();
                    }

                    text = Process(new FileInfo(filePath), text);

                    using (StreamWriter writer = new StreamWriter(filePath, false))
                    {
                        writer.Write(text);
                        writer.Close();
                    }
                }
            }
        }

        protected abstract bool ReplaceNeeded(string text);
        protected abstract string Process(FileInfo finfo, string text);
    }
}
