/*
 * Represents an external event as an external method definition that differs only in the PEM type
 * it reports.
 */
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Common.Language.Datatypes.Serialization;
using Jalnora.Udm.Framework;
using Jalnora.Common.Language.Properties;
using Jalnora.Architecture.Datatypes;


namespace Jalnora.Common.Language.Datatypes
{
    internal class ExternalEventDefinition : ExternalMethodDefinition
    {
        /// <summary>
        /// Passes everything to the base constructor and adds no state of its own.
        /// </summary>
        public ExternalEventDefinition(KBModel model, IClassDefinition parent, ExternalMethodData data) : base(model, parent, data) { }
        /// <summary>
        /// Reports EventDef in place of the base class's PEM type.
        /// </summary>
        public override PEMType PEMType { get { return PEMType.EventDef; } }
    }
}
