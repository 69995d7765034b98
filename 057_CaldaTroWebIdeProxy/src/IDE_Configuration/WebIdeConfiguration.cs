/*
 * Holds the IDE proxy's settings as one process-wide instance. It is loaded from an XML file one
 * folder above the web startup path when the class is first used, and written back whole after
 * each change. GetProperties and GetDefinitions pass the object to GxPropertyAccessor, which reads
 * it generically through its DisplayName, Browsable and Category attributes. SetValue goes through
 * the same accessor and then saves. Loading and saving both use XmlSerializer, which works over
 * the public read/write properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using CaldaTro.WebIdeProxy.GxProperties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.IO;

namespace CaldaTro.WebIdeProxy.IDE_Configuration
{
	public class WebIdeConfiguration
	{
		/// <summary>
		/// Resolves to the parent of PathHelper.WebStartupPath, so the settings file sits one
		/// folder above the web startup path.
		/// </summary>
		private static readonly string CONFIG_DIR = Path.Combine(PathHelper.WebStartupPath, @"..\");
		private static readonly string CONFIG_PATH = Path.Combine(CONFIG_DIR, CONFIG_FILE);
		/// <summary>
		/// Being a const, this can be used by CONFIG_PATH above even though it is declared later; a
		/// static readonly field could not.
		/// </summary>
		private const string CONFIG_FILE = "GxWebConfiguration.xml";
		private const string CAT_GENAPP = "Generated Application";
		private const string CAT_CLIENTKB = "Client Knowledge Bases";
		private const string CAT_LOG = "Loggin";
		private const string CAT_GENAPPMOBILE = "Generated Application\\Mobile Generated Application";
		private const string CAT_ANDROID_SPECIFIC = "Generated Application\\Mobile Generated Application\\Android Specific";


		#region Singleton

		/// <summary>
		/// Static initializers run in textual order, so _root and CONFIG_PATH must stay above
		/// m_instance, because Deserialize may call Save, which locks _root and writes to
		/// CONFIG_PATH.
		/// </summary>
		private static readonly object _root = new object();
		private static readonly WebIdeConfiguration m_instance = Deserialize();

		#endregion

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to build the object. The
		/// fallback in Deserialize uses it too, leaving strings null except AdminUser and
		/// IdePrefixUser, which start empty.
		/// </summary>
		public WebIdeConfiguration()
		{ }

		[Browsable(true)]
		[DisplayName("Samples KB root folder")]
		public string SampleKBRootFolder { get; set; }

		[Browsable(true)]
		[DisplayName("Build Mode")]
		public BuildType BuildMode { get; set; }

		private string m_qserverUri;

		[DisplayName("Queue Server Url")]
		[Browsable(true)]
		public string QServerUrl
		{
			get { return m_qserverUri; }
			// Besides storing the URL, pushes it into QClient.ClientConfiguration and saves that
			// configuration. XmlSerializer calls this setter when loading too, so loading a stored
			// URL also rewrites the queue client's configuration.
			set
			{
				QClient.ClientConfiguration.Instance.Uri = value;
				QClient.ClientConfiguration.Instance.SaveConfig();
				m_qserverUri = value;
			}
		}

		string m_adminUser = String.Empty;

		[DisplayName("Admin User Name")]
		[Browsable(true)]
		public string AdminUser
		{
			get { return m_adminUser; }
			set { m_adminUser = value; }
		}

		string m_ideUserPrefix = String.Empty;

		[DisplayName("IDE prefix Usr")]
		[Browsable(true)]
		public string IdePrefixUser
		{
			get { return m_ideUserPrefix; }
			set { m_ideUserPrefix = value; }
		}

		[Browsable(true)]
		[DisplayName("Show Admin Settings")]
		public bool ShowAdminSettings { get; set; }

		[DisplayName("Default IDE Type")]
		[Browsable(true)]
		public IdeType IdeType { get; set; }

		[DisplayName("Default GxServer URL")]
		[Browsable(true)]
		public string DefaultGxServer { get; set; }

		//Database Authentication
		[Category(CAT_GENAPP)]

		[Browsable(true)]
		[DisplayName("Database Server Name")]
		public string DBServerName { get; set; }

		[Category(CAT_GENAPP)]

		[Browsable(true)]
		[DisplayName("Database User Name")]
		public string DBUserName { get; set; }

		[Category(CAT_GENAPP)]

		[DisplayName("Database Password")]
		[Browsable(true)]
		public string DBPassword { get; set; }

		[DisplayName("Database Prefix")]
		[Category(CAT_GENAPP)]

		[Browsable(true)]
		public string DBNamePrefix { get; set; }

		

		//Mobile
		//Deploy Server
		[Category(CAT_GENAPPMOBILE)]

		[Browsable(true)]
		[DisplayName("Deploy Server Name")]
		public string MobileDeployServerName { get; set; }

		[Category(CAT_GENAPPMOBILE)]

		[Browsable(true)]
		[DisplayName("Deploy Location Base")]
		public string MobileDeployLocation { get; set; }

		[Browsable(true)]
		[DisplayName("ssh User Name")]
		[Category(CAT_GENAPPMOBILE)]
		public string MobileSshUser { get; set; }

		[Category(CAT_GENAPPMOBILE)]

		[Browsable(true)]
		[DisplayName("ssh Password")]
		public string MobileSshPassword { get; set; }

		//Android Specific
		[Category(CAT_ANDROID_SPECIFIC)]

		[DisplayName("Android SDK Path")]
		[Browsable(true)]
		public string AndroidSDK { get; set; }

		[DisplayName("JDK Directory")]
		[Category(CAT_ANDROID_SPECIFIC)]

		[Browsable(true)]
		public string JDKDirectory { get; set; }

		[Category(CAT_ANDROID_SPECIFIC)]

		[Browsable(true)]
		[DisplayName("Application Template")]
		public string AndroidAppTemplate { get; set; }

		[Category(CAT_ANDROID_SPECIFIC)]

		[DisplayName("Flexible Client Path")]
		[Browsable(true)]
		public string AndroidFlexClientPath { get; set; }

		[Browsable(true)]
		[DisplayName("Gx BL Folder")]
		public string BLLocation { get; set; }

		

		[Browsable(true)]
		[Category(CAT_CLIENTKB)]

		[DisplayName("Client KBs Folder")]
		public string ClientKBLocation { get; set; }

		[Category(CAT_CLIENTKB)]

		[Browsable(true)]
		[DisplayName("Template")]
		public string KBTemplate { get; set; }

		[DisplayName("MDF Base File")]
		[Browsable(true)]
		[Category(CAT_CLIENTKB)]

		public string MDFBase { get; set; }

		[Category(CAT_CLIENTKB)]
		[DisplayName("Sql Server Instance")]
		[Browsable(true)]
		public string SQLServerInstance { get; set; }

		[DisplayName("Integrated Security")]
		[Category(CAT_CLIENTKB)]
		
		[Browsable(true)]
		public bool IntegratedSecurity { get; set; }

		[Category(CAT_CLIENTKB)]
		[DisplayName("UserName")]
		[Browsable(true)]
		public string SQLUserName { get; set; }


		[Category(CAT_CLIENTKB)]
		[DisplayName("Password")]
		[Browsable(true)]
		public string SQLPassword { get; set; }

		[Category(CAT_CLIENTKB)]
		[DisplayName("Create DB in KB Folder")]
		[Browsable(true)]
		public bool CreateDBinKBFolder { get; set; }

		[Category(CAT_LOG)]

		[DisplayName("Log Users Output")]
		[Browsable(true)]
		public bool LogOutput { get; set; }

		[Browsable(true)]
		[DisplayName("Log Ruby Deploy")]
		[Category(CAT_LOG)]
		public bool LogRubyDeploy { get; set; }

		[DisplayName("Send Log to OutputWindow")]
		[Browsable(true)]
		[Category(CAT_LOG)]

		public bool LogToOutputWindow { get; set; }

		public List<GxPropertyDescriptor> GetProperties()
		{
			return GxPropertyAccessor.GetPropertiesForObject(this);
		}

		public List<GxPropertyDefinition> GetDefinitions()
		{
			return GxPropertyAccessor.GetDefinitionsForObject(this);
		}

		/// <summary>
		/// Hands the name and string value to GxPropertyAccessor, then saves the whole object, so
		/// each change reaches the file at once; a failure inside Save is only logged.
		/// </summary>
		public void SetValue(string propName, string propValue)
		{
			GxPropertyAccessor.SetPropertyValueString(this, propName, propValue);
			Save();
		}

		#region Serialization

		/// <summary>
		/// Serializes under _root so two saves never write the file at the same time.
		/// FileMode.Create replaces any existing file rather than appending. Exceptions go to the
		/// output service and do not reach the caller.
		/// </summary>
		void Save()
		{
			try
			{
				lock (_root)
				{
					var serializer = new System.Xml.Serialization.XmlSerializer(typeof(WebIdeConfiguration));
					using (FileStream file = File.Open(CONFIG_PATH, FileMode.Create, FileAccess.Write))
					{
						serializer.Serialize(file, this);
					}
				}
			}
			catch (Exception e)
			{
				CommonServices.Output.AddErrorLine(e);
			}
		}

		/// <summary>
		/// Returns the stored settings when the file exists and parses. A missing file or any
		/// exception while reading falls through to a default instance that is saved at once, so an
		/// unreadable file is overwritten with defaults when that write succeeds.
		/// </summary>
		static WebIdeConfiguration Deserialize()
		{
			try
			{
				if (File.Exists(CONFIG_PATH))
				{
					var serializer = new System.Xml.Serialization.XmlSerializer(typeof(WebIdeConfiguration));
					using (StreamReader reader = File.OpenText(CONFIG_PATH))
					{
						return serializer.Deserialize(reader) as WebIdeConfiguration;
					}
				}
			}
			catch (Exception e)
			{
				CommonServices.Output.AddErrorLine(e);
			}
			WebIdeConfiguration newFile = new WebIdeConfiguration();
			newFile.Save();
			return newFile;
		}

		#endregion
		/// <summary>
		/// Returns the single instance built by the static initializer; all callers share it, so a
		/// change made by one is seen by all.
		/// </summary>
		public static WebIdeConfiguration Instance
		{
			get { return m_instance; }
		}
	}
}
