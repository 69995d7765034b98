/*
 * Supplies type information for Dashboard-class objects. It returns a DashboardTypeObjectInfo over
 * the object, and returns null for a null object or any other class.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;
using Jalnora.Packages.Patterns.Objects;
using System;

namespace Jalnora.Patterns.Dashboard.Helpers
{
	public class DashboardTypedObjectResolver : TypedObjectResolver
    {
        #region Overrides

        public override ITypedObjectInfo Get(ParserInfo info, KBObject obj)
        {
            if (obj != null && obj.Type == ObjClass.Dashboard)
                return new DashboardTypeObjectInfo(obj as PatternBase);
            return null;
        }

        #endregion
    }
}
