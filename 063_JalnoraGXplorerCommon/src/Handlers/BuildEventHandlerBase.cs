/*
 * Builds the query-viewer XML metadata for a knowledge base model and copies the viewer's runtime
 * files into the generated web application. Handle is the entry point. When the design model holds
 * query-viewer-related objects, it copies server files chosen by the working generator, then
 * writes the objects XML and then the queries XML under the target's web folder. For Java it also
 * deploys classes, libraries, both XML files and client.cfg into the web server folders.
 * Subclasses decide when the queries file is rebuilt and compute SQL sentences through the
 * abstract and virtual hooks. UpdateQueryInfo patches one query into existing files, and two
 * public methods edit web.config.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Xml;
using System.Text;
using GeneXus.Encryption;
using Jalnora.Architecture.Common.Objects;
using Jalnora.GXplorer.Common.DataAccess;
using Jalnora.GXplorer.Common.Helpers;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.Common.Helpers.IO;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.Entities;

namespace Jalnora.GXplorer.Common.Handlers
{
	/// <summary>
	/// Holds the model given to the constructor. Every path, generator and object lookup in the
	/// class is resolved from that model, so one instance serves one knowledge base model.
	/// </summary>
	abstract public class BuildEventHandlerBase
	{
		#region Const
		/// <summary>
		/// Subfolder names under gxjava\QueryViewer\classes. USE_ANNOTATIONS picks between them in
		/// both Java copy paths.
		/// </summary>
		static private readonly string SERVLET_30_DIRECTORY = "servlet30";
		static private readonly string SERVLET_25_DIRECTORY = "servlet25";

		#endregion
		/// <summary>
		/// Key passed to Crypto.Encrypt64 for every encrypted value in the queries XML: the SQL
		/// text, field names, captions, column names and client-side formulas.
		/// </summary>
		static private string EncryptQueryKey = "QUERY_ENCRYPTION_KEY_PLACEHOLDER";

		/// <summary>
		/// The model handed to the constructor. It is read by every method and never reassigned.
		/// </summary>
		KBModel m_model;
		/// <summary>
		/// Called once per rebuild with the batch of queries that passed CalculateQuerytoAddXml. It
		/// runs before any query is written, so each query's SQL sentence part must hold its final
		/// SQL when this returns.
		/// </summary>
		abstract protected  void CalcQuerySQLSentences(List<QueryObject> queries);

		/// <summary>
		/// Decides whether the queries file is regenerated at all. The objects file is also
		/// regenerated when this returns true, even if that file already exists.
		/// </summary>
		abstract protected bool UpdateXmlQueryFile(KBModel model);
		public BuildEventHandlerBase(KBModel model)
		{
			m_model = model;
		}
		/// <summary>
		/// Returns the generator's namespace, which is used as the prefix of the generated XML file
		/// names and, for Java, as the package path of client.cfg. C# reads CSHARP_NAME_SPACE and
		/// Java reads PACKAGE. Ruby, any other generator and a null property value all give "", and
		/// callers skip the namespace-specific Java steps when the result is blank.
		/// </summary>
		protected string GetApplicationNamespace(CaldaTro.Common.Entities.GxEnvironment env)
		{
			switch (env.Generator)
			{
				case (int)GeneratorType.CSharp:
					Jalnora.Common.Properties.Property pnctcp = env.Properties.GetProperty("CSHARP_NAME_SPACE");
					if (pnctcp.Value != null)
						return pnctcp.Value.ToString();
					return "";
				case (int)GeneratorType.Java:
					Jalnora.Common.Properties.Property pnct = env.Properties.GetProperty("PACKAGE");
					if (pnct.Value != null)
						return pnct.Value.ToString();
					return "";
				case (int)GeneratorType.Ruby:
					return "";
                default:
                    return "";
			}
		}
		/// <summary>
		/// Does nothing unless the design model contains a query-viewer-related object. The order
		/// of steps matters: server files are copied first, then both XML files are written, and
		/// the Java deployment runs last because it copies the freshly written XML files to the
		/// static folder.
		/// </summary>
		public void Handle()
		{
            if (GenericHelper.ExistAnyQueryViewerRelatedObject(m_model.KB.DesignModel))
			{
				CaldaTro.Common.Entities.GxEnvironment env = GenericHelper.GetModelGenerator(m_model);
				int workinggen = env.Generator;
				string appnamespace = GetApplicationNamespace(env);
				CopyQueryiewerServerFiles(m_model, appnamespace);
                 CreateInfoAllObjectsInXml(appnamespace, m_model);
				 CreateInfoQueriesInXml(appnamespace, m_model);
                if (GetWorkingGeneratorType() == (int)GeneratorType.Java)
                {
                    DeployApplicationinwWebServer(appnamespace);
                }
			}
			return;


		}
		/// <summary>
		/// Copies a generated file from the target's web folder into CLIENT_STATIC_DIR, creating
		/// that folder if needed. A missing source is skipped silently. The copy happens only when
		/// the target is absent or older, and a failed copy is logged instead of thrown.
		/// </summary>
		private void DeployStaticFileinWebServer(string filename)
		{
			// Depends on GetWebGenerator finding an environment marked IS_WEB_GEN.
			string webpath = GetWebGenerator().Properties.GetPropertyValue<CaldaTro.Common.CustomTypes.DirectoryType>("CLIENT_STATIC_DIR").Location;
			string sourcedir = m_model.KB.Location + "\\" + m_model.Environment.TargetModel.TargetPath + "\\web\\" + filename;
			if (!Directory.Exists(webpath))
			{
				Directory.CreateDirectory(webpath);
			}
			string targetdir = Path.Combine(webpath, filename);
			if (File.Exists(sourcedir))
			{
				if (NeedCopyQueryViewerFile(sourcedir, targetdir))
				{
					try
					{
						File.Copy(sourcedir, targetdir, true);
					}
					catch (Exception ex) { Jalnora.Common.Exceptions.ExceptionManager.LogException(ex); }
				}
			}
		}
        /// <summary>
        /// Copies client.cfg from the namespace's package folder into SERVLET_DIR. For example,
        /// namespace com.acme reads web\com\acme\client.cfg. Freshness is checked here with local
        /// last-write times, while NeedCopyQueryViewerFile uses UTC.
        /// </summary>
        private void DeployCientCfgToGxplorerNamespace(string AppNamespace)
        {

                string webpath = GetWebGenerator().Properties.GetPropertyValue<CaldaTro.Common.CustomTypes.DirectoryType>("SERVLET_DIR").Location;
                string sourcedir = m_model.KB.Location + "\\" + m_model.Environment.TargetModel.TargetPath + "\\web\\" + AppNamespace.Replace(".", "\\") + "\\client.cfg";
                string targetdir = Path.Combine(webpath, "client.cfg");
                if (!Directory.Exists(webpath))
                {
                    Directory.CreateDirectory(webpath);
                }
                if (File.Exists(sourcedir))
                {
                    if (!File.Exists(targetdir) || File.GetLastWriteTime(sourcedir) > File.GetLastWriteTime(targetdir))
                    {
                        try
                        {
                            File.Copy(sourcedir, targetdir, true);
                        }
                        catch (Exception ex) { Jalnora.Common.Exceptions.ExceptionManager.LogException(ex); }
                    }
                }
        }
		/// <summary>
		/// Used only for a non-blank Java namespace. It copies the conditionalclasses tree into
		/// SERVLET_DIR and then deploys the package's client.cfg. client.cfg is deployed even when
		/// the conditionalclasses folder does not exist.
		/// </summary>
		private void DeployFilesforNotJavaDefaultNamespace(string AppNamespace)
		{
			string webpath = GetWebGenerator().Properties.GetPropertyValue<CaldaTro.Common.CustomTypes.DirectoryType>("SERVLET_DIR").Location;
			string rootdir = Path.Combine(PathHelper.StartupPath, "gxjava\\QueryViewer\\conditionalclasses");
			if (Directory.Exists(rootdir))
			{
				if (!Directory.Exists(webpath))
				{
					Directory.CreateDirectory(webpath);
				}
				CopyAllFiles(rootdir, webpath);
			}
            DeployCientCfgToGxplorerNamespace(AppNamespace);
		}
		/// <summary>
		/// Returns the model's own environment when it has IS_WEB_GEN set. Otherwise it returns the
		/// first environment in the model's list that has the flag, or null when none does.
		/// </summary>
		private CaldaTro.Common.Entities.GxEnvironment GetWebGenerator()
		{
            if (m_model.GetAs<CaldaTro.Common.GxModel>().Environment.Properties.GetPropertyValue<bool>("IS_WEB_GEN"))
                return m_model.GetAs<CaldaTro.Common.GxModel>().Environment;
            CaldaTro.Common.Entities.GxEnvironment env = null;
			foreach (CaldaTro.Common.Entities.GxEnvironment envelem in m_model.GetAs<CaldaTro.Common.GxModel>().Environments)
			{
                if (envelem.Properties.GetPropertyValue<bool>("IS_WEB_GEN"))
				{
                    env = envelem;
					break;
				}
			}

			return env ;
		}
		/// <summary>
		/// Java-only deployment. Servlet classes go into SERVLET_DIR, and libs go into a lib folder
		/// beside it; for example, C:\srv\app\classes gives C:\srv\app\lib. Both XML files are
		/// copied to the static folder. Any exception from any step is logged and ends the
		/// remaining steps.
		/// </summary>
		private void DeployApplicationinwWebServer(string appnamespace)
		{
			try
			{
                CaldaTro.Common.Entities.GxEnvironment webenv = GetWebGenerator();
                string webpath = webenv.Properties.GetPropertyValue<CaldaTro.Common.CustomTypes.DirectoryType>("SERVLET_DIR").Location;
                string use_annotations =webenv.Properties.GetPropertyValue<string>("USE_ANNOTATIONS");
				string rootdir = Path.Combine(PathHelper.StartupPath, "gxjava\\QueryViewer\\classes");
                // A null, empty or "NO" value of USE_ANNOTATIONS, in any letter case, selects
                // servlet25. Any other value, such as "Yes", selects servlet30.
                rootdir = Path.Combine(rootdir, string.IsNullOrEmpty(use_annotations) || use_annotations.ToUpper() == "NO" ? SERVLET_25_DIRECTORY : SERVLET_30_DIRECTORY);

				if (Directory.Exists(rootdir))
				{
					if (!Directory.Exists(webpath))
					{
						Directory.CreateDirectory(webpath);
					}
					CopyAllFiles(rootdir, webpath);
				}
				rootdir = Path.Combine(PathHelper.StartupPath, "gxjava\\QueryViewer\\libs");
                DirectoryInfo info = new DirectoryInfo(webpath);
                // Takes the parent of the servlet folder, so SERVLET_DIR must have a parent
                // directory.
                webpath = Path.Combine(info.Parent.FullName, "lib");
				if (Directory.Exists(rootdir))
				{
					if (!Directory.Exists(webpath))
					{
						Directory.CreateDirectory(webpath);
					}
					CopyAllFiles(rootdir, webpath);
				}
				DeployStaticFileinWebServer(appnamespace + ".GXplorerObjects.xml");
				DeployStaticFileinWebServer(appnamespace + ".GXplorerQueries.xml");
				// A blank namespace skips the conditional classes and client.cfg.
				if (appnamespace.Trim() != "")
				{
					DeployFilesforNotJavaDefaultNamespace(appnamespace);
				}
			}
			catch (Exception ex) { Jalnora.Common.Exceptions.ExceptionManager.LogException(ex); }
		}
		/// <summary>
		/// Reads the generator of the environment's target model, which can differ from the model's
		/// own environment used by UpdateWebConfigHttpHandlerFactory.
		/// </summary>
		private int GetWorkingGeneratorType()
		{
			KBModel targetModel = m_model.Environment.TargetModel;
			return GenericHelper.GetModelGenerator(targetModel).Generator;
		}










        /// <summary>
        /// First-pass filter in CreateInfoQueriesInXml. Queries it rejects are neither updated,
        /// calculated, written nor saved. The default accepts every query.
        /// </summary>
        protected virtual bool CalculateQuerytoAddXml(QueryObject query)
        {
            return true;
        }
        /// <summary>
        /// Second-pass filter, applied after SQL calculation. A rejected query is left out of the
        /// XML but can still be saved by SaveQuery.
        /// </summary>
        protected virtual bool AddCalculatedQuerytoXml(QueryObject query)
        {
            return true;
        }
		/// <summary>
		/// Hook run on each accepted query before SQL sentences are calculated. The default does
		/// nothing.
		/// </summary>
		protected virtual void UpdateQuery(QueryObject query)
		{

		}
        /// <summary>
        /// By default a query is saved only when its SQL sentence part has changed.
        /// </summary>
        protected virtual bool SaveQuery(QueryObject query)
        {
            return query.QuerySQLSentencePart.Dirty;
        }

		/// <summary>
		/// Rebuilds the queries file only when the target web folder exists and UpdateXmlQueryFile
		/// returns true. Queries are handled in two passes so that CalcQuerySQLSentences can work
		/// on the whole accepted batch. After writing, the .UpdateQueries.ver marker in the same
		/// folder is deleted.
		/// </summary>
		private void CreateInfoQueriesInXml(string appnamespace, KBModel model)
		{
            string xmlPath = model.KB.Location + "\\" + model.Environment.TargetModel.TargetPath+"\\web";
            string xmlClientPath = xmlPath+"\\"+ appnamespace + ".UpdateQueries.ver";
			if (Directory.Exists(xmlPath))
			{
				string xmlfileName = xmlPath + "\\" + appnamespace + ".GXplorerQueries.xml";
                if (UpdateXmlQueryFile(model))
                {
				
                    // The old file is deleted before the writer recreates it.
                    if (File.Exists(xmlfileName))//if exist delete
                    {
                        File.Delete(xmlfileName);
                    }
                    XmlTextWriter writer = new XmlTextWriter(xmlfileName, Encoding.UTF8);
                    using (writer)
                    {
                        writer.WriteStartDocument();
                        writer.WriteStartElement("GXplorer");
                        writer.WriteElementString("Version", "2");
                        writer.WriteStartElement("Queries");
                        IKBModelObjects<QueryObject> queries = model.GetDesignModel().GetObjects<QueryObject>();
                        List<QueryObject> queriestoadd = new List<QueryObject>();

                        foreach (QueryObject query in queries)
                        {
                            // Virtual parts are loaded before the filters run, because SQL and
                            // structure data live in those parts.
                            query.LoadVirtualParts();
                            if (CalculateQuerytoAddXml(query))
                            {
                                UpdateQuery(query);
                                queriestoadd.Add(query);
                            }
                        }


                        CalcQuerySQLSentences(queriestoadd);
                        foreach (QueryObject query in queriestoadd)
                        {
                            if (AddCalculatedQuerytoXml(query))
                                WriteQueryinXml(ref writer, query);
                            // A failure while saving one query is ignored so the remaining queries
                            // are still written.
                            try
                            {
                                if (SaveQuery(query))
                                    query.SaveVirtualParts();
                            }
                            catch (Exception)
                            {
                            }
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                        // The marker file is removed only after a successful rebuild, while the
                        // writer is still open.
                        if (File.Exists(xmlClientPath))
                        {
                            File.Delete(xmlClientPath);
                        }
                    }
                }
			}
		}
		/// <summary>
		/// Writes one Object entry per data provider and then one per query. The file is rebuilt
		/// when UpdateXmlQueryFile returns true or when it does not exist yet, so it is always
		/// created on the first build even if the queries file is not.
		/// </summary>
		private void CreateInfoAllObjectsInXml(string appnamespace, KBModel model)
		{
			string xmlPath = model.KB.Location + "\\" + model.Environment.TargetModel.TargetPath + "\\web";
			if (Directory.Exists(xmlPath))
			{
				string xmlfileName = xmlPath + "\\" + appnamespace + ".GXplorerObjects.xml";
                if (UpdateXmlQueryFile(model) || !File.Exists(xmlfileName))
				{
					if (File.Exists(xmlfileName))//if exist delete
					{
						File.Delete(xmlfileName);
					}
					XmlTextWriter writer = new XmlTextWriter(xmlfileName, Encoding.UTF8);
					using (writer)
					{
						writer.WriteStartDocument();
						writer.WriteStartElement("Objects");
						IKBModelObjects<DataProvider> dataproviders = model.GetDesignModel().GetObjects<DataProvider>();
						foreach (DataProvider DP in dataproviders)
						{
							WriteObjectDataProviderInXml(ref writer, DP);
						}
						IKBModelObjects<QueryObject> queries = model.GetDesignModel().GetObjects<QueryObject>();
						foreach (QueryObject query in queries)
						{
							WriteObjectQueryInXml(ref writer, query);
						}
						writer.WriteEndElement();
						writer.WriteEndDocument();
					}
				}
			}
		}
		/// <summary>
		/// Emits an Object element with name, id and type Query. Its DefaultOutput child carries
		/// the query's resolved default output type.
		/// </summary>
		private void WriteObjectQueryInXml(ref XmlTextWriter writer, QueryObject q)
		{
			writer.WriteStartElement("Object");
			writer.WriteAttributeString("name", q.Name);
			writer.WriteAttributeString("id", q.Id.ToString());
			writer.WriteAttributeString("type", "Query");
			writer.WriteStartElement("DefaultOutput");
			writer.WriteAttributeString("type", q.QueryStructurePart.DefaultOutputFormat.OutputTypeResolved.ToString());
			writer.WriteEndElement();
			writer.WriteEndElement();
		}
		/// <summary>
		/// Same shape as the query entry, but a data provider's default output is always written as
		/// PivotTable.
		/// </summary>
		private void WriteObjectDataProviderInXml(ref XmlTextWriter writer, DataProvider dp)
		{

			writer.WriteStartElement("Object");
			writer.WriteAttributeString("name", dp.Name);
			writer.WriteAttributeString("id", dp.Id.ToString());
			writer.WriteAttributeString("type", "DataProvider");

			writer.WriteStartElement("DefaultOutput");

			writer.WriteAttributeString("type", "PivotTable");

			writer.WriteEndElement();
			writer.WriteEndElement();
		}
		/// <summary>
		/// Replaces or adds one query in both XML files under xmlPath, creating the folder and the
		/// files if needed. The queries file is updated first, then the objects file.
		/// </summary>
		public void UpdateQueryInfo(string appnamespace, string xmlPath, QueryObject query)
		{
			UpdateInfoQueryInXml(appnamespace, xmlPath, query);
			//Actualizo la informacion del objeto
			UpdateInfoObjectInXml(appnamespace, xmlPath, query);
		}
		/// <summary>
		/// When the file is missing it is seeded with an empty GXplorer root that has Version 2. An
		/// existing Query with the same name is found, and a Version element is added if it is
		/// absent.
		/// </summary>
		private void UpdateInfoQueryInXml(string appnamespace, string xmlPath, QueryObject query)
		{
			if (!Directory.Exists(xmlPath))
			{
				Directory.CreateDirectory(xmlPath);
			}
			string filename = xmlPath + "\\" + appnamespace + ".GXplorerQueries.xml";
			if (!File.Exists(filename))
			{
				//vacio el archivo tengo que crearlo
				using (StreamWriter sw = new StreamWriter(filename))
				{
					sw.Write("<?xml version=\"1.0\" encoding=\"utf-8\"?><GXplorer><Version>2</Version><Queries></Queries></GXplorer>");
				}
			}
			XmlTextReader reader = new XmlTextReader(filename);
			XmlDocument doc = new XmlDocument();
			doc.Load(reader);
			reader.Close();
			XmlElement root = doc.DocumentElement;
			XmlNode querynode = root.SelectSingleNode("/GXplorer/Queries/Query[@name='" + query.Name + "']");
			XmlNode versionnode = doc.SelectSingleNode("/GXplorer/Version");
			if (versionnode == null)
			{
				versionnode = doc.CreateElement("Version");
				versionnode.InnerText = "2";
				root.SelectSingleNode("/GXplorer").AppendChild(versionnode);
			}
			// The outer element is given the attributes directly, and its content comes from
			// WriteQueryinXml, which writes a complete nested Query element. After insertion, the
			// outer element's content is replaced by the nested element's content. The result is a
			// single Query holding the CDATA SQL, ConnectionInfo, Fields and Parameters, with no
			// Query inside Query.
			XmlElement newelement = doc.CreateElement("Query");
			newelement.SetAttribute("name", query.Name);
			newelement.SetAttribute("id", query.Id.ToString());
			newelement.SetAttribute("textForNullValues", query.QueryStructurePart.TextForNullValues);
			StringWriter sww = new StringWriter();
			XmlTextWriter wr = new XmlTextWriter(sww);
			WriteQueryinXml(ref wr, query);
			wr.Close();
			string xml = sww.ToString();
			newelement.InnerXml = xml;
			XmlNode newnode = doc.SelectSingleNode("/GXplorer/Queries");

			// Replacing keeps the query's position in the list, while a new query is appended at
			// the end.
			if (querynode != null)
			{
				newnode.ReplaceChild(newelement, querynode);
				newelement.InnerXml = newelement.ChildNodes[0].InnerXml;
			}
			else
			{
				XmlNode newNode = newnode.AppendChild(newelement);
				newNode.InnerXml = newNode.ChildNodes[0].InnerXml;
			}
			doc.Save(filename);

		}
        /// <summary>
        /// Makes sure web.config at the given folder knows the data store and its settings. It
        /// returns true and saves the file only if the document text changed. Re-applying identical
        /// entries produces the same text, so nothing is written and the result is false.
        /// </summary>
        public bool UpdatePreviewWebConfig(string webConfigPath, GxDataStore ds)
        {
            bool updated = false;
            string filename = webConfigPath + "\\web.config";
            XmlTextReader reader = new XmlTextReader(filename);
            XmlDocument doc = new XmlDocument();
            doc.Load(reader);
            reader.Close();
            string initial = doc.InnerXml;
            XmlNode appsettings;
            XmlElement root = doc.DocumentElement;
            appsettings = root.SelectSingleNode("/configuration/appSettings");
            //verifico si existe el datastore
            string keyid = "Connection-" + ds.DataStoreCategory.Name + "-DBMS";
            XmlNode keyidnode = root.SelectSingleNode("/configuration/appSettings/add[@key='" + keyid + "']");
            // For a data store not yet registered, DataStore-Count is incremented and a matching
            // entry is added. For example, a count of 1 becomes 2 and the entry key is DataStore2
            // with the store name as value. The count entry must already exist.
            if (keyidnode == null)//no existe el data store
            {
                //updateo el datastore
                XmlNode entrycount = root.SelectSingleNode("/configuration/appSettings/add[@key='DataStore-Count']");
                int datastorecount = System.Convert.ToInt32(entrycount.Attributes.GetNamedItem("value").Value);
                entrycount.Attributes.RemoveNamedItem("value");
                XmlAttribute count = doc.CreateAttribute("value");
                datastorecount++;
                count.Value = datastorecount.ToString();
                entrycount.Attributes.Append(count);
                XmlNode xn = doc.CreateNode(XmlNodeType.Element, "add", "");
                XmlAttribute xa = doc.CreateAttribute("key");
                xa.Value = "DataStore" + datastorecount.ToString();
                XmlAttribute xa2 = doc.CreateAttribute("value");
                xa2.Value = ds.DataStoreCategory.Name; ;
                xn.Attributes.Append(xa);
                xn.Attributes.Append(xa2);


                appsettings.AppendChild(xn);


            }
            //actualizo las entradas de appsetting
            Dictionary<string, string> keyvalues = DataAccesor.WebConfigEntries(ds);
            // Each setting replaces an existing add element with the same key, or is appended when
            // no such element exists, so running this again does not duplicate keys.
            foreach (KeyValuePair<string, string> keyvalue in keyvalues)
            {
                XmlNode entry = doc.CreateNode(XmlNodeType.Element, "add", "");
                XmlAttribute key = doc.CreateAttribute("key");
                key.Value = keyvalue.Key;
                XmlAttribute value = doc.CreateAttribute("value");
                value.Value = keyvalue.Value;
                entry.Attributes.Append(key);
                entry.Attributes.Append(value);
                XmlNode entrynode = root.SelectSingleNode("/configuration/appSettings/add[@key='" + keyvalue.Key + "']");
                if (entrynode == null)
                    appsettings.AppendChild(entry);
                else
                    appsettings.ReplaceChild(entry, entrynode);
            }
            string final = doc.InnerXml;
            if (final != initial)
            {
                updated = true;
                doc.Save(filename);
            }
            return updated;
        }

        /// <summary>
        /// Only for the C# generator and only when query-viewer-related objects exist. It registers
        /// the handler factory for agxpl_*.aspx pages in web.config. The IIS_VERSION value selects
        /// the section: system.webServer/handlers for IIS7, system.web/httpHandlers otherwise.
        /// </summary>
        public void UpdateWebConfigHttpHandlerFactory()
        {
            string httpHandlerFactoryType = "GXplorer.Services.HttpHandlerFactory";
            string[] relativePaths = new string[]{
                    "agxpl_*.aspx"
            };
            GxEnvironment gen = GenericHelper.GetModelGenerator(m_model);
            if (
                gen.Generator == (int)GeneratorType.CSharp &&
                GenericHelper.ExistAnyQueryViewerRelatedObject(m_model.KB.DesignModel))
            {
                try
                {
                    string webconfig = Path.Combine(KBModelHelper.GetFullPath(gen), "web.config");
                    XmlDocument doc = new XmlDocument();
                    doc.Load(webconfig);
                    bool is_iis7 = (gen.Properties.GetPropertyValue<string>("IIS_VERSION")) == "idIIS_VERSION_IIS7";
                    XmlElement httpHandlers;

                    if (is_iis7)
                    {
                        httpHandlers = doc.SelectSingleNode("/configuration/system.webServer/handlers") as XmlElement;
                    }
                    else
                    {
                        httpHandlers = doc.SelectSingleNode("/configuration/system.web/httpHandlers") as XmlElement;
                    }

                    if (httpHandlers != null)
                    {
                        bool updated = false;
                        foreach (string relativePath in relativePaths)
                        {
                            // Paths that already have an add element are left alone, so repeated
                            // builds add nothing and the file is not saved.
                            if (httpHandlers.SelectSingleNode(string.Format("add[@path = '{0}']", relativePath)) == null)
                            {
                                updated = true;

                                XmlElement add = doc.CreateElement("add");
                                // The name attribute is added only for the IIS7 handlers section.
                                if (is_iis7)
                                {
                                    XmlAttribute name = doc.CreateAttribute("name");
                                    name.Value = "GXplorer Handler for " + relativePath;
                                    add.Attributes.Append(name);
                                }

                                XmlAttribute verb = doc.CreateAttribute("verb");
                                verb.Value = "*";
                                add.Attributes.Append(verb);

                                XmlAttribute path = doc.CreateAttribute("path");
                                path.Value = relativePath;
                                add.Attributes.Append(path);

                                XmlAttribute type = doc.CreateAttribute("type");
                                // The factory name is used both as the type name and as the
                                // assembly name.
                                type.Value = httpHandlerFactoryType + ", " + httpHandlerFactoryType;
                                add.Attributes.Append(type);

                                // Prepending puts the handler ahead of the existing entries in
                                // that section.
                                httpHandlers.PrependChild(add);
                            }
                        }
                        if (updated)
                        {
                            doc.Save(webconfig);
                        }
                    }
                }
                catch (Exception)
                {
                    //NO hago nada porque esto es solo para IIS
                }
            }
        }



		/// <summary>
		/// Objects-file counterpart of UpdateInfoQueryInXml. The object is treated as a
		/// DataProvider whenever it is not a QueryObject. A missing file is seeded with an empty
		/// Objects root. An entry with the same name is replaced, and a new one is appended.
		/// </summary>
		private void UpdateInfoObjectInXml(string appnamespace, string xmlPath, object Object)
		{
			string name = Object is QueryObject ? (Object as QueryObject).Name : (Object as DataProvider).Name;
			string id = Object is QueryObject ? (Object as QueryObject).Id.ToString() : (Object as DataProvider).Id.ToString();
			string type = Object is QueryObject ? "Query" : "DataProvider";
			if (!Directory.Exists(xmlPath))
			{
				Directory.CreateDirectory(xmlPath);
			}
			string filename = xmlPath + "\\" + appnamespace + ".GXplorerObjects.xml";
			if (!File.Exists(filename))
			{
				//vacio el archivo tengo que crearlo
				using (StreamWriter sw = new StreamWriter(filename))
				{
					sw.Write("<Objects></Objects>");
				}
			}
			XmlTextReader reader = new XmlTextReader(filename);
			XmlDocument doc = new XmlDocument();
			doc.Load(reader);
			reader.Close();
			XmlElement root = doc.DocumentElement;
			XmlNode objectnode = root.SelectSingleNode("/Objects/Object[@name='" + name + "']");
			XmlElement newelement = doc.CreateElement("Object");
			newelement.SetAttribute("name", name);
			newelement.SetAttribute("id", id);
			newelement.SetAttribute("type", type);
			StringWriter sww = new StringWriter();
			XmlTextWriter wr = new XmlTextWriter(sww);
			if (Object is QueryObject)
				WriteObjectQueryInXml(ref wr, Object as QueryObject);
			else
				WriteObjectDataProviderInXml(ref wr, Object as DataProvider);
			wr.Close();
			string xml = sww.ToString();
			// As with queries, the nested Object element written by the helper is unwrapped after
			// insertion. Only its DefaultOutput child remains under the outer element, which
			// carries name, id and type.
			newelement.InnerXml = xml;
			XmlNode newnode = doc.SelectSingleNode("/Objects");
			if (objectnode != null)
			{
				newnode.ReplaceChild(newelement, objectnode);
				newelement.InnerXml = newelement.ChildNodes[0].InnerXml;
			}
			else
			{
				XmlNode newNode = newnode.AppendChild(newelement);
				newNode.InnerXml = newNode.ChildNodes[0].InnerXml;
			}

			doc.Save(filename);
		}
		/// <summary>
		/// Every call in this class passes writeinfile false. In that case a null or default data
		/// store yields ConnectionInfo/IsDefault=true. Any other store writes its data store name.
		/// </summary>
		private void WriteConnectionInfo(bool writeinfile, ref XmlTextWriter writer,GxDataStore gxds)
		{
			if (gxds == null  || gxds.DataStoreCategory.IsDefault)
				if (!writeinfile)
				{
					writer.WriteStartElement("ConnectionInfo");
					writer.WriteElementString("IsDefault", "true");
					writer.WriteEndElement();//ConnectionInfo
					return;
				}
			writer.WriteStartElement("ConnectionInfo");
			writer.WriteElementString("DataStore", gxds.DataStoreCategory.Name);
			writer.WriteEndElement();//ConnectionInfo
		}
		/// <summary>
		/// Base64-encrypts a value with Crypto.Encrypt64 and the class key.
		/// </summary>
		private string EncryptQueryInfo(string value, string key)
		{
			
			return Crypto.Encrypt64(value, EncryptQueryKey);
		}
		/// <summary>
		/// Writes one Query element: the attributes, the encrypted SQL as CDATA, connection info, a
		/// Fields list and a Parameters list.
		/// </summary>
		private void WriteQueryinXml(ref XmlTextWriter writer, QueryObject query)
		{
			writer.WriteStartElement("Query");
			writer.WriteAttributeString("name", query.Name);
			writer.WriteAttributeString("id", query.Id.ToString().Trim());
			writer.WriteAttributeString("textForNullValues", query.QueryStructurePart.TextForNullValues);
			string sqltext = EncryptQueryInfo(query.QuerySQLSentencePart.GetSQLSentence, EncryptQueryKey);
			writer.WriteCData(sqltext);
			GxDataStore gxds = query.QuerySQLSentencePart.DataStore;
			WriteConnectionInfo(false, ref writer,gxds);
			// Axes are reprocessed before the elements are read, so the Format axis written for
			// each field reflects the current structure.
			query.QueryStructurePart.ReprocessAllAxes();
            writer.WriteStartElement("Fields");
            int i = 0;
			foreach (Jalnora.GXplorer.Common.Parts.QueryElement element in query.QueryStructurePart.Elements)
			{
                // The index is incremented before use, so the first element asks for data column
                // 1. Client-side formula items do not advance it.
                i++;
                DataColumn datacolumn = element.GetDataColumn(i);
				WriteElementInXML(ref writer, element, datacolumn);
				// Each formula item gets its own Field right after its element, named after that
				// element's data column.
				if (element.IsClientSideFormula)
				{
					foreach (Jalnora.GXplorer.Common.Parts.ClientSideFormulaItem item in element.ClientSideFormulaItems)
					{
						WriteClientSideFormulaItemInXML(ref writer, element, datacolumn, item);
					}
				}
			}
			writer.WriteEndElement();
			writer.WriteStartElement("Parameters");
			foreach (Jalnora.GXplorer.Common.Parts.QueryParameter qp in query.QueryStructurePart.Parameters)
			{
				// Parameters are written from their runtime form. Type, IsCollection and Value are
				// converted to text by string concatenation.
				Runtime.QueryParameterRuntime qpr = qp.ToQueryParameterRuntime();
				writer.WriteStartElement("Parameter");
				writer.WriteElementString("Name", qpr.Name);
				writer.WriteElementString("Description", qpr.Description);
				writer.WriteElementString("Type", qpr.Type + "");
                writer.WriteElementString("IsCollection", qpr.IsCollection+"");
                writer.WriteElementString("Value", qpr.Value + "");
				writer.WriteEndElement();


			}
			writer.WriteEndElement(); // Parameters
			writer.WriteEndElement();
		}
		/// <summary>
		/// Name, Caption and DataColumn text are encrypted, and the Format attributes are written
		/// as plain text. The Caption falls back to DefaultDescription when Description is empty.
		/// </summary>
		private void WriteElementInXML(ref XmlTextWriter writer, Jalnora.GXplorer.Common.Parts.QueryElement element, DataColumn datacolumn)
		{
			writer.WriteStartElement("Field");
			writer.WriteAttributeString("ispercentage", element.Percentage.ToString().ToLower());
			if (element.IsClientSideFormula)
			{
				writer.WriteAttributeString("IsClientSideFormula", "true");
				writer.WriteAttributeString("ClientSideFormula",  EncryptQueryInfo(element.GetClientSideFormulaString(datacolumn.ColumnName) , EncryptQueryKey));
			}
			writer.WriteElementString("Name", EncryptQueryInfo(element.Name, EncryptQueryKey));
			writer.WriteElementString("Caption", EncryptQueryInfo(((element.Description == "") ? element.DefaultDescription : element.Description), EncryptQueryKey));
		    writer.WriteElementString("GXType",  element.DataType()+""  );
            // Only Date and DateTime fields get a Grouping block. Each GroupBy flag is always
            // written, and its title is written only when the flag is true.
            if (element.DataType() == Common.Objects.GeneXusType.Date || element.DataType() == Common.Objects.GeneXusType.DateTime)
			{
				writer.WriteStartElement("Grouping");
				writer.WriteElementString("GroupByYear", element.Grouping.GroupByYear.ToString());
				if (element.Grouping.GroupByYear)
					writer.WriteElementString("YearTitle", element.Grouping.GroupByYearTitle);
				writer.WriteElementString("GroupBySemester", element.Grouping.GroupBySemester.ToString());
				if (element.Grouping.GroupBySemester)
					writer.WriteElementString("SemesterTitle", element.Grouping.GroupBySemesterTitle);

				writer.WriteElementString("GroupByQuarter", element.Grouping.GroupByQuarter.ToString());
				if (element.Grouping.GroupByQuarter)
					writer.WriteElementString("QuarterTitle", element.Grouping.GroupByQuarterTitle);

				writer.WriteElementString("GroupByMonth", element.Grouping.GroupByMonth.ToString());
				if (element.Grouping.GroupByMonth)
					writer.WriteElementString("MonthTitle", element.Grouping.GroupByMonthTitle);

				writer.WriteElementString("GroupByDayOfWeek", element.Grouping.GroupByDayOfWeek.ToString());
				if (element.Grouping.GroupByDayOfWeek)
					writer.WriteElementString("DayOfWeekTitle", element.Grouping.GroupByDayOfWeekTitle);

				writer.WriteElementString("HideValue", element.Grouping.HideValue.ToString());

				writer.WriteEndElement();//Grouping
			}
			writer.WriteStartElement("DataColumn");
			{
                writer.WriteElementString("Caption", EncryptQueryInfo(datacolumn.Caption, EncryptQueryKey));
				writer.WriteElementString("ColumnName", EncryptQueryInfo(  datacolumn.ColumnName, EncryptQueryKey));
				
			}
			writer.WriteEndElement();
			writer.WriteStartElement("Format");
			{
				writer.WriteAttributeString("Axis", element.Format.Axis.ToString());
				writer.WriteAttributeString("Picture", element.Format.Picture);
				// Subtotals is written only when the filter type is not None.
				if (element.Format.FilterType != Runtime.QueryElementFilterType.None)
					writer.WriteAttributeString("Subtotals", element.Format.Subtotals.ToString());
				writer.WriteAttributeString("CanDragToPages", element.Format.CanDragToPages.ToString().ToLower());
				// Which attributes appear depends on the axis. Row, Column and Page get OrderType,
				// plus OrderValues when it is Custom. Row and Column also get ExpandCollapse, plus
				// ExpandedValues when it is Custom. Every non-Data axis gets FilterType, plus
				// ShowedValues when it is Show, and ValuesStyles. Data gets ConditionalStyles.
				if (element.Format.Axis == Runtime.QueryElementAxis.Row || element.Format.Axis == Runtime.QueryElementAxis.Column || element.Format.Axis == Runtime.QueryElementAxis.Page)
				{
					writer.WriteAttributeString("OrderType", element.Format.OrderType.ToString());
					if (element.Format.OrderType == Runtime.QueryElementOrderType.Custom)
						writer.WriteAttributeString("OrderValues", element.Format.OrderValues);
				}
				if (element.Format.Axis == Runtime.QueryElementAxis.Row || element.Format.Axis == Runtime.QueryElementAxis.Column)
				{
					writer.WriteAttributeString("ExpandCollapse", element.Format.ExpandCollapse.ToString());
					if (element.Format.ExpandCollapse == Runtime.QueryElementExpandCollapse.Custom)
					{
						writer.WriteAttributeString("ExpandedValues", element.Format.ExpandedValues);
					}

				}
				if (element.Format.Axis != Runtime.QueryElementAxis.Data)
				{
					writer.WriteAttributeString("FilterType", element.Format.FilterType.ToString());
					if (element.Format.FilterType == Runtime.QueryElementFilterType.Show)
						writer.WriteAttributeString("ShowedValues", element.Format.ShowedValues);
				}
				writer.WriteAttributeString("Style", element.Format.Style);
				if (element.Format.Axis != Runtime.QueryElementAxis.Data)
				{
					writer.WriteAttributeString("ValuesStyles", element.Format.ValuesStyles);
				}
				if (element.Format.Axis == Runtime.QueryElementAxis.Data)
				{
					writer.WriteAttributeString("ConditionalStyles", element.Format.ConditionalStyles);
				}

			}
			writer.WriteEndElement();
			writer.WriteEndElement();
		}
		/// <summary>
		/// Emits a minimal Field for one client-side formula result. Its name joins the column name
		/// and the item name, so column Total with item Avg becomes TotalAvg. That one encrypted
		/// value is used as Name, Caption and ColumnName, and the axis is ClientSideFormula.
		/// </summary>
		private void WriteClientSideFormulaItemInXML(ref XmlTextWriter writer, Jalnora.GXplorer.Common.Parts.QueryElement element, DataColumn datacolumn, Jalnora.GXplorer.Common.Parts.ClientSideFormulaItem item)
		{
			string datacolumniName = datacolumn.ColumnName + item.Name;
			writer.WriteStartElement("Field");
			writer.WriteElementString("Name", EncryptQueryInfo(datacolumniName, EncryptQueryKey));
			writer.WriteElementString("Caption", EncryptQueryInfo(datacolumniName, EncryptQueryKey));
            writer.WriteElementString("GXType", element.DataType() + "");
			writer.WriteStartElement("DataColumn");
			{
				writer.WriteElementString("ColumnName", EncryptQueryInfo(datacolumniName, EncryptQueryKey));
			}
			writer.WriteEndElement();
			writer.WriteStartElement("Format");
			{
				writer.WriteAttributeString("Axis", Runtime.QueryElementAxis.ClientSideFormula.ToString());
			}
			writer.WriteEndElement();
			writer.WriteEndElement();
		}

		/// <summary>
		/// Recursively mirrors sourcedir into targetdir, creating subfolders as needed. A file is
		/// copied only when NeedCopyQueryViewerFile says the target is missing or older. A failed
		/// file copy is skipped without stopping the rest.
		/// </summary>
		private void CopyAllFiles(string sourcedir, string targetdir)
		{
			string[] files = Directory.GetFiles(sourcedir);
			string filename;
			foreach (string file in files)
			{
				// Strips the source prefix and any backslashes to get the bare name. For example,
				// C:\a\b with C:\a\b\x.jar gives x.jar.
				filename = file.Substring(sourcedir.Length, file.Length - sourcedir.Length);
				filename = filename.Replace("\\", "");
				if (NeedCopyQueryViewerFile(file, Path.Combine(targetdir, filename)))
				{
					try
					{
						File.Copy(file, Path.Combine(targetdir, filename), true);
					}
					catch { }
				}
			}
			string[] Directories = Directory.GetDirectories(sourcedir);
			string directoryname;
			foreach (string directory in Directories)
			{
				directoryname = directory.Substring(sourcedir.Length, directory.Length - sourcedir.Length);
				directoryname = directoryname.Replace("\\", "");
				if (!Directory.Exists(Path.Combine(targetdir, directoryname)))
				{
					Directory.CreateDirectory(Path.Combine(targetdir, directoryname));
				}
				CopyAllFiles(directory, Path.Combine(targetdir, directoryname));
			}
		}

        /// <summary>
        /// Returns true when the destination is missing or when the source's UTC write time is
        /// later than the destination's. Equal times mean no copy.
        /// </summary>
        private bool NeedCopyQueryViewerFile(string sourcePath, string destinationPath)
        {
            if (!File.Exists(destinationPath)) return true; // no existe el archivo del lado del servidor.
            DateTime serverWriteTime = File.GetLastWriteTimeUtc(destinationPath);
            DateTime clientWriteTime = File.GetLastWriteTimeUtc(sourcePath);

            return clientWriteTime > serverWriteTime;
        }

		/// <summary>
		/// Copies the .NET viewer binaries into the target's web\bin folder.
		/// </summary>
		private void CopyQueryViewerServerFilesDotNet(KBModel model)
		{
			string targetdir = model.KB.Location + "\\" + model.Environment.TargetModel.TargetPath + "\\web\\bin";
            string rootdir = Path.Combine(PathHelper.StartupPath, "gxnet\\QueryViewer\\bin");
			if (Directory.Exists(rootdir))
			{
				if (!Directory.Exists(targetdir))
				{
					Directory.CreateDirectory(targetdir);
				}
				CopyAllFiles(rootdir, targetdir);
			}

		}
		/// <summary>
		/// Copies the whole Ruby viewer tree into the target's web folder.
		/// </summary>
		private void CopyQueryViewerServerFilesRuby(KBModel model)
		{
			string targetdir = model.KB.Location + "\\" + model.Environment.TargetModel.TargetPath + "\\web";
			string rootdir = Path.Combine(PathHelper.StartupPath, "gxruby\\QueryViewer");
			if (Directory.Exists(rootdir))
			{
				if (!Directory.Exists(targetdir))
				{
					Directory.CreateDirectory(targetdir);
				}
				CopyAllFiles(rootdir, targetdir);
			}
		}
        /// <summary>
        /// Copies the chosen servlet classes, the libs and the metadata, and for a non-blank
        /// namespace the conditional classes, all into the same web folder. The servlet version
        /// comes from the web generator's USE_ANNOTATIONS, with the same rule as
        /// DeployApplicationinwWebServer.
        /// </summary>
        private void CopyQueryViewerServerFilesJava(KBModel model, string appNamespace)
        {
            string targetdir = model.KB.Location + "\\" + model.Environment.TargetModel.TargetPath + "\\web\\";
            string rootdir;
            string use_annotations = GetWebGenerator().Properties.GetPropertyValue<string>("USE_ANNOTATIONS");

            rootdir = Path.Combine(PathHelper.StartupPath, Path.Combine("gxjava\\QueryViewer\\classes", string.IsNullOrEmpty(use_annotations) || use_annotations.ToUpper() == "NO" ? SERVLET_25_DIRECTORY : SERVLET_30_DIRECTORY));
            
            if (Directory.Exists(rootdir))
            {
                if (!Directory.Exists(targetdir))
                {
                    Directory.CreateDirectory(targetdir);
                }
                CopyAllFiles(rootdir, targetdir);
            }
            rootdir = Path.Combine(PathHelper.StartupPath, "gxjava\\QueryViewer\\libs");
            if (Directory.Exists(rootdir))
            {
                if (!Directory.Exists(targetdir))
                {
                    Directory.CreateDirectory(targetdir);
                }
                CopyAllFiles(rootdir, targetdir);
            }
            rootdir = Path.Combine(PathHelper.StartupPath, "gxjava\\QueryViewer\\metadata");
            if (Directory.Exists(rootdir))
            {
                if (!Directory.Exists(targetdir))
                {
                    Directory.CreateDirectory(targetdir);
                }
                CopyAllFiles(rootdir, targetdir);
            }
            if (appNamespace.Trim() != "")
            {
                rootdir = Path.Combine(PathHelper.StartupPath, "gxjava\\QueryViewer\\conditionalclasses");
                if (Directory.Exists(rootdir))
                {
                    if (!Directory.Exists(targetdir))
                    {
                        Directory.CreateDirectory(targetdir);
                    }
                    CopyAllFiles(rootdir, targetdir);
                }
            }
        }
		/// <summary>
		/// Dispatches on the target model's generator. Any generator other than C#, Java or Ruby
		/// copies nothing.
		/// </summary>
		private void CopyQueryiewerServerFiles(KBModel model, string appNamespace)
		{
			int wgen = GetWorkingGeneratorType();
			switch (wgen)
			{

				case (int)GeneratorType.CSharp:
					CopyQueryViewerServerFilesDotNet(model);
					break;
				case (int)GeneratorType.Java:
					CopyQueryViewerServerFilesJava(model, appNamespace);
					break;
				case (int)GeneratorType.Ruby:
					CopyQueryViewerServerFilesRuby(model);
					break;

			}


		}
	}
}
