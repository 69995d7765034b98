/*
 * Copies the workflow environment's data store and schema settings into the generated Java or .NET
 * deployment files. InternalDo reads the environment's generator and picks a path. The Java path
 * merges servlets into web.xml, then rewrites client.cfg and copies it to several folders. The
 * .NET path adds handler and appSettings entries to web.config and client.exe.config. Both paths
 * call UpdateGXQueryMetadata, which re-extracts the query metadata file only when the data store
 * or schema differs from the last recorded build. GetDataStoreUsedByWorkflowEngine decides for
 * every path whether the workflow store or the default store is reported.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using Jalnora.Aldanix.Utils;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Entities;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Services;
using KBModelHelper = Jalnora.Aldanix.Common.Helpers.KBModelHelper;

namespace Jalnora.Aldanix.BL.Build
{
	/// <summary>
	/// Built for one target model; every step reads its paths and properties from that model's
	/// workflow environment held in m_WFEnv.
	/// </summary>
	internal class UpdateVelriTixCommand : BaseBuildCommand
	{
		const string GAM_CONNECTION_FILE_NAME = "connection.gam";

		const string GXQUERY_DB_SCHEMA_LITERAL = "DB_SCHEMA";

		const string NET_GXQUERY_METADATA_FILE_NAME = "PelnoDor.Programs.GXplorerQueries.xml";

		const string NET_WF_HANDLER_FACTORY_NAME = "PelnoDor.Programs.WFHttpHandlerFactory";

		const string JAVA_CFG_FILE_NAME = "client.cfg";

		const string JAVA_GXQUERY_METADATA_FILE_NAME = "com.pelnodor.GXplorerQueries.xml";

		private static readonly Guid s_QueryGuid = new Guid("{926A06B9-3417-4ab4-9F8C-09C2F626BB1C}");

		/// <summary>
		/// Each pattern gets its own handler entry in web.config, added only when no entry with
		/// that path exists yet.
		/// </summary>
		private static readonly string[] s_WFUrlPatterns = new[] { "apwf*.aspx", "wf*.aspx", "awf*.aspx" };

		/// <summary>
		/// Property names ignored when deciding whether a workflow data store differs from its
		/// defaults; a store whose only non-default properties are listed here is treated as the
		/// default store.
		/// </summary>
		private static string[] s_DSIgnoredProperties = new[] 
		{
			"CS_SCHEMA"
		};

		private readonly GxEnvironment m_WFEnv;

		private readonly PlatformDescriptor m_Descriptor;

		/// <summary>
		/// Throws ArgumentException when the model has no workflow environment, so m_WFEnv is never
		/// null after construction.
		/// </summary>
		public UpdateVelriTixCommand(KBModel targetModel, PlatformDescriptor descriptor)
		{
			m_WFEnv = KBModelHelper.GetWorkflowEnvironment(targetModel);

			if (m_WFEnv == null)
			{
				throw new ArgumentException("Environment without workflow generator");
			}

			m_Descriptor = descriptor;
		}

		public override CommandKey Key
		{
			get
			{
				return default(CommandKey);
			}
		}

		/// <summary>
		/// Any exception becomes a false result, logged only when LogExceptions is set; a generator
		/// other than Java or DotNet does nothing and returns true.
		/// </summary>
		protected override bool InternalDo()
		{
			try
			{
				switch ((GeneratorType)m_WFEnv.Generator)
				{
					case GeneratorType.Java:
						DoJava();
						break;
					case GeneratorType.DotNet:
						DoNet();
						break;
				}
			}
			catch (Exception ex)
			{
				if (LogExceptions)
				{
					ExceptionManager.LogException(ex);
				}
				return false;
			}

			return true;
		}

		void DoJava()
		{
			UpdateJavaWebXml();
			UpdateJavaCfgs();
		}

		/// <summary>
		/// Adds a servlet and a servlet-mapping for each servlet listed in the deployment file,
		/// skipping ones already present, so repeated runs add no duplicates. Example: an entry
		/// a/b/Foo becomes name and class a.b.Foo, mapped to /servlet/a.b.Foo.
		/// </summary>
		private void UpdateJavaWebXml()
		{
			XmlDocument webXmlDoc = new XmlDocument();
			webXmlDoc.XmlResolver = null;
			string webXmlPath = Path.Combine(KBModelHelper.GetFullPath(m_WFEnv), "web.xml");
			webXmlDoc.Load(webXmlPath);

			XmlDocument wfDeploymentDoc = new XmlDocument();
			wfDeploymentDoc.XmlResolver = null;
			string deploymentPath = Path.Combine(KBModelHelper.GetFullPath(m_WFEnv), "PelnoDorWARDeployment.xml");
			wfDeploymentDoc.Load(deploymentPath);

			XmlNode root = webXmlDoc.DocumentElement;
			string nsUri = root.NamespaceURI;
			XmlNamespaceManager nsMgr = new XmlNamespaceManager(webXmlDoc.NameTable);
			// Binds the ns prefix to the root's namespace so the XPath queries below match
			// elements that sit in that namespace.
			nsMgr.AddNamespace("ns", nsUri ?? string.Empty);

			foreach (XmlElement servletNameNode in wfDeploymentDoc.SelectNodes("/xml/Servlets/Servlet"))
			{
				string servletName = servletNameNode.InnerText.Replace('/', '.');
				if (root.SelectSingleNode(string.Format("ns:servlet[ns:servlet-class='{0}']", servletName), nsMgr) == null)
				{
					// New elements take the root's namespace so that the ns: queries match them on
					// later runs.
					XmlElement servletNode = webXmlDoc.CreateElement("servlet", root.NamespaceURI);
					XmlElement servletNameElem = webXmlDoc.CreateElement("servlet-name", root.NamespaceURI);
					servletNameElem.InnerText = servletName;

					servletNode.AppendChild(servletNameElem);
					XmlElement servletClassNameElem = webXmlDoc.CreateElement("servlet-class", root.NamespaceURI);
					servletClassNameElem.InnerText = servletName;
					servletNode.AppendChild(servletClassNameElem);

					root.AppendChild(servletNode);
				}
			}

			// A second pass over the same list checks mappings separately, so a servlet already
			// present without its mapping still gets one.
			foreach (XmlElement servletNameNode in wfDeploymentDoc.SelectNodes("/xml/Servlets/Servlet"))
			{
				string servletName = servletNameNode.InnerText.Replace('/', '.');
				if (root.SelectSingleNode(string.Format("ns:servlet-mapping[ns:servlet-name='{0}']", servletName), nsMgr) == null)
				{
					XmlElement servletNode = webXmlDoc.CreateElement("servlet-mapping", root.NamespaceURI);
					XmlElement servletNameElem = webXmlDoc.CreateElement("servlet-name", root.NamespaceURI);
					servletNameElem.InnerText = servletName;

					servletNode.AppendChild(servletNameElem);

					XmlElement urlPatternElem = webXmlDoc.CreateElement("url-pattern", root.NamespaceURI);
					urlPatternElem.InnerText = "/servlet/" + servletName;
					servletNode.AppendChild(urlPatternElem);

					root.AppendChild(servletNode);
				}
			}

			// The existing file is removed and recreated at the same path, UTF-8 with one tab per
			// indentation level.
			File.Delete(webXmlPath);
			using (XmlTextWriter xmlDocWriter = new XmlTextWriter(webXmlPath, Encoding.UTF8))
			{
				xmlDocWriter.Formatting = System.Xml.Formatting.Indented;
				xmlDocWriter.Indentation = 1;
				xmlDocWriter.IndentChar = '\t';
				webXmlDoc.Save(xmlDocWriter);
			}

			// When SERVLET_DIR is set and its parent folder exists, the updated web.xml is also
			// copied there, overwriting any copy.
			DirectoryType servletDir = m_WFEnv.Properties.GetPropertyValue<DirectoryType>("SERVLET_DIR");
			if ((servletDir != null) && (servletDir.Location != null))
			{
				string servletParentPath = Path.Combine(servletDir.Location, "..");
				if (Directory.Exists(servletParentPath))
				{
					File.Copy(webXmlPath, Path.Combine(servletParentPath, "web.xml"), true);
				}
			}
		}

		/// <summary>
		/// Does nothing when client.cfg is missing from the Java classes folder; otherwise it
		/// rewrites the file, copies it and the connection file out, and refreshes query metadata.
		/// </summary>
		private void UpdateJavaCfgs()
		{
			string cfgSourceFilePath = Path.Combine(KBModelHelper.GetJavaClassesFullPath(m_WFEnv), JAVA_CFG_FILE_NAME);
			if (File.Exists(cfgSourceFilePath))
			{
				string[] lines = File.ReadAllLines(cfgSourceFilePath);
				StringBuilder newContent = new StringBuilder();
				foreach (string line in lines)
				{
					// Existing PELNODOR_DATASTORE and PELNODOR_DB_SCHEMA lines are dropped everywhere
					// and written again right after [Client], so repeated builds keep a single
					// copy of each; the schema line is written only when a schema is set.
					if (line.Equals("[Client]", StringComparison.InvariantCultureIgnoreCase))
					{
						newContent.AppendLine("[Client]");

						// Upper-cased category name of the store chosen by
						// GetDataStoreUsedByWorkflowEngine, which may be the default store rather
						// than the workflow store.
						newContent.AppendLine("PELNODOR_DATASTORE=" + GetDataStoreUsedByWorkflowEngine(m_WFEnv.Model).DataStoreCategory.Name.ToUpper());

						GxDataStore schemaSource = KBModelHelper.GetWorkflowDataStore(m_WFEnv.Model);
						string dbSchema = KBModelHelper.GetWorkflowDBSchema(schemaSource);
						if (!string.IsNullOrEmpty(dbSchema))
						{
							newContent.AppendLine("PELNODOR_DB_SCHEMA=" + dbSchema);
						}
					}
					else if (!line.StartsWith("PELNODOR_DATASTORE") && !line.StartsWith("PELNODOR_DB_SCHEMA"))
					{
						newContent.AppendLine(line);
					}
				}

				File.WriteAllText(cfgSourceFilePath, newContent.ToString());

				// The connection file comes from the bin folder and is copied only to the two
				// workflow class folders.
				string couchGAMConnectionFilePath = Path.Combine(KBModelHelper.GetFullBinPath(m_WFEnv), GAM_CONNECTION_FILE_NAME);

				string workflowStaticFullPath = KBModelHelper.GetJavaWorkflowClassesFullPath(m_WFEnv);
				string servletRuntimeStaticFullPath = KBModelHelper.GetJavaServletClassesFullPath(m_WFEnv);
				string workflowServletRuntimeStaticFullPath = KBModelHelper.GetJavaWorkflowServletClassesFullPath(m_WFEnv);

				// The rewritten cfg goes to four places, overwriting each: SERVLET_DIR and the
				// servlet, workflow and workflow-servlet class folders.
				IOHelper.CopyFileTo(cfgSourceFilePath, m_WFEnv.Properties.GetPropertyValue<DirectoryType>("SERVLET_DIR").Location, true);
				IOHelper.CopyFileTo(cfgSourceFilePath, servletRuntimeStaticFullPath, true);
				IOHelper.CopyFileTo(cfgSourceFilePath, workflowStaticFullPath, true);
				IOHelper.CopyFileTo(cfgSourceFilePath, workflowServletRuntimeStaticFullPath, true);

				IOHelper.CopyFileTo(couchGAMConnectionFilePath, workflowStaticFullPath, true);
				IOHelper.CopyFileTo(couchGAMConnectionFilePath, workflowServletRuntimeStaticFullPath, true);

				// The metadata is rewritten in the environment folder only when needed, but it is
				// copied to CLIENT_STATIC_DIR afterwards in either case.
				UpdateGXQueryMetadata(JAVA_GXQUERY_METADATA_FILE_NAME);

				string clientStaticPath = m_WFEnv.Properties.GetPropertyValue<DirectoryType>("CLIENT_STATIC_DIR").Location;
				IOHelper.CopyFileTo(Path.Combine(KBModelHelper.GetFullPath(m_WFEnv), JAVA_GXQUERY_METADATA_FILE_NAME), clientStaticPath, true);
			}
		}

		/// <summary>
		/// Handles web.config and client.exe.config under the environment folder, each only when it
		/// exists and saved only when changed; query metadata is refreshed even when neither file
		/// exists.
		/// </summary>
		void DoNet()
		{
			string fullPath = KBModelHelper.GetFullPath(m_WFEnv);

			// Web
			string webConfigPath = Path.Combine(fullPath, "web.config");
			if (File.Exists(webConfigPath))
			{
				XmlDocument webConfigDoc = new XmlDocument();
				webConfigDoc.XmlResolver = null;
				webConfigDoc.Load(webConfigPath);

				XmlElement configNode;
				bool changed = false;

				// appSettings
				configNode = webConfigDoc.SelectSingleNode("/configuration/appSettings") as XmlElement;
				if (configNode != null)
				{
					// True whenever appSettings exists, since AddNetWorkflowConfigEntries always
					// reports a change.
					changed = AddNetWorkflowConfigEntries(configNode);
				}

				// With IIS6, handlers go under system.web/httpHandlers and get no name attribute;
				// otherwise they go under system.webServer/handlers with one.
				bool isIIS6Application = m_WFEnv.Properties.GetPropertyValue<string>("IIS_VERSION") == "idIIS_VERSION_IIS6";

				if (isIIS6Application)
				{
					configNode = webConfigDoc.SelectSingleNode("/configuration/system.web/httpHandlers") as XmlElement;
				}
				else
				{
					configNode = webConfigDoc.SelectSingleNode("/configuration/system.webServer/handlers") as XmlElement;
				}

				if (configNode != null)
				{
					foreach (string wfUrlPattern in s_WFUrlPatterns)
					{
						// The call stands on its own line, so it runs for every pattern whatever
						// changed already holds.
						var something = AddNetHandlerFactory(configNode, isIIS6Application, "PelnoDor Handler for " + wfUrlPattern, wfUrlPattern, NET_WF_HANDLER_FACTORY_NAME);
						changed = something || changed;
					}

					// The query handler is registered only when the design model has no entities
					// of the s_QueryGuid type and no DataProvider entities.
					KBModel targetDesignModel = m_WFEnv.Model.GetDesignModel();
					if (!targetDesignModel.HasEntities(s_QueryGuid) &&
					    !targetDesignModel.HasEntities(typeof(CaldaTro.Common.Objects.DataProvider).GUID))
					{
						// Copy query handlerfactory assembly
						FileInfo queryHandlerFact = new FileInfo(Path.Combine(PathHelper.StartupPath, @"Packages\GXplorer\Preview\bin\GXplorer.Services.HttpHandlerFactory.dll"));
						// The handler entry below is added even when this assembly is absent.
						if (queryHandlerFact.Exists)
						{
							queryHandlerFact.CopyTo(Path.Combine(KBModelHelper.GetFullBinPath(m_WFEnv), queryHandlerFact.Name), true);
						}

						var something = AddNetHandlerFactory(configNode, isIIS6Application, "QueryViewer handler", "agxpl_*.aspx", "GXplorer.Services.HttpHandlerFactory");
						changed = something || changed;
					}
				}

				if (changed)
				{
					webConfigDoc.Save(webConfigPath);
				}
			}

			// WinForms
			webConfigPath = Path.Combine(fullPath, "client.exe.config");
			{
				bool changed;

				if (File.Exists(webConfigPath))
				{
					XmlDocument webConfigDoc = new XmlDocument();
					webConfigDoc.XmlResolver = null;
					webConfigDoc.Load(webConfigPath);

					changed = false;

					XmlElement configNode = webConfigDoc.SelectSingleNode("/configuration/appSettings") as XmlElement;

					// appSettings
					if (configNode != null)
					{
						changed = AddNetWorkflowConfigEntries(configNode);
					}

					// After saving, the config also replaces the copy in the bin folder.
					if (changed)
					{
						// Save GXF client config
						webConfigDoc.Save(webConfigPath);

						// Overwrite Generated client config
						string destPath = Path.Combine(KBModelHelper.GetFullBinPath(m_WFEnv), "client.exe.config");
						File.Copy(webConfigPath, destPath, true);
					}
				}

				UpdateGXQueryMetadata(NET_GXQUERY_METADATA_FILE_NAME);
			}
		}

		/// <summary>
		/// Compares the store category and schema in use now with those of the model as of the last
		/// recorded build timestamp. If either differs, the metadata file is extracted afresh and
		/// its queries are rewritten, then a new timestamp is saved. Example: last build on schema
		/// S1, now S2, causes a rewrite; the same store and schema cause nothing.
		/// </summary>
		private void UpdateGXQueryMetadata(string metadataFileName)
		{
			//Discover last build from GXplorer db connection
			GxDataStore defaultDataStore = KBModelHelper.GetDefaultDataStore(m_WFEnv.Model);
			GxDataStore wfDataStore = GetDataStoreUsedByWorkflowEngine(m_WFEnv.Model);

			// Read from the workflow data store itself, not from the store chosen by
			// GetDataStoreUsedByWorkflowEngine.
			string defaultSchemaName = KBModelHelper.GetWorkflowDBSchema(KBModelHelper.GetWorkflowDataStore(m_WFEnv.Model));

			// Both stay null when no last-build model or store is found; string.Equals treats null
			// as equal only to null, so a non-null current value then forces a rewrite.
			string lastBuildDBManagerName = null;
			string lastBuildGXplorerSchema = null;

			DateTime? lastBuildTimeStamp = AldanixInfoHelper.LoadLastBuildTimestamp(m_WFEnv.Model);
			if (lastBuildTimeStamp != null)
			{
				KBModel lastBuildModel = m_WFEnv.Model.KB.GetModel(m_WFEnv.Model.GetDesignModel(), ((Entity)m_WFEnv.Model).Key, lastBuildTimeStamp.Value);
				if (lastBuildModel != null)
				{
					GxDataStore gxplorerDataStore = GetDataStoreUsedByWorkflowEngine(lastBuildModel);
					if (gxplorerDataStore != null)
					{
						lastBuildDBManagerName = gxplorerDataStore.DataStoreCategory.Name;
						lastBuildGXplorerSchema = KBModelHelper.GetWorkflowDBSchema(KBModelHelper.GetWorkflowDataStore(lastBuildModel));
					}
				}
			}

			if (!string.Equals(lastBuildDBManagerName, wfDataStore.DataStoreCategory.Name) || !string.Equals(lastBuildGXplorerSchema, defaultSchemaName))
			{
				string fullPath = KBModelHelper.GetFullPath(m_WFEnv);
				string fileName = Path.Combine(fullPath, metadataFileName);

				// Only entries matching the file name are extracted, with dots escaped so they
				// match literally. The lambda keeps the text after the last slash, so a/b/x.xml
				// lands as x.xml in fullPath; a name without a slash gives -1 + 1 = 0 and stays
				// whole.
				IOHelper.ExtractZipFiles(
					Path.Combine(m_Descriptor.PlatformDirectory, "WFRuntime.zip"),
					fullPath,
					metadataFileName.Replace(".", "\\."),
					(e) => e.Substring(e.LastIndexOf("/") + 1));

				XmlDocument xDoc = new XmlDocument();
				xDoc.XmlResolver = null;
				xDoc.Load(fileName);

				foreach (XmlElement queryElement in xDoc.SelectNodes("//Query"))
				{
					XmlElement connInfoElement = queryElement.SelectSingleNode("./ConnectionInfo") as XmlElement;
					if (connInfoElement != null)
					{
						// When the workflow store is the default store, the query uses the default
						// connection; otherwise it names wfDataStore's category.
						if (wfDataStore == defaultDataStore)
						{
							connInfoElement.InnerXml = "<IsDefault>true</IsDefault>";
						}
						else
						{
							connInfoElement.InnerXml = string.Format("<DataStore>{0}</DataStore>", wfDataStore.DataStoreCategory.Name);
						}
					}

					// Example: schema SALES gives prefix SALES., turning DB_SCHEMA.ORDERS into
					// SALES.ORDERS; with no schema the prefix is dropped, leaving ORDERS.
					string currentSchemaPrefix = string.IsNullOrEmpty(defaultSchemaName) ? string.Empty : defaultSchemaName + ".";

					foreach (XmlNode child in queryElement.ChildNodes)
					{
						// Only the first CDATA child is treated as the SQL: it is decrypted, its
						// placeholder replaced, and it is encrypted again with the same key.
						if (child is XmlCDataSection)
						{
							string sql = TwoFishHelper.Decrypt64(child.InnerText, TwoFishHelper.GetGXQueryKey());
							child.InnerText = TwoFishHelper.Encrypt64(sql.Replace("DB_SCHEMA.", currentSchemaPrefix), TwoFishHelper.GetGXQueryKey());
							break;
						}
					}
				}

				xDoc.Save(fileName);
				// Saved only after a rewrite, so the next build compares against the model at this
				// moment, in UTC.
				AldanixInfoHelper.SaveLastBuildTimestamp(m_WFEnv.Model, DateTime.UtcNow);
			}
		}

		/// <summary>
		/// Prepends an add element for urlPattern unless one with that path exists, and returns
		/// whether it added one. The type attribute repeats handlerName as class and assembly, so
		/// A.B becomes "A.B, A.B".
		/// </summary>
		private bool AddNetHandlerFactory(XmlElement root, bool iis6, string name, string urlPattern, string handlerName)
		{
			XmlDocument doc = root.OwnerDocument;

			XmlElement handlerNode = root.SelectSingleNode(string.Format("add[@path = '{0}']", urlPattern)) as XmlElement;

			if (handlerNode == null)
			{
				XmlElement newHandler = doc.CreateElement("add");

				if (!iis6)
				{
					XmlAttribute nameAttribute = doc.CreateAttribute("name");
					nameAttribute.Value = name;
					newHandler.Attributes.Append(nameAttribute);
				}

				XmlAttribute verbAttribute = doc.CreateAttribute("verb");
				verbAttribute.Value = "*";
				newHandler.Attributes.Append(verbAttribute);

				XmlAttribute pathAttribute = doc.CreateAttribute("path");
				pathAttribute.Value = urlPattern;
				newHandler.Attributes.Append(pathAttribute);

				XmlAttribute typeAttribute = doc.CreateAttribute("type");
				typeAttribute.Value = handlerName + ", " + handlerName;
				newHandler.Attributes.Append(typeAttribute);

				root.PrependChild(newHandler);
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Existing entries are always removed and written again, so this always reports a change;
		/// PelnoDorDBSchema is removed and not re-added when no schema is set.
		/// </summary>
		private bool AddNetWorkflowConfigEntries(XmlElement root)
		{
			// PelnoDorDataStore
			XmlElement dataStoreNode = root.SelectSingleNode(string.Format("add[@key='{0}']", "PelnoDorDataStore")) as XmlElement;
			if (dataStoreNode != null)
			{
				root.RemoveChild(dataStoreNode);
			}

			// Prepended to the section; the schema entry prepended later lands ahead of it.
			dataStoreNode = root.OwnerDocument.CreateElement("add");
			XmlAttribute dataStoreKeyAttribute = root.OwnerDocument.CreateAttribute("key");
			dataStoreKeyAttribute.Value = "PelnoDorDataStore";
			dataStoreNode.Attributes.Append(dataStoreKeyAttribute);
			XmlAttribute dataStoreValueAttribute = root.OwnerDocument.CreateAttribute("value");
			// Uses the store chosen by GetDataStoreUsedByWorkflowEngine, while the schema below is
			// read from the workflow store directly.
			dataStoreValueAttribute.Value = GetDataStoreUsedByWorkflowEngine(m_WFEnv.Model).DataStoreCategory.Name;
			dataStoreNode.Attributes.Append(dataStoreValueAttribute);
			root.PrependChild(dataStoreNode);

			// PelnoDorDBSchema
			XmlElement dbSchemaNode = root.SelectSingleNode(string.Format("add[@key='{0}']", "PelnoDorDBSchema")) as XmlElement;
			if (dbSchemaNode != null)
			{
				root.RemoveChild(dbSchemaNode);
			}

			GxDataStore schemaSource = KBModelHelper.GetWorkflowDataStore(m_WFEnv.Model);
			string dbSchema = KBModelHelper.GetWorkflowDBSchema(schemaSource);
			if (!string.IsNullOrEmpty(dbSchema))
			{
				dbSchemaNode = root.OwnerDocument.CreateElement("add");
				XmlAttribute dbSchemaKeyAttribute = root.OwnerDocument.CreateAttribute("key");
				dbSchemaKeyAttribute.Value = "PelnoDorDBSchema";
				dbSchemaNode.Attributes.Append(dbSchemaKeyAttribute);
				XmlAttribute dbSchemaValueAttribute = root.OwnerDocument.CreateAttribute("value");
				dbSchemaValueAttribute.Value = dbSchema;
				dbSchemaNode.Attributes.Append(dbSchemaValueAttribute);
				root.PrependChild(dbSchemaNode);
			}

			return true;
		}

		/// <summary>
		/// Returns the default store when it is the workflow store, or when every workflow-store
		/// property outside s_DSIgnoredProperties still has its default value. Example: a workflow
		/// store that differs only in CS_SCHEMA resolves to the default store.
		/// </summary>
		private GxDataStore GetDataStoreUsedByWorkflowEngine(KBModel model)
		{
			GxDataStore wfDataStore = KBModelHelper.GetWorkflowDataStore(model);
			GxDataStore defaultDataStore = KBModelHelper.GetDefaultDataStore(model);

			if (wfDataStore == defaultDataStore)
			{
				return defaultDataStore;
			}

			bool useDefaultInstead = true;
			foreach (PropDefinition propDef in wfDataStore.Properties.GetPropertiesDefinition())
			{
				if (!s_DSIgnoredProperties.Contains(propDef.Name) && !propDef.IsDefaultValue(wfDataStore.Properties))
				{
					useDefaultInstead = false;
					break;
				}
			}

			if (useDefaultInstead)
			{
				return defaultDataStore;
			}
			else
			{
				return wfDataStore;
			}
		}
	}
}
