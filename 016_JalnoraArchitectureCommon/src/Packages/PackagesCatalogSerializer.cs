using System.Xml.Serialization;

namespace Jalnora.Architecture.Common.Packages
{
	/// <summary>
	/// Reads and writes the packages catalog file.
	/// </summary>
	public sealed class PackagesCatalogSerializer : XmlSerializer
	{
		public PackagesCatalogSerializer()
			: base(typeof(PackagesCatalog))
		{
		}
	}
}
