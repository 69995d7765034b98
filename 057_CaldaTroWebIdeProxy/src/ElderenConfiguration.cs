/*
 * Static settings for the proxy. Setting DEFINE_IDEWEB to a new value swaps KBManager's loader:
 * true installs IdeWebKBLoader and subscribes an assembly resolver, while false installs
 * GxServerKBLoader. PropDefinition.IgnoreStoreValueByUserFlag follows every assignment, even one
 * that leaves the value unchanged. The resolver answers for a single assembly, loading it from a
 * package folder under the web startup path.
 */
using Jalnora.Common.Helpers.IO;
using CaldaTro.WebIdeProxy.Architecture;
using NormeTra.Common;
using System;
using System.IO;
using System.Reflection;
using Jalnora.Common.Properties;
using Jalnora.Architecture.BL.Framework;

namespace CaldaTro.WebIdeProxy
{
	public class ElderenConfiguration
	{
		public static string GetImageHandler = "agetimageservice.aspx";
        public static string OpenDocumentHandler = "javascript:OpenDocument";
        public static string OpenDocumentCommandID = "6743BB0E-2C35-4669-8FFA-3B362A5DF00B";
		public static bool Debug = false;
		public static bool CreateRevisionOnSave = true;
		public static string RevisionComment = "Saved by Web";
		public static string KBCatalog;
		public static string ServerFullVersion { get { return ServerConfig.FullVersion; } }
		public static bool ShowLicenseTab { get { return GXServicesHelper.ShowLicenseTab; } }
		public static string EmailReceiver { get { return GXServicesHelper.EmailReceiver;} }
        private static bool m_defineIdeWeb;
		public static bool DEFINE_IDEWEB
		{
			get { return m_defineIdeWeb; }
			set
			{
				// The loader is swapped only on a real change, so setting true twice subscribes
				// the resolver once; a true, false, true sequence subscribes it again.
				if (value != m_defineIdeWeb)
				{
					m_defineIdeWeb = value;
					OnBLModeChanged();
				}
				PropDefinition.IgnoreStoreValueByUserFlag = value;
            }
		}

        private static void OnBLModeChanged()
        {
            if (DEFINE_IDEWEB)
            {
				KBManager.Instance.KBLoader = new IdeWebKBLoader();
				AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
			}
            else
            {
				KBManager.Instance.KBLoader = new GxServerKBLoader(); 
			}
        }

		private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			string assemblyName = args.Name;
			// Drops the version and culture after the first comma; for example,
			// "Jalnora.Patterns.WorkWithDevices, Version=..." becomes
			// "Jalnora.Patterns.WorkWithDevices.dll".
			if (assemblyName.IndexOf(',') != -1)
				assemblyName = assemblyName.Substring(0, assemblyName.IndexOf(','));
			assemblyName += ".dll";
			if (assemblyName == "Jalnora.Patterns.WorkWithDevices.dll")
			{
				string path = Path.Combine(Path.Combine(PathHelper.WebStartupPath, "BinElderen\\Packages\\Patterns\\WorkWithDevices"), assemblyName);
				if (File.Exists(path))
					return Assembly.LoadFrom(path);
			}
			// Returning null lets the runtime carry on with its normal failure to resolve.
			return null;
		}
    }
}
