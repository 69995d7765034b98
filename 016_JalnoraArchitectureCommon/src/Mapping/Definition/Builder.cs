using System;
using System.Xml.Serialization;
using Jalnora.Common.Exceptions;

namespace Jalnora.Architecture.Common.Mapping.Definition
{
	public abstract class Builder
	{
		/// <summary>
		/// The reader is disposed here, so the file handle is released once the mapping has been
		/// read.
		/// </summary>
		public static bool CreateFrom(string fileDefinition, out Mapping mapping)
		{
			using (System.Xml.XmlTextReader textReader = new System.Xml.XmlTextReader(fileDefinition))
			{
				textReader.XmlResolver = null;
				return  CreateFrom(textReader,out mapping);
			}
		}

		public static bool CreateFrom(System.Xml.XmlReader reader, out Mapping mapping)
		{
			// Any deserialization error is logged and returns false with mapping null. A root that
			// is not a Mapping yields true with a null mapping.
			mapping = null;
			try
			{			
				XmlSerializer serializer = new XmlSerializer(typeof(Mapping));
				mapping = serializer.Deserialize(reader) as Mapping;
				return true;
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				return false;
			}
		}
	}
}
