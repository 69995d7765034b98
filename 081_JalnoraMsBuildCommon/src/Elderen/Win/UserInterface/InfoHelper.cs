/*
 * Builds the product's identity strings and registers them, once per process, with the path helper
 * and the product-version helper. SetAssemblyInfo makes a version id from the assembly's major
 * version and the evolution number, and passes it with the company and product names to
 * PathHelper. It then gets a display name and a display version from GetVersionName and
 * GetVersion. GetVersion rebuilds the assembly's informational version string. A static flag makes
 * repeat calls return at once.
 */
using System;
using System.Reflection;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Assemblies;
using Jalnora.Common.Helpers.Generics;

namespace Elderen.Win.UserInterface
{
	internal static class InfoHelper
	{
		private const string PRODUCT_NAME = "EldeRen";
		private const string VERSION_ID = "10";
		private const string VERSION_NAME = "X";
		private const int EVOLUTION_NUMBER = 3;
		private const string CTP_LABEL = "";
		private const int CTP_NUMBER = 0;
		private const string VERSION_CODENAME = "";
		private const string APP_DATA_VERSION = "";

		internal const string BUILD_YEAR = "2017";
		/// <summary>
		/// Set only at the end of SetAssemblyInfo, so a call that throws partway leaves it false
		/// and the next call repeats the whole registration.
		/// </summary>
		private static bool InfoLoaded
		{
			get;
			set;
		}


		public static void SetAssemblyInfo()
		{
			if (InfoLoaded)
				return;
			string companyName = AssemblyHelper.GetCompanyName(Assembly.GetExecutingAssembly());
			string productVersionId = "";
			if (string.IsNullOrEmpty(productVersionId))
			{
				productVersionId = AssemblyHelper.GetMajorVersion(Assembly.GetExecutingAssembly());
				// For a major version of "10" this gives "10Ev3".
				productVersionId = string.Format("{0}Ev{1}", productVersionId, EVOLUTION_NUMBER);
			}
			PathHelper.SetAssemblyInfo(companyName, PRODUCT_NAME, productVersionId);

			string productVersionName = null;
			string productVersion = null;
			GetProductDetails(ref productVersionName, ref productVersion);
			Jalnora.Common.ProductVersionHelper.SetProductInfo(
				GetProductName(PRODUCT_NAME),
				productVersionName,
				productVersion,
				productVersionId,
				"FULL");

			InfoLoaded = true;
		}

		/// <summary>
		/// Returns the given name unless it is null or empty, then falls back to the executing
		/// assembly's AssemblyProductAttribute.
		/// </summary>
		private static string GetProductName(string defaultValue)
		{
			string value = defaultValue;
			if (string.IsNullOrEmpty(value))
			{
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				value = TypeInformation.GetAttribute<AssemblyProductAttribute>(executingAssembly).Product;
			}
			return value;
		}

		private static void GetProductDetails(ref string productVersionName, ref string productVersion)
		{
			productVersionName = GetVersionName();
			productVersion = GetVersion();
		}

		/// <summary>
		/// With the current constants (no code name, VERSION_NAME "X", evolution 3) the result is
		/// "X Evolution 3".
		/// </summary>
		public static string GetVersionName()
		{
			string value = null;
			if (string.IsNullOrEmpty(VERSION_CODENAME))
			{
				// No code name
				value = VERSION_NAME;
				if (!string.IsNullOrEmpty(value))
				{
					value += " ";
				}
				value += string.Format("Evolution {0}", EVOLUTION_NUMBER);
			}
			else
			{
				if (!string.IsNullOrEmpty(value))
				{
					value += " ";
				}
				value = (value ?? string.Empty);
			}
			return value;
		}

		/// <summary>
		/// Expects four dot-separated parts and moves the third to a " U" suffix when it parses as
		/// a positive number: "10.4.2.1234" becomes "10.4.1234 U2", while "10.4.0.1234" becomes
		/// "10.4.1234". Any other part count keeps the raw informational string. APP_DATA_VERSION
		/// is appended after a space when it is non-empty.
		/// </summary>
		public static string GetVersion()
		{
			string fullVersion;
			string[] assemblyVersionInfo = GetAssemblyVersionInfo(out fullVersion);
			int ctpNumber;
			if ((assemblyVersionInfo != null) && (assemblyVersionInfo.Length == 4))
			{
				fullVersion = string.Format("{0}.{1}.{2}",
					assemblyVersionInfo[0], assemblyVersionInfo[1], assemblyVersionInfo[3]);
				if (int.TryParse(assemblyVersionInfo[2], out ctpNumber) && (ctpNumber > 0))
				{
					fullVersion += string.Format(" U{0}", ctpNumber);
				}
			}
			if (!string.IsNullOrEmpty(APP_DATA_VERSION)) // include appdata version
			{
				fullVersion = string.Concat(fullVersion, " ", APP_DATA_VERSION);
			}
			return fullVersion;
		}

		/// <summary>
		/// Returns the split parts and also hands back the unsplit informational version through
		/// the out parameter, which GetVersion uses as its fallback.
		/// </summary>
		private static string[] GetAssemblyVersionInfo(out string fullVersion)
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			fullVersion = TypeInformation.GetAttribute<AssemblyInformationalVersionAttribute>(executingAssembly).InformationalVersion;
			return fullVersion.Split('.');
		}
	}
}
