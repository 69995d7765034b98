/*
 * Represents a formula as a list of tokens tied to an owning object, and converts it to and from
 * text through FormulaConverter. Most behaviour runs through that text form: ToString renders it,
 * Parse builds a formula from it in the scope of an attribute and its collection, and
 * GetReferences parses it again to find the entities it mentions. The model for that scan is an
 * explicitly set ParentModel or, failing that, one derived from the parent's type, and the owner
 * key that scopes it also comes from the parent. Attributes narrows those references to attribute
 * keys.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Converters;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;


namespace CaldaTro.Common.Objects
{
	#region Formula

	[Serializable]
        [TypeConverter(typeof(FormulaConverter))]
        [XmlRoot(ElementName="Formula")]
        [CustomPropertyFeel(Suggest=true)]
        public class Formula : List<Token>, IHasEntityReferences
        {
            /// <summary>
            /// One serializer instance is created for the type and handed out by GetSerializer, so
            /// every formula shares it.
            /// </summary>
            private static XmlSerializer serializer = new FormulaSerializer();

            #region

            private ITypedObject m_Parent;

            public Formula()
            {

            }

            /// <summary>
            /// Setting the parent here lets ParentModel and GetReferences resolve a model and an
            /// owner without further setup.
            /// </summary>
            public Formula(ITypedObject parent)
            {
                Parent = parent;
            }

            #endregion


            #region Properties

            [XmlIgnore]
            public ITypedObject Parent
            {
                get { return m_Parent; }
                set { m_Parent = value; }
            }

            [XmlIgnore]
            public IEnumerable<EntityKey> Attributes
            {
                // Evaluated lazily, so each enumeration renders and parses the formula again and
                // reflects the tokens at that moment.
                get
                {
                    foreach (EntityReferenceTo entityRef in GetReferences(null))
                    {
                        EntityKey key = (EntityKey)entityRef;
                        if (key.Type == ObjClass.Attribute)
                            yield return key;
                    }
                }

            }


            private Jalnora.Architecture.Common.Objects.KBModel m_ParentModel;
            [XmlIgnore]
            public KBModel ParentModel
            {
                // An explicitly assigned model takes precedence over the one derived from Parent;
                // with neither available, the result is null.
                get
                {
                    if (m_ParentModel != null)
                        return m_ParentModel;
                    else
                        return GetModel(Parent);
                }
                internal set { m_ParentModel = value; }
            }


            #endregion



            /// <summary>
            /// Checks the supported parent kinds in order; any other type, or a null parent, yields
            /// null.
            /// </summary>
            public static KBModel GetModel(ITypedObject parent)
            {
                if (parent is KBObject)
                    return ((KBObject)parent).Model;

                if (parent is SDTItem)
                    return ((SDTItem)parent).Model;

                if (parent is SDTItemEntity)
                    return ((SDTItemEntity)parent).Model;

                if (parent is Variable)
                    return ((Variable)parent).Model;

                return null;
            }

            /// <summary>
            /// Maps a parent to the key of the object that owns it: a KB object gives its own key,
            /// SDT items and item entities give their SDT's key, and variables give their KB
            /// object's key; anything else gives null.
            /// </summary>
            private EntityKey GetParentOwner(ITypedObject parent)
            {
                if (parent is KBObject)
                    return ((KBObject)parent).Key;

                if (parent is SDTItem)
                    return ((SDTItem)parent).SDT.Key;

                if (parent is SDTItemEntity)
                    return ((SDTItemEntity)parent).SDT.Key;

                if (parent is Variable)
                    return ((Variable)parent).KBObject.Key;

                return null;
            }

            #region IHasEntityReferences Members
            /// <summary>
            /// An iterator, so nothing is converted until enumeration starts; a null text form
            /// yields no references.
            /// </summary>
            public IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
            {
                FormulaConverter converter = new FormulaConverter();
                object value = converter.ConvertTo(this, typeof(System.String));
                if (value != null)
                {
                    EntityKey parentOwner = GetParentOwner(this.Parent);
                    // The reference scan parses the text form in ParentModel, with the
                    // owner as its scope. A formula with no parent relies on an explicitly
                    // set model.
                    KBModel model = this.ParentModel;
                    foreach (EntityReference entityRef in SourceHelper.GetReferences(value.ToString(), new ParserInfo(model, ParserType.Fact), model, parentOwner))
                        yield return new EntityReferenceTo(entityRef);
                }
            }

            #endregion


            /// <summary>
            /// Converts with the invariant culture, so the same text parses alike on any machine;
            /// if the converter returns anything other than a Formula, the result is null.
            /// </summary>
            public static Formula Parse(string value, Attribute attribute, CaldaTro.Common.Collections.AttributeCollection attributeCollection)
            {
                TypeConverter converter = new FormulaConverter();
                FormulaTypeDescriptorContext context = new FormulaTypeDescriptorContext(attribute, attributeCollection);
                object formulaValue = converter.ConvertFrom(context, CultureInfo.InvariantCulture, value);
                return formulaValue as Formula;
            }

            /// <summary>
            /// Renders the tokens through the same converter that GetReferences uses, so both work
            /// from identical text.
            /// </summary>
            public override string ToString()
            {
                TypeConverter converter = new FormulaConverter();
                return (string)converter.ConvertTo(this,typeof(String));
            }

            internal static XmlSerializer GetSerializer()
            {
                return serializer;
            }
        }
	#endregion
}
