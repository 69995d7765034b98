/*
 * A placeholder type named "None" that has no members, so the member lookup is always empty and
 * HasInfo is always false. Its typed-object getters return 0, false or eDBType.NONE. Every setter,
 * and the Model getter, throws GxException. TypedObject returns the instance itself, so code that
 * reads typed-object values through it gets these defaults.
 */
using System.Collections;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using System;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Types;

namespace CaldaTro.Common.Types
{
    internal class NoneDataTypeInfo : ITypedObjectInfo, IBaseInfo, ITypedObject, INamedObject, IModelable
    {
        /// <summary>
        /// The field is public, static and not readonly; Name and Description read it on each call,
        /// so assigning it changes the name every instance reports.
        /// </summary>
        public static string NAME = "None";

        public NoneDataTypeInfo()
        {
        }

        /// <summary>
        /// Short description of the object.
        /// </summary>
        public string Description
        {
            get
            {
                return NAME;
            }
        }

        #region IBaseInfo

        public string Name
        {
            get { return NAME; }
            set { throw new GxException(); }
        }

        public string Namespace
        {
            get { return null; }
        }

        public string FullName
        {
            get { return BaseInfo.FullName(this); }
        }

        #endregion

        #region ITypedObjectInfo

        public bool IsBasicType
        {
            get { return false; }
        }

        public bool HasInfo(PEMType type, PEMModifier modifier)
        {
            foreach (IMemberInfo member in GetPEMsByType(type, modifier))
            {
                return true;
            }
            return false;
        }

        public bool IsPublic
        {
            get { return false; }
        }

        public string TypeId
        {
            // The text of eDBType.NONE, which is the enum member's name, since Type always returns
            // NONE.
            get { return Type.ToString(); }
        }

        public IEnumerable<IMemberInfo> GetPEMs()
        {
            foreach (IMemberInfo member in GetPEMsByType(PEMType.NONE, PEMModifier.NONE))
            {
                yield return member;
            }
        }

        public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
        {
            return GetPEMsByType(type, modifier, PEMFlags.Public);
        }

        /// <summary>
        /// Yields nothing for any type, modifier or flags.
        /// </summary>
        public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
        {
            yield break;
        }

        /// <summary>
        /// Returns itself, which works because this class implements ITypedObject.
        /// </summary>
        public object TypedObject
        {
            get { return this; }
        }

        public KBModel Model
        {
            // This type has no model, so callers must not ask for one.
            get { throw new GxException(); }
        }

        /// <summary>
        /// Explicit, so Id can be reached only through ITypedObject; it is always 0.
        /// </summary>
        int ITypedObject.Id
        {
            get
            {
                return 0;
            }
        }

        public eDBType Type
        {
            get
            {
                return eDBType.NONE;
            }
            set { throw new GxException(); }
        }

        public int Length
        {
            get
            {
                return 0;
            }
            set { throw new GxException(); }
        }

        public int Decimals
        {
            get
            {
                return 0;
            }
            set { throw new GxException(); }
        }

        public bool Signed
        {
            get
            {
                return false;
            }
            set { throw new GxException(); }
        }

        public bool IsCollection
        {
            get { return false; }
            set { throw new GxException(); }
        }

        #endregion
    }
}
