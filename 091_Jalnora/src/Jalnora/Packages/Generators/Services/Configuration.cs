/*
 * Works out, from the generator type of every environment in the work model, which image, style
 * and message outputs are needed and whether Windows or web targets are involved. It then supplies
 * the target, resource, language and theme paths those outputs are written to. Flags are only ever
 * set to true, so they accumulate across environments. Several path getters create missing
 * directories as a side effect. SDPath and the message language paths are computed once per
 * instance and cached.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using System.IO;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.IO;

namespace Jalnora.Packages.Generators.Services
{
	class Configuration
	{
		public bool ImagesYamel = false;
		public bool ImagesJson = false;
		public bool ImagesTxt = false;
		public bool CssStyles = false;
		public bool MessagesYaml = false;
		public bool MessagesJs = false;
		public bool MessagesTxt = false;
		public bool ReplaceQuotedParms = false;
		public bool EscapeSpecialChars = false;
		public bool Win = false;
		public bool Web = false;
		KBModel m_FromModel;
		GxModel m_GxWorkModel;
		string m_SDPath = null;

		string m_WinMsgLangPath = null;
		string m_WebMsgLangPath = null;

		public Configuration(KBModel fromModel, GxModel gxWorkModel)
		{
			m_FromModel = fromModel;
			m_GxWorkModel = gxWorkModel;
			// Generator values outside the listed cases change no flag. A Yamel environment also
			// writes ruby.bat into the web target directory during construction.
			foreach (GxEnvironment env in gxWorkModel.Environments)
			{
				GeneratorType genType = (GeneratorType)env.Generator;
				switch (genType)
				{
					case GeneratorType.Yamel:
						{
							MessagesYaml = true;
							CssStyles = true;
							ImagesYamel = true;
							ImagesTxt = true;
							MessagesJs = true;
							GenerateMRIBat(gxWorkModel.WebTargetFullPath);
							Web = true;
						}
						break;
					case GeneratorType.DotNet:
					case GeneratorType.Java:
						{
							CssStyles = true;
							ImagesTxt = true;
							MessagesTxt = true;
							MessagesJs = true;
							if (genType == GeneratorType.DotNet)
							{
								ReplaceQuotedParms = true;
							}
							EscapeSpecialChars = true;
							Web = true;
						}
						break;
					case GeneratorType.NetCF:
					case GeneratorType.VO:
					case GeneratorType.VCSharp:
					case GeneratorType.VbNetWin:
					case GeneratorType.VCsharpWin:
						{
							ImagesTxt = true;
							MessagesTxt = true;
							if (genType == GeneratorType.VbNetWin)
							{
								ReplaceQuotedParms = true;
							}
							// Within this group, only the two Windows .NET generators escape
							// special characters, and only VbNetWin also replaces quoted
							// parameters.
							if (genType == GeneratorType.VCsharpWin || genType == GeneratorType.VbNetWin)
							{
								EscapeSpecialChars = true;
							}
							Win = true;
						}	
						break;
					case GeneratorType.JavaScriptServer:
						{
							ImagesJson = true;
						}
						break;
					case GeneratorType.pNex:
						{
							MessagesTxt = true;
							ReplaceQuotedParms = true;
							EscapeSpecialChars = true;
						}
						break;			
						}
					}
				}

		/// <summary>
		/// Creates the directory if it is missing, then overwrites ruby.bat with a single line.
		/// That line runs the executable at PathHelper.MRIPath() with the -I. option and forwards
		/// up to nine batch arguments, %1 to %9.
		/// </summary>
		private static void GenerateMRIBat(string path)
		{
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}			
			using (StreamWriter sw = new StreamWriter(path + @"\ruby.bat"))
			{         
	            sw.Write(PathHelper.MRIPath() + @" -I. %1 %2 %3 %4 %5 %6 %7 %8 %9");      
        	}
		}

		public bool AnyImages
		{
			get
			{
				return ImagesYamel || ImagesJson || ImagesTxt;
			}
		}
		public bool AnyMessages
		{
			get
			{
				return MessagesYaml || MessagesJs || MessagesTxt;
			}
		}
		public GxModel GxModel
		{
			get
			{
				return m_GxWorkModel;
			}
		}
		public KBModel Model
		{
			get
			{
				return m_FromModel;
			}
		}
		/// <summary>
		/// Each read checks for the target directory and creates it if missing, so even a path
		/// query touches the file system.
		/// </summary>
		public string WinPath
		{
			get
			{
				if (!Directory.Exists(m_GxWorkModel.TargetFullPath))
				{
					Directory.CreateDirectory(m_GxWorkModel.TargetFullPath);
				}
				return m_GxWorkModel.TargetFullPath;
			}
		}
		public string WebPath
		{
			get
			{
				if (!Directory.Exists(m_GxWorkModel.WebTargetFullPath))
				{
					Directory.CreateDirectory(m_GxWorkModel.WebTargetFullPath);
				}
				return m_GxWorkModel.WebTargetFullPath;
			}
		}
		public string ImagePrefix
		{
			get
			{
				return CaldaTro.Common.ConfigGx.ConfigGx.GetValue(m_FromModel.KB, "ImagesPrefix");
			}
		}
		/// <summary>
		/// ImagePrefix is prepended without a separator. A prefix "img" gives "imgResources", and
		/// an empty or null prefix gives "Resources".
		/// </summary>
		string RelativeResourceDir
		{
			get
			{
				return ImagePrefix + "Resources";
			}
		}
		public string WinResPath
		{
			get
			{
				return Path.Combine(WinPath, RelativeResourceDir);
			}
		}
		public string WebResPath
		{
			get
			{
				return Path.Combine(WebPath, RelativeResourceDir);
			}
		}

		/// <summary>
		/// Only JavaScriptServer output (ImagesJson) adds WEB_IMAGE_DIR, joined with a forward
		/// slash rather than Path.Combine. For example, "/static/" with prefix "img" is trimmed of
		/// slashes and yields "static/imgResources". An empty setting leaves the plain resource
		/// dir.
		/// </summary>
		public string BaseUrlRelativeResourceDir
		{
			get
			{
				string string_prefix = RelativeResourceDir;
				if (ImagesJson)
				{
					string WEB_IMAGE_DIR = m_GxWorkModel.Environment.Properties.GetPropertyValue<string>("WEB_IMAGE_DIR");
					if (!String.IsNullOrEmpty(WEB_IMAGE_DIR))
					{
						WEB_IMAGE_DIR = WEB_IMAGE_DIR.Trim(new char[] { '/' });
						string_prefix = WEB_IMAGE_DIR + @"/" + string_prefix;
					}
				}
				return string_prefix;
			}
		}

		/// <summary>
		/// Computed on first access as gxmetadata under WebPath, and the directory is created then.
		/// Later reads return the cached string without checking the directory again.
		/// </summary>
		public string SDPath
		{
			get
			{
				if (m_SDPath == null)
				{
					m_SDPath = Path.Combine(WebPath, "gxmetadata");
					if (!Directory.Exists(m_SDPath))
					{
						Directory.CreateDirectory(m_SDPath);
					}
				}
				return m_SDPath;
			}
		}
		/// <summary>
		/// Language and theme paths nest as resource dir, then language, then theme. They are only
		/// combined here, never created.
		/// </summary>
		public string WinLangPath(string langName)
		{
			return Path.Combine(WinResPath, langName);
		}
		public string WebLangPath(string langName)
		{
			return Path.Combine(WebResPath, langName);
		}
		public string WinThemePath(string langName, string themeName)
		{
			return Path.Combine(WinLangPath(langName), themeName);
		}
		public string WebThemePath(string langName, string themeName)
		{
			return Path.Combine(WebLangPath(langName), themeName);
		}
		public string WinMsgLangPath
		{
			get
			{
				if (m_WinMsgLangPath == null)
				{
					m_WinMsgLangPath = GetMsgLangPath(WinPath, false);
				}
				return m_WinMsgLangPath;
			}
		}
		public string WebMsgLangPath
		{
			get
			{
				if (m_WebMsgLangPath == null)
					m_WebMsgLangPath = GetMsgLangPath(WebPath, true);
				return m_WebMsgLangPath;
			}
		}

		/// <summary>
		/// Uses the first environment that matches the target kind (DotNet for web, VbNetWin for
		/// Windows) and has a non-empty PACKAGE. Its dots become directory separators, so PACKAGE
		/// "a.b.c" under basePath gives basePath\a\b\c on Windows, created if missing. If no
		/// environment qualifies, basePath itself is returned.
		/// </summary>
		private string GetMsgLangPath(string basePath, bool isWeb)
		{
			foreach (GxEnvironment env in m_GxWorkModel.Environments)
			{
				if ((env.Generator == (int)GeneratorType.DotNet && isWeb) ||
					(env.Generator == (int)GeneratorType.VbNetWin && !isWeb))
				{
					string package = env.Properties.GetPropertyValue<string>("PACKAGE"); 					
					if (!String.IsNullOrEmpty(package))
					{
						package = package.Replace('.', Path.DirectorySeparatorChar);
						string path = Path.Combine(basePath, package);
						if (!Directory.Exists(path))
						{
							Directory.CreateDirectory(path);
						}
						return path;
					}
				}
			}
			return basePath;
		}
	}
}
