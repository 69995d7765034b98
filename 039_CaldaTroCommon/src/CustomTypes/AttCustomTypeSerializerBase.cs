/*
 * Serializers derived from this abstract class read and write through AttCustomTypeSerializer's
 * BaseReader and BaseWriter, and a new instance is created on each CreateReader or CreateWriter
 * call.
 */
using System.Xml.Serialization;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.CustomTypes
{
	abstract class AttCustomTypeSerializerBase : XmlSerializer
	{
		protected override XmlSerializationReader CreateReader()
		{
			return new AttCustomTypeSerializer.BaseReader();
		}

		protected override XmlSerializationWriter CreateWriter()
		{
			return new AttCustomTypeSerializer.BaseWriter();
		}
	}
}
