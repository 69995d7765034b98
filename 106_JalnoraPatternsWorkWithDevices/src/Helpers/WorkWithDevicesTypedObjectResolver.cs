/*
 * Supplies parser type information for WorkWithDevices objects and returns null for every other
 * object. When the requested object is the one being parsed, the parser's current object is used
 * in its place. Objects with a non-zero Id, and the current object, get one descriptor per parser
 * context, cached in a dictionary keyed by entity key. Any other object gets a fresh, uncached
 * descriptor on every call.
 */
using System;
using System.Collections;
using Jalnora.Common.Helpers.Strings;
using System.Collections.Generic;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.ResourceFile;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Datatypes;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Datatypes;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parser;
using CaldaTro.Common.Variables;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Reflection;
using Jalnora.Common.Language;
using Jalnora.Packages.Patterns;
using Jalnora.Common.Framework;
using Jalnora.Capabilities;
using CaldaTro.Common;
using Jalnora.Udm.Framework;
using Jalnora.Common.Framework.Resources;
namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
    public class WorkWithDevicesTypedObjectResolver : TypedObjectResolver
    {
        #region Overrides

        /// <summary>
        /// Key under which the per-context descriptor dictionary is stored in the ParserInfo.
        /// </summary>
        const string CONTEXT_OBJECTS = "WorkWithDevicesTypedObjectResolver_Objects";

        public override ITypedObjectInfo Get(ParserInfo info, KBObject obj)
        {
            if (obj != null && obj.Type == CaldaTro.Common.ObjClass.WorkWithDevices)
            {
                // if it is the case, we are calling from itself, so we want to bring all the
                // properties of CallOption, not only the method arguments
                if (info.CurrentObject.Type == CaldaTro.Common.ObjClass.WorkWithDevices &&
                    info.CurrentObject.Name == obj.Name)
                    obj = info.CurrentObject;
                // An object with Id 0 that is not the current object skips the cache, so each call
                // for it builds a new descriptor.
                if (obj.Id != 0 || obj == info.CurrentObject)
                {
                    // The dictionary is created on first use and stored back, so later calls with
                    // the same ParserInfo share it.
                    IDictionary<EntityKey, ITypedObjectInfo> objects = info.GetContextInfo<IDictionary<EntityKey, ITypedObjectInfo>>(CONTEXT_OBJECTS);
                    if (objects == null)
                    {
                        objects = new Dictionary<EntityKey, ITypedObjectInfo>();
                        info.SetContextInfo(CONTEXT_OBJECTS, objects);
                    }
                    ITypedObjectInfo typedObject;
                    if (objects.TryGetValue(obj.Key, out typedObject))
                        return typedObject;
                    // The cast requires the WorkWithDevices object to be a PatternInstance; any
                    // other runtime type throws InvalidCastException here.
                    typedObject = new WorkWithDevicesTypedObjectInfo((PatternInstance)obj);
                    objects[obj.Key] = typedObject;
                    return typedObject;
                }
                else
                    return new WorkWithDevicesTypedObjectInfo((PatternInstance)obj);
            }
            return null;
        }

        #endregion
    }
}
