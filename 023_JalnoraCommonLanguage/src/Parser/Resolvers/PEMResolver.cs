/*
 * Collects the properties, events and methods a parser word can offer by mapping each
 * ExpressionType flag in a code to a class definition and merging them into one
 * CompositeClassDefinitions. GetDefinition drives the work inside a TypeInfoFactory scope. The
 * object for each kind comes from the word's Tag, or else from a caller-supplied dictionary keyed
 * by kind. Each private helper turns that object, or the word's text, into type information for
 * its kind.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Datatypes;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parser;
using CaldaTro.Common.Parser.PEMDefinitions;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Types;
using Jalnora.Common.Language.Helpers;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Exceptions;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Common.Language.Parser.Resolvers
{
    internal static class PEMResolver
    {
        /// <summary>
        /// Uses the word's own expression code as the set of kinds to resolve.
        /// </summary>
        public static ITypedObjectInfo GetDefinition(KBModel model, IParserWord target, IParserData valdata, Dictionary<ExpressionType, Object> refObjects = null)
        {
            return GetDefinition(model, (target as IParserObjectBase).Code, target, valdata, refObjects);
        }

        /// <summary>
        /// The word's Tag wins over the dictionary, so when a Tag is set every kind receives that
        /// same object and each helper casts it to what it needs. For example, a Tag holding a
        /// variable, resolved for Attribute, casts to null, and GetAttributeClass falls back to a
        /// lookup by name.
        /// </summary>
        private static object GetObject(ExpressionType code, IParserWord target, Dictionary<ExpressionType, Object> refObject)
        {
            if (target != null && ((IParserObjectBase)target).Tag != null)
                return ((IParserObjectBase)target).Tag;
            if (refObject != null && refObject.ContainsKey(code))
                return refObject[code];
            return null;
        }

        public static ITypedObjectInfo GetDefinition(KBModel model, ExpressionType code, IParserWord target, IParserData valdata, Dictionary<ExpressionType, Object> refObject)
        {
            // The TypeInfoFactory instance is disposed when the method ends; GetDomainClass and
            // GetModuleDefinition read the static TypeInfoFactory.Factory while this scope is
            // open.
            using (TypeInfoFactory factory = new TypeInfoFactory())
            {
                CompositeClassDefinitions composite = new CompositeClassDefinitions();

                // Kinds are tried in this fixed order, so several flags add several definitions to
                // one composite. An exception in any helper is logged and skips the remaining
                // kinds, but definitions already added are still returned.
                try
                {
                    if ((code & ExpressionType.Procedure) != 0)
                        composite.Add(GetProgramClass(valdata, GetObject(ExpressionType.Procedure, target, refObject)));

                    if ((code & ExpressionType.Module) != 0)
                        AddModule(composite, valdata, target);

                    if ((code & ExpressionType.Image) != 0)
                        composite.Add(GetImageClass(valdata));

                    if ((code & ExpressionType.Variable) != 0)
                        composite.Add(GetVariableClass(model, valdata, GetObject(ExpressionType.Variable, target, refObject)));

                    if ((code & ExpressionType.Array) != 0)
                        composite.Add(GetArrayClass(model));

                    if ((code & ExpressionType.Attribute) != 0)
                        composite.Add(GetAttributeClass(target, valdata, GetObject(ExpressionType.Attribute, target, refObject)));

                    if ((code & ExpressionType.Control) != 0)
                        composite.Add(GetControlClass(target, valdata, GetObject(ExpressionType.Control, target, refObject)));

                    if ((code & ExpressionType.Domain) != 0)
                        composite.Add(GetDomainClass(target, valdata, GetObject(ExpressionType.Domain, target, refObject)));

                    if ((code & ExpressionType.OutputName) != 0)
                        composite.Add(GetOutputNameClass(target, valdata));

                    if ((code & ExpressionType.Type) != 0)
                        composite.Add(GetDatatypeClass(target, valdata));

                    if ((code & ExpressionType.ExternalObject) != 0)
                        composite.Add(GetEXOClass(model, target, valdata, GetObject(ExpressionType.ExternalObject, target, refObject)));
                }
                catch (Exception ex)
                {
                    ExceptionManager.LogException(ex);
                }

                // Returns null rather than an empty composite when nothing was added.
                if (composite.Count > 0)
                    return composite;

                return null;
            }
        }

        /// <summary>
        /// Opens its own TypeInfoFactory scope, the same pattern GetDefinition uses, and disposes
        /// it after reading the attribute's PEMs from TypeInfoFactory.Factory.
        /// </summary>
        public static ITypedObjectInfo GetAttributePEMs(Attribute att)
        {
            using (new TypeInfoFactory())
                return TypeInfoFactory.Factory.GetAttributePEMs(att);
        }

        private static ITypedObjectInfo GetProgramClass(IParserData valdata, object tag)
        {
            return ProgramResolver.GetProgramDefinition(valdata, tag as KBObject);
        }

        /// <summary>
        /// Falls back to building the module definition directly when TypeInfoFactory.Factory is
        /// null.
        /// </summary>
        private static ModuleClassDefinition GetModuleDefinition(DatatypesManager manager, IParserData valdata, Module module)
        {
            if (TypeInfoFactory.Factory != null)
                return TypeInfoFactory.Factory.GetModuleDefinition(manager, valdata, module);

            return new ModuleClassDefinition(manager, valdata, module);
        }

        /// <summary>
        /// Reads the word's Tag directly and ignores refObject. A single Module adds one
        /// definition, a list of KB objects adds one per Module in it, and any other Tag adds none.
        /// </summary>
        private static void AddModule(CompositeClassDefinitions composite, IParserData valdata, IParserWord target)
        {
            if (target == null || ((IParserObjectBase)target).Tag == null)
                return;

            if (((IParserObjectBase)target).Tag is Module)
                composite.Add(GetModuleDefinition(DatatypesManager.GetManager(valdata.Info.Model), valdata, (Module)((IParserObjectBase)target).Tag));
            else if (((IParserObjectBase)target).Tag is IList<KBObject>)
            {
                foreach (KBObject obj in (IList<KBObject>)((IParserObjectBase)target).Tag)
                    if (obj is Module)
                        composite.Add(GetModuleDefinition(DatatypesManager.GetManager(valdata.Info.Model), valdata, (Module)obj));
            }
        }

        /// <summary>
        /// Every image word gets the same class, fetched by a fixed Guid from the model's language
        /// manager.
        /// </summary>
        private static ITypedObjectInfo GetImageClass(IParserData valdata)
        {
            KBModel model = valdata.Info.Model;
            return DataTypeProvider.GetProvider(model).LanguageManager.GetClass(model, new Guid("{73676603-94E6-48d8-A3BA-6DDC10A4B2E4}"));
        }

        /// <summary>
        /// Only an ExternalObject tag resolves; its type info is wrapped as static in a composite
        /// of its own, and any other tag returns null.
        /// </summary>
        private static ITypedObjectInfo GetEXOClass(KBModel model, IParserWord target, IParserData valdata, object tag)
        {
            ExternalObject eoTarget = tag as ExternalObject;
            if (eoTarget == null)
                return null;

            CompositeClassDefinitions composite = new CompositeClassDefinitions();

            ITypedObjectInfo type = DataTypeProvider.GetProvider(model).GetObjectInfo(model, eoTarget);
            composite.Add(new StaticTypedObjectInfo(type));

            return composite;
        }

        /// <summary>
        /// Returns null unless the tag is a typed object. Otherwise the result holds the object's
        /// property-based class and its type class. Unless the properties mark an attribute
        /// collection, it also gets the class for type id 248, plus one class looked up by Guid
        /// when IsBasedOnEnumerated holds for the properties' model.
        /// </summary>
        private static ITypedObjectInfo GetVariableClass(KBModel model, IParserData valdata, object tag)
        {
            CompositeClassDefinitions composite = null;

            ITypedObject target = tag as ITypedObject;
            if (target != null)
            {
                PropertiesObject propertiesObject = PropertiesObject.GetFrom(target);
                composite = new CompositeClassDefinitions();
                composite.Add(new ObjectClassDefinition(model, propertiesObject));

                composite.Add(TypeInfoFactory.GetTypeClass(model, target, valdata));

                // A missing properties object counts as not an attribute collection, so the extra
                // type-id class is still added.
                if (propertiesObject == null || !propertiesObject.GetPropertyValue<bool>("AttCollection"))
                {
                    DatatypesManager manager = DatatypesManager.GetManager(model);
                    composite.Add(new TypedClassDefinition(manager, target, manager.GetClassByTypeId(248)));

                    if (propertiesObject != null && TypeInfoFactory.IsBasedOnEnumerated(propertiesObject.GetPropertyValue<KBModel>("Model"), propertiesObject))
                        composite.Add(DatatypesManager.GetManager(model).GetClass(new Guid("91546526-A0E4-4d47-A801-3E06473D450A")));
                }
            }

            return composite;
        }

        /// <summary>
        /// Array words get the class for type id 247 with no target object bound.
        /// </summary>
        private static ITypedObjectInfo GetArrayClass(KBModel model)
        {
            DatatypesManager manager = DatatypesManager.GetManager(model);
            return new TypedClassDefinition(manager, null, manager.GetClassByTypeId(247));
        }

        /// <summary>
        /// Looks up the word's text as a datatype name. Failures are logged here and return null,
        /// so they do not stop GetDefinition from resolving its remaining kinds.
        /// </summary>
        private static ITypedObjectInfo GetDatatypeClass(IParserWord target, IParserData valdata)
        {
            if (target == null)
                return null;

            try
            {
                DatatypesManager manager = DatatypesManager.GetManager(valdata.Info.Model);

                ExternalClassDefinition info = manager.GetClass(target.Text);
                if (info != null)
                    return new StaticClassDefinition(manager, info);
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
            }
            return null;
        }

        /// <summary>
        /// A tag that is not an Attribute, including a missing one, falls back to
        /// IParserData.GetAttributeByName on the word's text.
        /// </summary>
        private static ITypedObjectInfo GetAttributeClass(IParserWord target, IParserData valdata, object tag)
        {
            if (target == null)
                return null;

            Attribute att = tag as Attribute;
            if (att == null)
            {
                att = valdata.GetAttributeByName(target.Text) as Attribute;
            }

            return GetAttributePEMs(att);
        }

        /// <summary>
        /// The word, data and tag are passed to TypeInfoFactory.Factory unchanged, with no target
        /// null check.
        /// </summary>
        private static ITypedObjectInfo GetDomainClass(IParserWord target, IParserData valdata, object tag)
        {
            return TypeInfoFactory.Factory.GetDomainClass(target, valdata, tag);
        }

        /// <summary>
        /// Any non-null word maps to one fixed class looked up by Guid, whatever its text.
        /// </summary>
        private static ITypedObjectInfo GetOutputNameClass(IParserWord target, IParserData valdata)
        {
            if (target == null)
                return null;

            return DatatypesManager.GetManager(valdata.Info.Model).GetClass(new Guid("{AB760B74-313C-447a-998B-7679E7FC6E54}"));
        }

        /// <summary>
        /// A tag that is already an IGxControl is returned as is. Otherwise every control whose
        /// name matches the word's text, ignoring case, goes into a new composite, which stays
        /// empty when none match.
        /// </summary>
        private static ITypedObjectInfo GetControlClass(IParserWord target, IParserData valdata, object tag)
        {
            if (target == null)
                return null;

            ITypedObjectInfo info = tag as ITypedObjectInfo;
            if (info == null || !(info is IGxControl))
            {
                CompositeClassDefinitions composite = new CompositeClassDefinitions();
                foreach (IGxControl control in GxControlResolver.GetControl(valdata, target.Text))
                    composite.Add(control);

                info = composite;
            }

            return info;
        }
    }
}
