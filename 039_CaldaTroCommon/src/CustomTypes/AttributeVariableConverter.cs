/*
 * Converts attribute and variable references to and from their stored text, their display names
 * and spec strings, and offers the pick list of valid choices. ConvertFrom chooses between two
 * readers by culture. The invariant culture reads the prefixed id form through ConvertFromAttID;
 * any other culture reads a display name through GetAttVarByName. ConvertTo mirrors this split,
 * using ObjData for the invariant culture and Name otherwise. ControlAttVarConverter and
 * AttributeReferenceOrVariableConverter layer on top, rewrapping results into their own reference
 * types and rewriting the text. BasedOnReference is a separate value that holds either an entity
 * key or an explicit BasedOnType with a name.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resources;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Collections;
using System.Globalization;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using static Jalnora.Common.Properties.PropertyManager;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Parts;
using Jalnora.Common.Helpers.Attributes;
using Jalnora.Architecture.Language.Services;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Properties;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.CustomTypes
{
	#region AttributeVariableReference, ControlAttVarReference, AttributeReferenceOrVariable

	#region class AttributeVariableConverter
	public class AttributeVariableConverter : TypeConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Builds the pick list in a fixed order: the NONE entry if allowed, then model attributes,
		/// then the structure's temporary attributes, then the part's variables. Each entry goes
		/// through the optional data type filter.
		/// </summary>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList values = new ArrayList();
			KBModel model = ContextWebProp.GetModel(context);
			string dataType = string.Empty;
			bool bHideVariables = false;
			bool bHideAttributes = false;
			bool bIsCanBeNone = false;
			if (context.PropertyDescriptor is PropertySpecDescriptor)
			{
				PropertySpecDescriptor psd = (context.PropertyDescriptor as PropertySpecDescriptor);
				// An absent DataTypeFilter flag leaves dataType empty, which disables filtering in
				// AddValueIfIsDataType.
				psd.HasFlag("DataTypeFilter", out dataType);
				string value;
				if (psd.HasFlag("HideVariables", out value))
				{
					// A flag counts as set unless its value equals "false" ignoring case. So
					// "False" yields false, while "yes" or an empty value yields true.
					bHideVariables = value.ToLower() != bool.FalseString.ToLower();
				}
				if (psd.HasFlag("HideAttributes", out value))
				{
					bHideAttributes = value.ToLower() != bool.FalseString.ToLower();
				}
				if (psd.HasFlag("CanBeNone", out value))
				{
					bIsCanBeNone = value.ToLower() != bool.FalseString.ToLower();
				}
			}
			if (bIsCanBeNone)
			{
				values.Add(AttributeVariableReference.NONE);
			}
			if (!bHideAttributes)
			{
				foreach (Attribute att in Attribute.GetAll(model))
				{
					AddValueIfIsDataType(values, model, dataType, att);				
				}
				// Temporary attributes are those not yet saved (Id 0) inside the transaction
				// structure, so they are only offered when a structure with a root is available.
				StructurePart structurePart = ContextWebProp.GetStructurePart(context);
				if (structurePart != null && structurePart.Root != null)
				{
					foreach (Attribute att in AttributeVariableReference.GetTemporaries(structurePart))
					{
						AddValueIfIsDataType(values, model, dataType, att);				
					}
				}
			}
			if (!bHideVariables)
			{
				VariablesPart varPart = ContextWebProp.GetVariables(context);
				if (varPart != null && varPart.Variables != null)
				{
					foreach (Variable var in varPart.Variables)
					{
						AddValueIfIsDataType(values, model, dataType, var);				
					}
				}
			}
			return new StandardValuesCollection(values);
		}

		/// <summary>
		/// With a filter, an item is added only when the description of its ATTCUSTOMTYPE property
		/// matches dataType, compared case-insensitively. With no filter, every item is added.
		/// </summary>
		private static void AddValueIfIsDataType(ArrayList values, KBModel model, string dataType, ITypedObject attvar)
		{
			if (!string.IsNullOrEmpty(dataType))
			{
				PropertiesObject po = attvar as PropertiesObject;
				AttCustomType attCustomType = po.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
				if (String.Compare(attCustomType.GetDescription(model), dataType, true) == 0)
				{
					values.Add(new AttributeVariableReference(attvar));
				}
			}
			else
			{
				values.Add(new AttributeVariableReference(attvar));
			}
		}


		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || sourceType == typeof(KMString);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || destinationType == typeof(KMString) || destinationType == typeof(SpecString);
		}
		/// <summary>
		/// Reads the invariant stored form. An empty value gives NONE, "att:&lt;id&gt;" looks up a
		/// model attribute, "tmp:&lt;n&gt;" looks up a temporary in the structure, and
		/// "var:&lt;id&gt;" looks up a variable. Any other text is treated as a display name. A
		/// prefixed value whose id is not numeric or not found becomes a name-only reference in
		/// brackets, e.g. "att:42" with no attribute 42 gives "[att:42]".
		/// </summary>
		public static AttributeVariableReference ConvertFromAttID(string sValue, KBModel model, VariablesPart varPart, StructurePart structurePart)
		{
			int iValue = 0;
			if (string.IsNullOrEmpty(sValue))
			{
				return AttributeVariableReference.NONE;
			}
			// Allow missing "att:" prefix in older references
			if (int.TryParse(sValue, out iValue))
			{
				// A bare number such as "42" is rewritten to "att:42" so that it takes the
				// attribute branch below.
				sValue = AttributeVariableReference.ATTRIBUTE_PREFIX + sValue;
			}

			if (sValue.StartsWith(AttributeVariableReference.ATTRIBUTE_PREFIX))
			{
				if (int.TryParse(sValue.Substring(AttributeVariableReference.ATTRIBUTE_PREFIX.Length), out iValue))
				{
					EntityKey.CreateKey<CaldaTro.Common.Objects.Attribute>(iValue);
					CaldaTro.Common.Objects.Attribute att = Attribute.Get(model, iValue);
					if (att != null)
					{
						return new AttributeVariableReference(att);
					}
				}
			}
			else if (sValue.StartsWith(AttributeVariableReference.TEMPORAL_PREFIX))
			{
				if (int.TryParse(sValue.Substring(AttributeVariableReference.TEMPORAL_PREFIX.Length), out iValue))
				{
					CaldaTro.Common.Objects.Attribute att = AttributeVariableReference.FindTemporary(structurePart, iValue);
					if (att != null)
					{
						return new AttributeVariableReference(att);
					}
				}
			}
			else if (sValue.StartsWith(AttributeVariableReference.VARIABLE_PREFIX))
			{
				if (int.TryParse(sValue.Substring(AttributeVariableReference.VARIABLE_PREFIX.Length), out iValue))
				{
					Variable var = varPart != null ? varPart.GetVariable(iValue) : null;
					if (var != null)
					{
						return new AttributeVariableReference(var);
					}
				}
			}
			else
			{
				// Older references (i.e. IDataStoreRead) may hold a plain name.
				return AttributeVariableConverter.GetAttVarByName(sValue, model, varPart, structurePart);
			}
			// The bracketed name keeps the unresolved text. AttributeVariableReference.ObjData
			// strips the brackets again, so saving writes back the same string that was read.
			return new AttributeVariableReference("[" + sValue + "]");
		}
		/// <summary>
		/// Resolves a display name. "(none)" matches NONE with a case-sensitive comparison, and an
		/// empty string returns null. A name starting with '&amp;' is a variable; anything else is
		/// an attribute. An unknown name throws GxException rather than returning a placeholder.
		/// </summary>
		public static AttributeVariableReference GetAttVarByName(string sValue, KBModel model, VariablesPart varPart, StructurePart structurePart)
		{
			if (string.Compare(sValue, AttributeVariableReference.NONE.Name) == 0)
			{
				return AttributeVariableReference.NONE;
			}
			AttributeVariableReference attVar = null;
			if (sValue.Length > 0)
			{
				// Without a variables part and without the knowledge manager, nothing can be
				// looked up, so only a name-only reference is kept.
				if (varPart == null && !BLServices.IsKnowledgeManagerAvailable)
				{
					attVar = new AttributeVariableReference(sValue);
				}
				else if (sValue[0] != '&')
				{
					Attribute att = null;
					if (structurePart != null)
					{
						// Attributes in the current structure take precedence over a model-wide
						// lookup by the same name.
						att = structurePart.GetAttribute(sValue)?.Attribute;
					}
					if (att == null)
					{
						att = Attribute.Get(model, sValue);
					}
					if (att != null)
					{
						attVar = new AttributeVariableReference(att);
					}
					else
					{
						throw new GxException(Messages.FormatUnknownAttribute(sValue));
					}
				}
				else
				{
					// Drops the leading '&' and then matches variable names case-insensitively
					// with the invariant culture; the first match wins.
					string sName = sValue.Substring(1);
					foreach (Variable var in varPart.Variables)
					{
						if (var.Name != null && var.Name.Equals(sName, StringComparison.InvariantCultureIgnoreCase))
						{
							attVar = new AttributeVariableReference(var);
							break;
						}
					}
					if (attVar == null)
					{
						throw new GxException(Messages.FormatUnknownVariable(sValue));
					}
				}
			}
			return attVar;
		}
		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value != null)
			{
				KBModel model = ContextWebProp.GetModel(context);
				AttributeVariableReference attVar = null;
				if (value.GetType() == typeof(string))
				{
					string sValue = null;
					sValue = (string)value;
					// The invariant culture signals the persisted id form; any other culture means
					// user-entered display text.
					if (culture == CultureInfo.InvariantCulture)
						attVar = AttributeVariableConverter.ConvertFromAttID(sValue, model, ContextWebProp.GetVariables(context), ContextWebProp.GetStructurePart(context));
					else
					{
						// An empty display string yields null instead of NONE, unlike the
						// invariant path.
						if (sValue.Length > 0)
							attVar = GetAttVarByName(sValue, model, ContextWebProp.GetVariables(context), ContextWebProp.GetStructurePart(context));
					}
				}
				else if (value.GetType() == typeof(KMString))
				{
					attVar = GetAttVarByName(((KMString)value).Data, model, ContextWebProp.GetVariables(context), ContextWebProp.GetStructurePart(context));
				}
				return attVar;
			}
			return null;
		}
		/// <summary>
		/// A null reference converts only to SpecString, which returns SpecString.Default; every
		/// other target gets null.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			AttributeVariableReference attVar = (value as AttributeVariableReference);
			if (attVar == null && destinationType != typeof(SpecString))
				return null;
			if (destinationType == typeof(string))
			{
				if (culture == CultureInfo.InvariantCulture)
				{
					return attVar.ObjData;
				}
				else
				{
					return attVar.Name;
				}
			}
			else if (destinationType == typeof(KMString))
			{
				return new KMString(attVar.Name);
			}
			else if (destinationType == typeof(SpecString))
			{
				if (attVar == null)
					return SpecString.Default;
				// Spec strings encode attributes by their key id and variables by their id
				// negated, e.g. variable id 7 becomes "-7" with kind "num".
				if (attVar.IsAttribute)
					return new SpecString(attVar.Identifier.ToString(), "num");
				else
					return new SpecString(string.Format("-{0}", attVar.Identifier), "num");
			}
			return null;
		}
	}
	#endregion

	#region class ControlAttVarConverter : AttributeVariableConverter
	/// <summary>
	/// Converter for control-bound references. It returns ControlAttVarReference instances and
	/// writes Prolog-style parameter terms for spec strings.
	/// </summary>
	internal class ControlAttVarConverter : AttributeVariableConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// The base result is rewrapped around the same attribute or variable, so callers get
			// the subclass type.
			AttributeVariableReference avr = base.ConvertFrom(context, culture, value) as AttributeVariableReference;
			if (avr != null)
			{
				return new ControlAttVarReference(avr.TypedObject);
			}
			return avr;
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			AttributeVariableReference avr = value as AttributeVariableReference;
			if (destinationType == typeof(SpecString))
			{
				if (avr == null)
					return SpecString.Default;
				// Attributes become "[t(<id>,GX_MSG_ATT_NAMED)]" and everything else becomes
				// "[t('<Name>',GX_MSG_UNKNOWN_ID)]", both with kind "params". Other target types
				// fall through to the base converter.
				if (avr.IsAttribute)
					return new SpecString(string.Format("[t({0},{1})]", avr.Identifier.ToString(), (int)NotificationMessageTypes.GX_MSG_ATT_NAMED), "params");
				else
					return new SpecString(string.Format("[t('{0}',{1})]", ToPrologString(avr.Name), (int)NotificationMessageTypes.GX_MSG_UNKNOWN_ID), "params");
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		/// <summary>
		/// Removes every '&amp;', then upper-cases the first character and lower-cases the rest,
		/// e.g. "&amp;customerId" gives "Customerid".
		/// </summary>
		private string ToPrologString(string p)
		{
			p = p.Replace("&", "");
			p = p.ToUpper()[0] + p.Substring(1).ToLower();
			return p;
		}
	}
	#endregion

	#region class AttributeReferenceOrVariableConverter : ControlAttVarConverter
	/// <summary>
	/// This class knows how to convert attribute and variable references to and from string, but
	/// there's a 'configurable' hook so that we can preface the string representation with 
	/// a prefix.
	/// </summary>
	internal class AttributeReferenceOrVariableConverter : ControlAttVarConverter
	{
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// For KMString input the GUID prefix is removed, leaving the plain attribute name for
			// the name lookup in the base converter.
			if (value is KMString)
			{
				KMString sValue = value as KMString;
				if (sValue.Data.StartsWith(AttributeReferenceOrVariable.ATT_PREFIX))
				{
					value = new KMString(sValue.Data.Substring(AttributeReferenceOrVariable.ATT_PREFIX.Length));
				}
			}
			else if (value is StringStorage)
			{
				StringStorage sValue = value as StringStorage;
				if (sValue.Data.StartsWith(AttributeReferenceOrVariable.ATT_PREFIX))
				{
					// For StringStorage input the GUID prefix is replaced with "att:", turning it
					// into the id form.
					value = new StringStorage("att:" + sValue.Data.Substring(AttributeReferenceOrVariable.ATT_PREFIX.Length));
				}
			}
			AttributeVariableReference avr = base.ConvertFrom(context, culture, value) as AttributeVariableReference;
			if (avr != null)
			{
				return new AttributeReferenceOrVariable(avr.TypedObject);
			}
			return avr;
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			object ret = base.ConvertTo(context, culture, value, destinationType);
			// Only attribute references get the GUID prefix on KMString output; variables keep
			// their plain "&name".
			if (destinationType == typeof(KMString) && ret != null)
			{
				AttributeVariableReference avr = value as AttributeVariableReference;
				if (avr != null && avr.IsAttribute)
				{
					return new KMString(AttributeReferenceOrVariable.ATT_PREFIX + ret.ToString());
				}
			}
			else if (destinationType == typeof(StringStorage) && ret != null && ret.ToString().StartsWith(AttributeVariableReference.ATTRIBUTE_PREFIX))
			{
				// The reverse of the StringStorage read: a leading "att:" is swapped for the GUID
				// prefix.
				return new StringStorage(AttributeReferenceOrVariable.ATT_PREFIX + ret.ToString().Substring(AttributeVariableReference.ATTRIBUTE_PREFIX.Length));
			}
			return ret;
		}
	}
	#endregion

	#endregion

	/// <summary>
	/// Refers either to an entity by key or to an explicit BasedOnType with a name. The two
	/// constructors set one side and clear the other.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(BasedOnReferenceConverter))]
	[CustomPropertyFeel(AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource, Suggest = true)]
	public class BasedOnReference : IHasEntityReferences
	{
		private EntityKey m_objKey;
		private BasedOnType m_objType;
		private string m_objName;

		public BasedOnReference()
		{
		}
		public BasedOnReference(EntityKey key)
			: this(key, null)
		{
		}
		public BasedOnReference(EntityKey key, string name)
		{
			m_objKey = key;
			m_objType = BasedOnType.None;
			m_objName = name;
		}
		public BasedOnReference(BasedOnType type, string name)
		{
			m_objKey = null;
			m_objType = type;
			m_objName = name;
		}

		public EntityKey ObjKey
		{
			get { return m_objKey; }
			// Assigning a key resets any explicit type and name, so BasedOn is then derived from
			// the key again.
			set
			{
				m_objKey = value;
				m_objType = BasedOnType.None;
				m_objName = null;
			}
		}
		public string ObjName
		{
			get { return m_objName; }
			set { m_objName = value; }
		}
		public string ObjData
		{
			get
			{
				// With no key the stored id text is "0".
				if (m_objKey != null)
				{
					return m_objKey.Id.ToString();
				}
				return "0";
			}
		}

		/// <summary>
		/// An explicitly set type wins. Otherwise, a key whose type GUID is the Attribute GUID
		/// means Attribute, any other key means Domain, and no key means None.
		/// </summary>
		public BasedOnType BasedOn
		{
			get
			{
				// computed only if not explicitly set
                if (m_objType != BasedOnType.None)
                    return m_objType;

                if (m_objKey == null)
					return BasedOnType.None;
				if (m_objKey.Type != typeof(CaldaTro.Common.Objects.Attribute).GUID)
					return BasedOnType.Domain;
				return BasedOnType.Attribute;
			}
		}
		#region IHasEntityReferences
		public IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
		{
			// Only keys with a positive id are reported as entity references.
			if (m_objKey != null && m_objKey.Id > 0)
			{
				yield return new EntityReferenceTo(m_objKey, 1, ReferenceType.PropDescriptor);
			}
		}
		#endregion
	}

}
