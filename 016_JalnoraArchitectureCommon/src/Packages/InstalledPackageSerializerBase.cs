/*
 * Makes the XML serializer create InstalledPackageSerializer's BaseReader and BaseWriter, so
 * subclasses read and write through them.
 */
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Helpers;

namespace Jalnora.Architecture.Common.Packages
{
	abstract class InstalledPackageSerializerBase : XmlSerializer
	{
		protected override XmlSerializationReader CreateReader()
		{
			return new InstalledPackageSerializer.BaseReader();
		}

		protected override XmlSerializationWriter CreateWriter()
		{
			return new InstalledPackageSerializer.BaseWriter();
		}
	}
}
