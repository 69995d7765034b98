/*
 * Serializes a ModelDefinitions object by handing it to the base writer's Write8_ModelDefinitions.
 */
using System.Xml.Serialization;
#pragma warning disable 612, 618

namespace CaldaTro.Common.ModelParts
{
	internal class ModelDefinitionsWriter : ModelDefinitionsSerializer.BaseWriter
	{
		internal void Write(ModelDefinitions value)
		{
			Write8_ModelDefinitions(value);
		}
	}
}
