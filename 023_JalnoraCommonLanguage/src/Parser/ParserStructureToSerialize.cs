/*
 * Holds one ObjectBaseCollection in a class marked [Serializable], so the collection can be
 * serialized as a single object through its m_Data field.
 */
using System;

using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using System.Diagnostics.CodeAnalysis;

namespace Jalnora.Common.Language.Parser
{
    [Serializable]
    public class ParserStructureToSerialize
    {
        private ObjectBaseCollection m_Data;

        public ParserStructureToSerialize()
            : base()
        {
        }

        public ObjectBaseCollection Data
        {
            get { return m_Data; }
            set { m_Data = value; }
        }
    }
}
