/*
 * Builds the absolute Catalog folder path from the web startup location, and a display version
 * string from the executing assembly's informational version attribute.
 */
using System;
using System.IO;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Generics;
using System.Reflection;

namespace NormeTra.Common
{
	public static class ServerConfig
	{
		public static string KnowledgeBaseRootFolder
		{
			get
			{
				// DirectoryInfo.FullName resolves the ".." step, so callers get an absolute path
				// to the Catalog folder one level above the web startup path.
				string PathServer = System.IO.Path.Combine(PathHelper.WebStartupPath, "..\\Catalog\\");
				DirectoryInfo dir = new DirectoryInfo(PathServer);
				return dir.FullName;
			}
		}

		public static string FullVersion
		{
			get
			{
				string fullVersion = TypeInformation.GetAttribute<AssemblyInformationalVersionAttribute>(Assembly.GetExecutingAssembly()).InformationalVersion;
				string[] values = fullVersion.Split('.');
				if (values != null && values.Length == 4)
				{
					fullVersion = string.Format("{0}.{1}.{2}", values[0], values[1], values[3]);

					int udPart;
					if (Int32.TryParse(values[2], out udPart))
					{
						if (udPart > 0)
						{
							fullVersion = fullVersion + string.Format(" U{0}", udPart);
						}
					}
				}
				return fullVersion;
			}
		}
	}


}
