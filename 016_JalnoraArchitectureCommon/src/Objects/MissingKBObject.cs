/*
 * Stands in for an object that is referenced but not present in a model, and records the expected
 * namespace, type and name as properties. Its Name joins the namespace and name with an
 * underscore; GetFor and CreateFrom build it that way, and ReferencedName splits it again. Static
 * helpers look these objects up in a model or create them for it. The descriptor flags mark the
 * type as not creatable, openable or shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Animations;
using Jalnora.Architecture.Common.Packages;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.EventsArguments;
using Jalnora.Common.Framework;
using System.Drawing;
using Jalnora.Architecture.Common.Resolvers;

namespace Jalnora.Architecture.Common.Objects
{
    [KBObjectDescriptor("00000000-0000-0000-0000-000000000000" //Type
        , "MissingKBObject"	//Type Description
        , "MissingKBObject" //Helper Text
        , "Jalnora.Architecture.Common.Resources.Icons, ToBeDefined" //Small Image
        , Namespace = "MissingObjects"
        , Description = "ToBeDefined"
        , ModuleAssociation = ModuleAssociation.NoModule
        , Flags = ObjectTypeFlags.NoCreatable | ObjectTypeFlags.NoOpenable | ObjectTypeFlags.NoShow)]

    [ObjectPropertyDefinition("TBD", DefinitionLoader = "CaldaTro.Resolvers.TBDDefinitionLoader, CaldaTro.Resolvers")]
    [Guid("497C0353-2904-4b7e-8711-D0CA41AC4460")]//the value that is used as class type for KBObject objects.
    [KBObjectComposition(true)]
    public class MissingKBObject : KBObject
    {
        private const string PROP_IsExternalProgram = "TBDIsExternalProgram";
        
        public MissingKBObject(Jalnora.Architecture.Common.Objects.KBModel model)
            : base(model, typeof(MissingKBObject).GUID)
        {
        }

        #region static methods

        public static MissingKBObject Create(KBModel model)
        {
            return KBObject.Create<MissingKBObject>(model);
        }

        /// <summary>
        /// Resolves the type to its descriptor's namespace, then searches for the combined name
        /// namespace_name.
        /// </summary>
        public static MissingKBObject GetFor(KBModel model, Guid type, string name)
        {
            return GetFor(model, PackageManager.Manager.GetKBObjectDescriptor(type).Namespace, name);
        }
        public static MissingKBObject GetFor(KBModel model, string @namespace, string name)
        {
            return Get(model, string.Format("{0}_{1}", @namespace, name));
        }

        /// <summary>
        /// Also stores the expected type as a Guid string, which ReferencedType parses back.
        /// </summary>
        public static MissingKBObject CreateFrom(KBModel model, Guid type, string name)
        {
            MissingKBObject obj = CreateFrom(model, PackageManager.Manager.GetKBObjectDescriptor(type).Namespace, name);
            obj.ReferencedType = type;
            return obj;
        }
        public static MissingKBObject CreateFrom(KBModel model, string @namespace, string name)
        {
            return CreateFrom(model, @namespace, name, false);
        }
        /// <summary>
        /// Namespace "Procs" and name "Calc" give the name "Procs_Calc"; the external-program flag
        /// is stored as a property.
        /// </summary>
        public static MissingKBObject CreateFrom(KBModel model, string @namespace, string name, bool isExternal)
        {
            MissingKBObject mop = Create(model);
            mop.Name = string.Format("{0}_{1}", @namespace, name);
            mop.ReferencedNamespace = @namespace;
            mop.SetPropertyValue(PROP_IsExternalProgram, isExternal);
            return mop;
        }

        /// <summary>
        /// Splits at the first underscore, so "Procs_Calc_V2" gives namespace "Procs" while the
        /// full string stays the name. A name without an underscore returns null, and the
        /// referenced type is left unset.
        /// </summary>
        public static MissingKBObject CreateFrom(KBModel model, string fullname)
        {
            int p = fullname.IndexOf('_');
            if (p < 0)
                return null;
            MissingKBObject mop = Create(model);
            mop.Name = fullname;
            mop.ReferencedNamespace = fullname.Substring(0, p);
            return mop;
        }
        public static MissingKBObject Get(KBModel model, int id)
        {
            return model.GetObjects<MissingKBObject>().Get(id);
        }
        public static MissingKBObject Get(KBModel model, string name)
        {
            // The name is qualified with the missing-object class before the lookup.
            QualifiedName qname = new QualifiedName(KBObjectClasses.MissingKBObject, name);
            return model.GetObjects<MissingKBObject>().Get(qname);
        }
        public static IEnumerable<MissingKBObject> GetAll(KBModel model)
        {
            return model.GetObjects<MissingKBObject>();
        }
        #endregion

        #region Override methods
        private static object m_ReadOnlyResolverLock = new object();
        private static ReadOnlyResolver m_ReadOnlyResolver = new ReadOnlyResolver(true);

        /// <summary>
        /// Under the lock, the first call attaches the read-only resolver to the Name and
        /// Description definitions and then clears the static field. Later calls skip that block,
        /// so the resolver is attached at most once per process, however many instances extend
        /// their definitions.
        /// </summary>
        protected override void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
        {
            base.ExtendObjectPropertyDefinition(propDefinition);
            lock (m_ReadOnlyResolverLock)
            {
                if (m_ReadOnlyResolver != null)
                {
                    SetReadOnly(propDefinition, "Name");
                    SetReadOnly(propDefinition, "Description");
                    
                    m_ReadOnlyResolver = null;
                }
            }
        }
        private void SetReadOnly(PropertiesDefinition propDefinition, string propName)
        {
            PropDefinition pd = propDefinition.GetPropDefinition(propName);
            // Properties missing from the definition are skipped.
            if (pd != null)
                pd.Resolvers.Add(m_ReadOnlyResolver);
        }

        /// <summary>
        /// Supplies no regular expression for validating names.
        /// </summary>
        protected override Regex RegexValidateName { get { return null; } }
        #endregion
        #region public methods
        public KBObjectReference InnerReference
        {
            get { return GetPropertyValue<KBObjectReference>("TBDExistingObject"); }
            set { SetPropertyValue("TBDExistingObject", value); }
        }
        public string ReferencedNamespace
        {
            get { return GetPropertyValue<string>("TBDObjNamespace"); }
            set { SetPropertyValue("TBDObjNamespace", value); }
        }
        /// <summary>
        /// Yields null when the stored string is absent or does not parse as a Guid.
        /// </summary>
        public Guid? ReferencedType
        {
            get
            {
                Guid referencedType;
                string str = GetPropertyValue<string>("TBDObjType");
                if (GuidString.TryParseGuid(str, out referencedType))
                    return referencedType;
                return null;
            }
            // A null value stores an empty string, because a Nullable with no value returns ""
            // from ToString.
            set { SetPropertyValue("TBDObjType", value.ToString()); }
        }
        [System.ComponentModel.DisplayName("Expected Type")]
        public KBObjectDescriptor ReferencedTypeDescriptor
        {
            get
            {
                if (ReferencedType != null)
                    return KBObjectDescriptor.Get(ReferencedType.Value);
                return null;
            }
        }
        [System.ComponentModel.DisplayName("Expected Name")]
        public string ReferencedName
        {
            get
            {
                // Takes everything after the first underscore, so "Procs_Calc" gives "Calc". With
                // no underscore, IndexOf returns -1 and the whole name is returned.
                return Name.Substring(Name.IndexOf("_") + 1);
            }
        }
        /// <summary>
        /// Uses the expected type's description when a type is recorded and its descriptor is
        /// found, and the generic object label otherwise.
        /// </summary>
        public string GetReferencedFullName()
        {
            if (ReferencedType != null)
            {
                KBObjectDescriptor type = KBObjectDescriptor.Get(ReferencedType.Value);
                if (type != null)
                    return Messages.FormatObjectFullName(type.Description, ReferencedName);
            }

            return Messages.FormatObjectFullName(Messages.Object, ReferencedName);
        }
        public bool IsExternalProgram
        {
            get
            {
                // True only while no existing object is referenced and the stored flag is set.
                return InnerReference == null && GetPropertyValue<bool>(PROP_IsExternalProgram);
            }
        }
        #endregion
    }
}
