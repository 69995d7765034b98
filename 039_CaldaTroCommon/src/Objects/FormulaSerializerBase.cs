/*
 * Provides an abstract XmlSerializer base whose reader and writer are FormulaSerializer's nested
 * BaseReader and BaseWriter, so every derived serializer reads and writes formulas in the same
 * way.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CaldaTro.Common.Objects
{
    #region FormulaSerializerBase

    // Serializer implementation 

    internal abstract class FormulaSerializerBase : XmlSerializer
    {
        #region Protected members

        protected FormulaSerializerBase()
        {
        }

        protected override XmlSerializationReader CreateReader()
        {
            return new FormulaSerializer.BaseReader();
        }

        protected override XmlSerializationWriter CreateWriter()
        {
            return new FormulaSerializer.BaseWriter();
        }

        #endregion
    }
    #endregion
}
