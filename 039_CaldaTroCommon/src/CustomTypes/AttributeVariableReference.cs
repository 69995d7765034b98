/*
 * Wraps an attribute, a variable, or a bare name as a single property value. Name and Description
 * are read lazily from the wrapped object and then cached. ObjData produces the persisted form
 * that AttributeVariableConverter.ConvertFromAttID reads back. Unsaved attributes (Id 0) get a
 * process-wide serial number stored on the attribute under TEMPORAL_ID. That serial lets "tmp:"
 * references be found again in the transaction structure by FindTemporary.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.WebForm;
using System.ComponentModel;
using Jalnora.Common.Properties;
using CaldaTro.Common.Collections;
using static Jalnora.Common.Properties.PropertyManager;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Resources;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties.CustomTypes;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.BL.Framework.Services;
using System.Windows.Forms;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace CaldaTro.Common.CustomTypes
{
	[TypeConverter(typeof(CaldaTro.Common.CustomTypes.AttributeVariableConverter))]
	[CustomPropertyFeel(Suggest = true, AutoCompleteSource = AutoCompleteSource.CustomSource)]
	public class AttributeVariableReference : IHasEntityReferences
	{
		#region Static area
		/// <summary>
		/// Shared sentinel with the name "(none)". ObjData gives an empty string for it, and the
		/// converter maps empty input back to this instance.
		/// </summary>
		public static AttributeVariableReference NONE = new AttributeVariableReference("(none)");
		/// <summary>
		/// Equals the length of each of the three four-character prefixes below.
		/// </summary>
		public const int PREFIX_LENGTH = 4;
		public const string ATTRIBUTE_PREFIX = "att:";
		public const string TEMPORAL_PREFIX = "tmp:";
		public const string VARIABLE_PREFIX = "var:";
		private const string TEMPORAL_ID = "_TEMPORAL_ATTRIBUTE_ID";

		/// <summary>
		/// Counter shared by all instances; each unsaved attribute takes the next value the first
		/// time its ObjData is read.
		/// </summary>
		private static int g_TemporarySerial = 1;
		#endregion

		#region Members definitions
		private Attribute m_Attribute;
		private Variable m_Variable;

		private string m_Name = null;
		private string m_Description = null;
		#endregion

		#region Construction
		public AttributeVariableReference()
		{
		}
		public AttributeVariableReference(string name)
		{
			m_Name = name;
		}
		public AttributeVariableReference(ITypedObject typedObj)
		{
			if (typedObj is Attribute)
			{
				m_Attribute = typedObj as Attribute;
			}
			else if (typedObj is Variable)
			{
				m_Variable = typedObj as Variable;
			}
			else
				m_Name = typedObj == null ? "NULL!!!" : typedObj.Name;
		}
		protected AttributeVariableReference(AttributeVariableReference attVarRef)
		{
			m_Name = attVarRef.Name;
			m_Description = attVarRef.m_Description;
			m_Attribute = attVarRef.m_Attribute;
			m_Variable = attVarRef.m_Variable;
		}
		#endregion

		#region Properties

		public string Name
		{
			get {
				if (m_Name == null)
				{
					if (m_Attribute != null )
					{
						m_Name = m_Attribute.Name;
					}
					else if (m_Variable != null)
					{
						// Variable names are shown with a leading '&', matching what
						// GetAttVarByName expects.
						m_Name = "&" + m_Variable.Name;
					}
				}
				return m_Name;
			}
		}
		public string Description 
		{
			get
			{
				if (m_Description == null)
				{
					if (m_Attribute != null)
					{
						m_Description = m_Attribute.Description;
					}
					else if (m_Variable != null)
					{
						m_Description = m_Variable.Description;
					}
				}
				return m_Description;
			}
		}
		public ITypedObject TypedObject
		{
			get 
			{
				return (m_Attribute!=null) ? m_Attribute : m_Variable;
 			}
		}
		public bool IsAttribute
		{
			get
			{
				return (m_Attribute!=null);
 			}
		}
		public bool IsVariable
		{
			get
			{
				return (m_Variable!=null);
			}
		}
		public int Identifier
		{
			get 
			{
				if (m_Attribute != null)
				{
					return m_Attribute.Key.Id;
				}
				else if (m_Variable != null)
				{
					return m_Variable.Id;
				}
				else
					return 0;
 			}
		}
		#endregion

		#region Temporary (as Transaction attributes) handling
		public static IEnumerable<Attribute> GetTemporaries( StructurePart structurePart )
		{
			foreach (TransactionAttribute trnAtt in structurePart.Root.GetAllItems<TransactionAttribute>())
			{
				if (trnAtt.Attribute.Id == 0)
				{
					yield return trnAtt.Attribute;
				}
			}
		}

		/// <summary>
		/// Matches the serial stored under TEMPORAL_ID, so it only finds temporaries whose ObjData
		/// has already been read.
		/// </summary>
		internal static Attribute FindTemporary(StructurePart structurePart, int attVarId)
		{
			foreach (TransactionAttribute trnAtt in structurePart.Root.GetAllItems<TransactionAttribute>())
			{
				Attribute temporary = trnAtt.Attribute;
				Object temporaryRef = temporary[TEMPORAL_ID];
				if (temporaryRef != null && (int)temporaryRef == attVarId)
					return temporary;
			}
			return null;
		}
		#endregion

		public string ObjData
		{
			get
			{
				if (m_Attribute != null)
				{
					if (m_Attribute.Id != 0)
						return ATTRIBUTE_PREFIX + m_Attribute.Key.Id.ToString();
					else
					{
						Object objId = m_Attribute[TEMPORAL_ID];
						if (objId == null)
						{
							// Assigned once and saved on the attribute, so repeated reads return
							// the same "tmp:" value.
							objId = g_TemporarySerial++;
							m_Attribute[TEMPORAL_ID] = objId;
						}
						return TEMPORAL_PREFIX + ((int)objId).ToString();
					}
				}
				else if (m_Variable != null)
				{
					return VARIABLE_PREFIX + m_Variable.Id.ToString();
				}
				else if (this == NONE || Name==null)
				{
					return String.Empty;
				}
				else if (Name.Length > 0 && Name[0] == '[' && Name[Name.Length-1]==']')
				{
					return Name.Substring(1, Name.Length-2);
				}
				else
				{
					return Name;
				}
			}
		}
		#region IHasEntityReferences
		public IEnumerable<EntityReferenceTo> GetReferences(ITypeDescriptorContext context)
		{
			if (m_Attribute != null)
			{
				yield return new EntityReferenceTo(m_Attribute.Key, 1, ReferenceType.PropDescriptor);
			}
		}
		#endregion

		#region Overrides
		public override bool Equals(object obj)
		{
			AttributeVariableReference other = obj as AttributeVariableReference;
			if (other == null)
			{
				return false;
			}
			// just delegate on basic objects when we can
			if (m_Attribute != null && m_Attribute.Equals(other.m_Attribute))
			{
				return true;
			}
			if (m_Variable != null && m_Variable.Equals(other.m_Variable))
			{
				return true;
			}
			if (Name != null && Name.Equals(other.Name))
			{
				return true;
			}
			return base.Equals(obj);
		}
		public override int GetHashCode()
		{
			if (m_Attribute != null)
			{
				return m_Attribute.GetHashCode();
			}
			else if (m_Variable != null)
			{
				return m_Variable.GetHashCode();
			}
			if (m_Name != null)
			{
				return m_Name.GetHashCode();
			}
			return base.GetHashCode();
		}
		public override string ToString()
		{
			return Name;
		}
		#endregion
	}
}
