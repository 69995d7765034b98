/*
 * Abstract diagram shape that adds no state of its own: each constructor passes its arguments
 * unchanged to KBObjectShape, and every concrete subclass must report its related data shapes in
 * two directions.
 */
using System.Collections.Generic;
using Nevron.Diagram;
using Nevron.Diagram.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Nevron.Dom;
using CaldaTro.Common.Parts.Diagram;
using Jalnora.Common.Diagnostics;
using Jalnora.Common;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Common.Definitions;
using CaldaTro.Common.UI;
using Nevron.Diagram.Bundles;
using CaldaTro.Common;
using CaldaTro.Common.Objects;

namespace Jalnora.Packages.Diagram.Shapes
{
    public abstract class KBObjectDataShape : KBObjectShape
    {
        public KBObjectDataShape() : base()
        {
        }

        public KBObjectDataShape(KBObjectNode objNode, KBModel model)
            : base(objNode, model)
        {

        }

        public KBObjectDataShape(KBObject obj)
            : base(obj)
        {

        }

        public KBObjectDataShape(KBModel model, Udm.Framework.EntityKey entity)
            : base(model, entity)
        {

        }


        /// <summary>
        /// Returns the subordinated shapes; this class sets no rule for onlyNew, so each subclass
        /// decides how it filters them.
        /// </summary>
        public abstract IEnumerable<KBObjectDataShape> GetSubordinatedShapes(bool onlyNew);

        /// <summary>
        /// Returns the superordinated shapes, with onlyNew treated the same way as above.
        /// </summary>
        public abstract IEnumerable<KBObjectDataShape> GetSuperordinatedShapes(bool onlyNew);
    }
}
