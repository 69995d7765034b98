/*
 * Derives a product version and revision from the executing assembly's informational version once,
 * and caches both in static fields.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Jalnora.Common.Helpers.Generics;

namespace Jalnora.Specifier.Helper.Requests
{
	public class ProductVersionInfo
	{
		private static readonly string EMPTY_VERSION = "0_0_0-0";
		private static readonly string EMPTY_REVISION = "0";

		private static string s_ProductVersion;
		private static string s_ProductRevision;

		public static string i_product_version()
		{
			try
			{
				if (string.IsNullOrEmpty(s_ProductVersion))
				{
					Assembly execAssembly = Assembly.GetExecutingAssembly();
					AssemblyInformationalVersionAttribute attribute = TypeInformation.GetAttribute<AssemblyInformationalVersionAttribute>(execAssembly);

					string fullVersion = attribute.InformationalVersion;
					string[] parts = string.IsNullOrEmpty(fullVersion) ? null : fullVersion.Split('.');
					// Only four dot-separated parts are accepted, so "A.B.C.D" gives version
					// "A_B_C-D" and revision "D"; any other shape caches the zero defaults.
					if (parts != null && parts.Length == 4)
					{
						s_ProductVersion = $"{parts[0]}_{parts[1]}_{parts[2]}-{parts[3]}";
						s_ProductRevision = parts[3];
					}
					else
					{
						s_ProductVersion = EMPTY_VERSION;
						s_ProductRevision = EMPTY_REVISION;
					}
				}
				return s_ProductVersion;
			}
			catch
			{
				// An exception returns the default without caching it, so the lookup is tried
				// again on the next call.
				return EMPTY_VERSION;
			}
		}

		public static string i_product_revision()
		{
			if (string.IsNullOrEmpty(s_ProductRevision))
			{
				i_product_version();
			}
			// If the version lookup threw before caching, the revision stays unset and null is
			// returned.
			return s_ProductRevision;
		}
	}
}
