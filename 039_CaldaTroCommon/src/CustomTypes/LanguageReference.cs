/*
 * Stores a language as a key plus a display name and converts it to and from text for property
 * editing. The converter offers the design model's languages as a closed dropdown list and leaves
 * out any parent choice that would close a loop. It reads an integer id under the invariant
 * culture and a language name otherwise. It writes the id under the invariant culture and the name
 * otherwise, so invariant text rebuilds the key when read back. The collection type and its
 * converter split and join references on ';' and pass each item to the single-item parser.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Collections;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.UI.Framework.Controls.PropertiesGrid.Properties;
using CaldaTro.Common.Helpers;
using System.Drawing.Design;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.Common.CustomTypes
{
    using Language = CaldaTro.Common.Objects.Language;
    [ TypeConverterAttribute(typeof (LanguageReferenceConverter)) ]
    [ Serializable ]
    public class LanguageReference : IHasEntityReferences
    {
        /// <summary>
        /// A null key means no language. ObjData then gives "0" and GetHashCode gives 0.
        /// </summary>
        public EntityKey ObjKey;
        /// <summary>
        /// Normally the language name. It becomes "[id]" when an invariant id has no matching
        /// language in the model.
        /// </summary>
        public string ObjName;

        public LanguageReference()
        {
        }

        public LanguageReference(EntityKey key, string name)
        {
            ObjKey = key;
            ObjName = name;
        }

        /// <summary>
        /// Invariant text form written by ConvertTo: the key Id in decimal, for example "5" for key
        /// 5, or "0" when there is no key.
        /// </summary>
        public string ObjData
        {
            get
            {
                if (ObjKey != null)
                    return ObjKey.Id.ToString();
                return "0";
            }
        }

        /// <summary>
        /// Creates a new converter for each call. ConvertFrom returns null for empty text and
        /// throws GxException when a name is not found.
        /// </summary>
        public static LanguageReference FromString(string langName)
        {
            return new LanguageReferenceConverter().ConvertFromString(langName) as LanguageReference;
        }

        /// <summary>
        /// The culture decides how the text is read: invariant text of digits becomes an id,
        /// anything else is looked up as a name. The collection converter calls this once per ';'
        /// item.
        /// </summary>
        public static LanguageReference FromString(ITypeDescriptorContext context, CultureInfo culture, string value)
        {
            return new LanguageReferenceConverter().ConvertFromString(context, culture, value) as LanguageReference;
        }

        /// <summary>
        /// Compares by key Id only and ignores ObjName. Two keyless references are equal; a keyless
        /// and a keyed reference are not.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is LanguageReference))
                return false;
            LanguageReference other = (LanguageReference)obj;
            if (other.ObjKey == null || this.ObjKey == null)
                return other.ObjKey == null && this.ObjKey == null;
            return other.ObjKey.Id == this.ObjKey.Id;
        }

        /// <summary>
        /// Agrees with Equals: it hashes the Id alone, or 0 when there is no key.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ObjKey != null ? this.ObjKey.Id : 0;
        }

        /// <summary>
        /// Reports at most one dependency, on the referenced language entity. A keyless reference
        /// reports none.
        /// </summary>
        public System.Collections.Generic.IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
        {
            if (ObjKey != null)
                yield return new EntityReferenceTo(ObjKey, 1, ReferenceType.Reference);
        }
    }

    public class LanguageReferenceConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Together with GetStandardValuesSupported returning true, this limits the editor to the
        /// list from GetStandardValues, so free text can't be typed.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returns an empty list when there is no design model. When the object being edited is
        /// itself a Language, languages that would make it its own ancestor are filtered out. Any
        /// other owner sees every language.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ArrayList list = new ArrayList();

            // I get the current knowledge base.
            KBModel model = context.GetModel().GetDesignModel();

            Language currentLang = null;
            if (context.Instance is Language)
                currentLang = (Language)context.Instance;

            if (model != null)
            {

                // now I add all the Languages.
                foreach (Language lang in Language.GetAll(model))
                {
                    // A language is never offered as its own parent: ValidateInheritance(model, x,
                    // x) starts on the source and returns false.
                    if ((currentLang == null) || ValidateInheritance(model, currentLang, lang))
                        list.Add(new LanguageReference(lang.Key, lang.Name));
                }
            }

            return new TypeConverter.StandardValuesCollection(list);
        }

        /// <summary>
        /// Walks parent names from possibleParent upward and accepts the candidate only if the
        /// chain ends without reaching source. Example: B's parent is A and A is being edited;
        /// choosing B walks B then A, hits the source and returns false.
        /// </summary>
        public bool ValidateInheritance(KBModel model, Objects.Language source, Objects.Language possibleParent)
        {
            if (possibleParent == null)
                return true;

            Language parentAux = possibleParent;
            while (parentAux != null && parentAux.Key.Id != source.Key.Id)
            {
                LanguageReference parentRef = parentAux.GetPropertyValue<LanguageReference>("ParentLanguage");
                string strParentName = parentRef != null ? parentRef.ObjName : null;
                // A missing or unresolvable parent name ends the walk, so the candidate counts as
                // valid.
                parentAux = strParentName != null ? Language.Get(model, strParentName) : null;
            }
            return parentAux == null;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only string and KMString values give a name. Any other type leaves this empty, and
            // the method returns null.
            string langName = string.Empty;

            if (value.GetType() == typeof (string))
            {
                langName = value.ToString();
            }
            else if (value is KMString)
                langName = ((KMString)value).Data;

            if (string.IsNullOrEmpty(langName))
                return null;

            KBModel model = context.GetModel().GetDesignModel();

            LanguageReference langRef = new LanguageReference();
            bool inlineLanguage = false;
            // The invariant culture marks stored text. Digits become a key; other text falls
            // through to the name lookup below.
            if (culture == CultureInfo.InvariantCulture)
            {
                Language lang = null;
                int int_langName = 0;
                // For "12", the key gets Id 12 even if no language 12 exists. In that case ObjName
                // becomes "[12]" and no exception is thrown.
                if (int.TryParse(langName, out int_langName))
                {
                    langRef.ObjKey = EntityKey.CreateKey<Language> (int_langName);
                    lang = Language.Get(model, langRef.ObjKey.Id);
                }
                else
                {
                    inlineLanguage = true;
                }

                if (lang != null)
                    langRef.ObjName = lang.Name;
                else if (!inlineLanguage)
                    langRef.ObjName = "[" + langName + "]";
            }
            else
                inlineLanguage = true;

            // Name lookup, used for non-invariant cultures and non-numeric invariant text. An
            // unknown name throws GxException instead of returning null.
            if (inlineLanguage)
            {
                //we need to get rid of this TagGuid.
                if (langName.ToLower().StartsWith ("88313f43-5eb2-0000-0028-e8d9f5bf9588"))
                    langName = langName.Substring(37);

                Language lang = Language.Get(model, langName);
                if (lang != null)
                    langRef.ObjKey = lang.Key;
                else
                {
                    StringBuilder errMsg = new StringBuilder();
                    errMsg.AppendFormat("Unknown Language '{0}'", langName);
                    throw new GxException(errMsg.ToString());
                }

                // Keeps the text as given, after any prefix removal, rather than copying
                // lang.Name.
                langRef.ObjName = langName;
            }
            return langRef;
        }

        /// <summary>
        /// Key 7 named "English" gives "7" under the invariant culture and "English" under any
        /// other. KMString output always carries the name. Non-LanguageReference values give null.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            LanguageReference langRef = value as LanguageReference;
            if (langRef == null)
                return null;

            if (destinationType == typeof (string))
            {
                if (culture == CultureInfo.InvariantCulture)
                {
                    return langRef.ObjData;
                }
                return langRef.ObjName;
            }
            if (destinationType == typeof (KMString))
                return new KMString(langRef.ObjName);

            return null;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof (string) || sourceType == typeof (KMString));
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof (string) || destinationType == typeof (KMString));
        }
    }

    [ Jalnora.Common.Properties.CustomPropertyFeelAttribute(Suggest = true) ]
    [ TypeConverterAttribute(typeof (LanguageReferenceCollectionConverter)) ]
    [ Serializable ]
    public class LanguageReferenceCollection : List<LanguageReference>
    {
        /// <summary>
        /// Equal when the counts match and every item here is found in obj by
        /// LanguageReference.Equals (key Id). Order is ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is LanguageReferenceCollection))
                return false;
            if (((LanguageReferenceCollection)obj).Count != this.Count)
                return false;
            foreach (LanguageReference lr in this)
            {
                if (!((LanguageReferenceCollection)obj).Contains(lr))
                    return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class LanguageReferenceCollectionConverter : TypeConverter
    {
        /// <summary>
        /// A KMString with null Data is treated as empty. Blank text gives null rather than an
        /// empty collection, and any type other than string gives null.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is KMString)
                value = ((KMString)value).Data ?? string.Empty;
            if (value.GetType() == typeof (string))
            {
                string valueStr = value.ToString();
                if (valueStr.Trim() == "")
                    return null;
                // Invariant "3;5" gives references with Ids 3 and 5. An unknown name in any item
                // throws and stops the whole parse.
                string[] valuesSTR = valueStr.Split(';');
                LanguageReferenceCollection langsRef = new LanguageReferenceCollection();
                foreach (string valueSTR in valuesSTR)
                {
                    // An empty item such as the middle of "a;;b" is skipped.
                    LanguageReference itemRef = LanguageReference.FromString(context, culture, valueSTR);
                    if (itemRef != null)
                        langsRef.Add(itemRef);
                }
                return langsRef;
            }
            return null;
        }

        /// <summary>
        /// Mirrors the single-item converter: ids joined under the invariant culture, names
        /// otherwise. KMString output always uses names.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            LanguageReferenceCollection langRef = value as LanguageReferenceCollection;
            if (langRef == null)
                return null;

            if (destinationType == typeof (string))
            {
                if (culture == CultureInfo.InvariantCulture)
                {
                    return GetValuesString(langRef);
                }
                return GetNamesString(langRef);
            }
            else if (destinationType == typeof (KMString))
            {
                return new KMString(GetNamesString(langRef));
            }
            return null;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof (string) || sourceType == typeof (KMString));
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof (string) || destinationType == typeof (KMString));
        }

        /// <summary>
        /// Keys 3 and 5 give "3;5"; a keyless item contributes "0".
        /// </summary>
        private string GetValuesString(LanguageReferenceCollection langRef)
        {
            string[] langs = new string[langRef.Count];
            int i = 0;
            foreach (LanguageReference lang in langRef)
            {
                langs[i] = lang.ObjData;
                i++;
            }
            return string.Join(";", langs);
        }

        /// <summary>
        /// A null ObjName becomes an empty segment in the joined text.
        /// </summary>
        private string GetNamesString(LanguageReferenceCollection langRef)
        {
            string[] langs = new string[langRef.Count];
            int i = 0;
            foreach (LanguageReference lang in langRef)
            {
                langs[i] = lang.ObjName;
                i++;
            }
            return string.Join(";", langs);
        }
    }
}
