/*
 * Builds an XmlSerializer base that hands reading and writing to reader and writer types nested in
 * ModelDefinitionsSerializer.
 */
namespace CaldaTro.Common.ModelParts
{
    using System.Xml.Serialization;

    internal abstract class ModelDefinitionsSerializerBase : XmlSerializer
    {
        protected ModelDefinitionsSerializerBase()
        {
        }

        /// <summary>
        /// Each call returns a new reader instance, so no reader state is shared between calls.
        /// </summary>
        protected override XmlSerializationReader CreateReader()
        {
            return new ModelDefinitionsSerializer.BaseReader();
        }

        protected override XmlSerializationWriter CreateWriter()
        {
            return new ModelDefinitionsSerializer.BaseWriter();
        }
    }
}
