/*
 * Locks image properties when the image is external or its original file is a nine-patch image.
 * The static checks are public, so other callers can use them too.
 */
using Jalnora.Common.Properties;
using System;
using System.IO;
namespace CaldaTro.Common.Resolvers
{
	public class SingleImageNinePatchReadonlyResolver : IReadOnlyResolver, IResolver
	{
		public static readonly string[] Dependencies = new string[]
		{
			"IsExternalImage",
			"ImageOriginalFullPath"
		};
		public bool IsReadOnly(IPropertyBag properties)
		{
			return SingleImageNinePatchReadonlyResolver.IsNinePatchFile(properties);
		}
		public string[] GetDependencies()
		{
			return SingleImageNinePatchReadonlyResolver.Dependencies;
		}
		public static bool IsNinePatchFile(IPropertyBag properties)
		{
			if (properties.GetPropertyValue<bool>("IsExternalImage"))
			{
				return true;
			}
			string propertyValue = properties.GetPropertyValue<string>("ImageOriginalFullPath");
			return SingleImageNinePatchReadonlyResolver.IsNinePatchFile(propertyValue);
		}
		public static bool IsNinePatchFile(string fileName)
		{
			bool result;
			try
			{
				// GetFileNameWithoutExtension strips only the last extension, so "button.9.png"
				// gives "button.9" and matches, while "button.png" gives "button" and does not.
				result = (fileName != null && Path.GetFileNameWithoutExtension(fileName).EndsWith(".9"));
			}
			catch (ArgumentException)
			{
				// A path that Path rejects with an ArgumentException is treated as not nine-patch
				// instead of failing the check.
				result = false;
			}
			return result;
		}
	}
}
