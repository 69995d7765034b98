/*
 * Represents one column entry in a table structure. It stores a reference to a knowledge-base
 * attribute by its key, along with key, redundant, external-redundant and nullable flags, and
 * resolves the attribute through the structure's model each time it is read. The flag setters only
 * mark the owning structure dirty when the value actually changes. Equality and hashing follow the
 * resolved attribute, not the flags. A nested converter turns the nullable setting into "Yes"/"No"
 * display text or enum names for storage strings, and ValidateData reports the first conflicting
 * flag combination.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.Parts
{
	public class TableAttribute : IDescriptive, IExtendsPropertiesObject, IExtendsProperties
	{
		/// <summary>
		/// Null means the entry has no attribute; Id then reports 0 and ValidateData rejects the
		/// entry.
		/// </summary>
		private KBObjectReference m_Attribute;

		private readonly TableStructurePart m_Structure;

		private bool m_IsRedundant;
		private bool m_IsKey;
		private IsNullableValue m_IsNullable;
		private bool m_IsExternalRedundant;

		public TableAttribute(TableStructurePart structure, Attribute attribute)
		{
			m_Structure = structure;
			this.Attribute = attribute;
		}

		/// <summary>
		/// Only the key is stored here, so if no attribute has that id, the error only appears
		/// later, when Attribute is first read.
		/// </summary>
		public TableAttribute(TableStructurePart structure, int attId)
		{
			m_Structure = structure;
			m_Attribute = new KBObjectReference(EntityKey.CreateKey<Attribute>(attId));
		}

		#region Properties

		[Browsable(false)]
		public Table Table
		{
			get { return Structure.Table; }
		}

		[Browsable(false)]
		public TableStructurePart Structure
		{
			get { return m_Structure; }
		}

		[Browsable(false)]
		public Attribute Attribute
		{
			get
			{
				if (m_Attribute == null)
					return null;

				// The attribute is looked up again on every read, so Name, Guid, IsInferred,
				// IsFormula, Equals and GetHashCode all go through this lookup.
				Attribute result = (Attribute)m_Attribute.GetKBObject(m_Structure.Model, true);
				// A reference whose id resolves to nothing throws with the id and table name,
				// instead of returning null like an empty entry does.
				if (result == null)
					throw new GxException(Messages.FormatAttributeInStructureDoesNotExist(m_Attribute.EntityKey.Id, Table.Name));

				return result;
			}
			internal set
			{
				m_Attribute = (value == null) ? null : new KBObjectReference(value);
			}
		}

		[Browsable(false)]
		public int Id
		{
			// Reads the key directly without resolving the attribute, so it works even when the
			// attribute no longer exists.
			get { return (m_Attribute == null) ? 0 : m_Attribute.EntityKey.Id; }
		}

		[Browsable(false)]
		public string Name
		{
			get
			{
				Attribute att = Attribute;
				return (att == null) ? String.Empty : att.Name;
			}
		}

		[Browsable(false)]
		public Guid Guid
		{
			get
			{
				Attribute att = Attribute;
				return (att == null) ? Guid.Empty : att.Guid;
			}
		}

		[Browsable(false)]
		public bool IsKey
		{
			get { return m_IsKey; }
			set { SetProperty(ref m_IsKey, value); }
		}

		[Browsable(false)]
		public bool IsInferred
		{
			get { return (Attribute.Class == AttributeClass.INFERRED); }
		}

		[Browsable(false)]
		public bool IsRedundant
		{
			get { return m_IsRedundant; }
			set { SetProperty(ref m_IsRedundant, value); }
		}

		[Browsable(false)]
		public bool IsExternalRedundant
		{
			get { return m_IsExternalRedundant; }
			set { SetProperty(ref m_IsExternalRedundant, value); }
		}

		[Browsable(false)]
		public bool IsFormula
		{
			get { return (Attribute.Formula != null); }
		}

		[Browsable(false)]
		public IsNullableValue IsNullable
		{
			// Inferred attributes always report False. The stored value is left untouched, so it
			// applies again if the attribute stops being inferred.
			get { return (IsInferred) ? IsNullableValue.False : m_IsNullable; }
			set { SetProperty(ref m_IsNullable, value); }
		}

		/// <summary>
		/// Only a real change sets Structure.Dirty, so assigning the current value again leaves the
		/// structure clean.
		/// </summary>
		private void SetProperty(ref bool property, bool value)
		{
			if (property != value)
			{
				property = value;
				SetModeModified();
			}
		}

		private void SetProperty(ref IsNullableValue property, IsNullableValue value)
		{
			if (property != value)
			{
				property = value;
				SetModeModified();
			}
		}

		private void SetModeModified()
		{
			Structure.Dirty = true;
		}

		public override bool Equals(object obj)
		{
			// Two entries are equal when their resolved attributes compare equal, even if their
			// key or nullable flags differ.
			if (base.Equals(obj)) return true;
			if (obj == null) return false;
			return (obj is TableAttribute && this.Attribute == ((TableAttribute)obj).Attribute);
		}

		public override int GetHashCode()
		{
			Attribute attribute = Attribute;
			// Hashing uses the attribute to stay consistent with Equals; an empty entry falls back
			// to identity hashing.
			return (attribute == null) ? base.GetHashCode() : attribute.GetHashCode();
		}

		public static bool operator ==(TableAttribute left, TableAttribute right)
		{
			// Both null gives true and only left null gives false; otherwise Equals handles a null
			// right side.
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			return left.Equals(right);
		}

		public static bool operator !=(TableAttribute left, TableAttribute right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Lets an entry be passed wherever an Attribute is expected, with null mapping to null.
		/// </summary>
		public static implicit operator Attribute(TableAttribute tblAtt)
		{
			if (tblAtt == null)
				return null;
			return tblAtt.Attribute;
		}

		#endregion

		#region IDescriptive

		[Browsable(false)]
		string IDescriptive.Type
		{
			get { return Messages.TableAttributeDescriptiveType; }
		}

		[Browsable(false)]
		string IDescriptive.Description
		{
			get { return this.Name; }
		}

		[Browsable(false)]
		bool IDescriptive.IsReadOnly
		{
			get { return Table.IsReadOnly; }
		}

		[TypeConverter(typeof(TableAttribute.IsNullableValueConverter))]

		public enum IsNullableValue
		{
			False = 0,
			True = 1,
			Compatible = 2,
			// The names the knowledge manager's conversion writes.
			NonNullable = False,
			Nullable = True,
			NullableCompatible = Compatible
		}

		internal class IsNullableValueConverter : EnumConverter
		{
			private const string STRING_YES = "Yes";
			private const string STRING_NO = "No";

			private static IsNullableValueConverter m_Instance;

			public IsNullableValueConverter()
				: base(typeof(IsNullableValue)) { }

			private static IsNullableValueConverter Instance
			{
				// Created on first use and then reused by Parse.
				get { return m_Instance ?? (m_Instance = new IsNullableValueConverter()); }
			}

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// The Model property of the edited object is read by name; if there is no model,
				// every enum value is offered.
				KBModel model = PropertyAccessor.GetValue(context.Instance, "Model") as KBModel;
				// For any setting other than "idNB_Ver8AndPrior", Compatible is left out. Its
				// alias NullableCompatible goes with it, because values are compared, not names.
				if (model != null && model.GetDesignModel().GetPropertyValue<string>("idEMPTY_BEHAVIOR") != "idNB_Ver8AndPrior")
				{
					List<IsNullableValue> full = new List<IsNullableValue>();
					foreach (IsNullableValue value in base.GetStandardValues(context))
					{
						if (value != IsNullableValue.Compatible)
							full.Add(value);
					}
					return new StandardValuesCollection(full.ToArray());
				}
				return base.GetStandardValues(context);
			}

			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				if (value != null && value is IsNullableValue)
				{
					// Storage types get the enum name, while display strings get "Yes" or "No".
					// Compatible falls through to the base converter and shows its name.
					if (destinationType == typeof(KMString) || destinationType == typeof(StringStorage))
					{
						return ((IsNullableValue)value).ToString();
					}
					else if (destinationType == typeof(string))
					{
						if ((IsNullableValue)value == IsNullableValue.True)
							return STRING_YES;
						if ((IsNullableValue)value == IsNullableValue.False)
							return STRING_NO;
					}
				}
				return base.ConvertTo(context, culture, value, destinationType);
			}

			public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
			{
				if (value != null)
				{
					if (value is KMString || value is StringStorage)
					{
						// Storage text accepts "Yes"/"No" and also enum names; anything else is
						// parsed from the extracted text by the base converter.
						string strVal = ((StringStorage)value).Data;
						if (strVal == STRING_YES)
							return IsNullableValue.True;
						if (strVal == STRING_NO)
							return IsNullableValue.False;
						return base.ConvertFrom(context, culture, strVal);
					}
					else if (value is string)
					{
						string strVal = (string)value;
						if (strVal == STRING_YES)
							return IsNullableValue.True;
						if (strVal == STRING_NO)
							return IsNullableValue.False;
					}
				}
				return base.ConvertFrom(context, culture, value);
			}

			/// <summary>
			/// Wraps raw text in a new storage string of the requested type and converts it with
			/// the invariant culture. For example, "Yes" gives True and "NonNullable" gives False
			/// through name parsing.
			/// </summary>
			public static IsNullableValue Parse<TStringType>(KBModel model, string value)
				where TStringType : StringStorage, new()
			{
				TypeDescriptorContext context = new TypeDescriptorContext(null, model);
				TStringType strValue = new TStringType();
				strValue.Initialize(value);
				return (IsNullableValue)Instance.ConvertFrom(context, System.Globalization.CultureInfo.InvariantCulture, strValue);
			}

			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				return CanConvertToFromType(destinationType) || base.CanConvertTo(context, destinationType);
			}

			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				return CanConvertToFromType(sourceType) || base.CanConvertFrom(context, sourceType);
			}

			private static bool CanConvertToFromType(Type type)
			{
				// The same three types are reported as convertible in both directions, matching
				// the cases handled in ConvertTo and ConvertFrom.
				return type == typeof(string) || type == typeof(KMString) || type == typeof(StringStorage);
			}
		}

		#endregion

		/// <summary>
		/// The checks run in a fixed order and stop at the first failure, so each call adds at most
		/// one error. For example, a nullable key reports only the key error, even if it is also
		/// redundant.
		/// </summary>
		internal bool ValidateData(OutputMessages output)
		{
			if (m_Attribute == null)
			{
				// An empty entry has no name, so the error uses its position in the structure's
				// attribute list.
				output.Add(new OutputError(Messages.FormatTableAttributeIsEmpty(Structure.Attributes.IndexOf(this))));
				return false;
			}

			// Goes through the IsNullable getter, so an inferred attribute never fails this check
			// or the redundant one.
			if (IsKey && IsNullable == IsNullableValue.True)
			{
				output.Add(new OutputError(Messages.FormatTableAttributeKeyCannotBeNullable(this.Name, Table.Name)));
				return false;
			}

			if (IsRedundant && IsNullable == IsNullableValue.True)
			{
				output.Add(new OutputError(Messages.FormatTableAttributeRedundantCannotBeNullable(this.Name, Table.Name)));
				return false;
			}

			// An external-redundant entry must also be marked redundant.
			if (IsExternalRedundant && !IsRedundant)
			{
				output.Add(new OutputError(Messages.FormatTableAttributeExternalRedundant(this.Name, Table.Name)));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Properties shown for an entry come from its resolved attribute, which throws if that
		/// attribute no longer exists.
		/// </summary>
		public System.ComponentModel.ICustomTypeDescriptor GetPropertiesExtender()
		{
			return this.Attribute;
		}

		public PropertiesObject GetPropertiesObject()
		{
			return this.Attribute;
		}
	}
}
