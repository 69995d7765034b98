using System;
using System.Xml;
using System.Collections;
using System.Drawing.Design;
using System.ComponentModel;

using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Config;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Config.Properties;

namespace Jalnora.ReverseEngineering.Core.Rules
{
	/// <summary>
	/// Summary description for AddRelationRule.
	/// </summary>
	public class AddRelationRule : Rule
	{
		/// <summary>
		/// Shared by all instances. AttributesEditor uses it, and while it is null, editing returns
		/// the value unchanged.
		/// </summary>
		static IPropertyEditor propertyEditor;

		string toTableName;
		ForeignKeyAttributes attributes;
		
		public AddRelationRule() : base()
		{
			toTableName = "";
			attributes = new ForeignKeyAttributes();

			ruleScope = ApplicationScope.ANALYZE_ATTRIBUTES;
			
			// Drops the "Matching" entry from the properties as they stand after the base
			// constructor, since MatchObjectName below accepts every name.
			properties.Remove("Matching");
		}

		public static IPropertyEditor PropertyEditor
		{
			set{propertyEditor = value;}
			get{return propertyEditor;}
		}

		public string ToTableName
		{
			set{toTableName = value;}
			get{return toTableName;}
		}

		public ForeignKeyAttributes Attributes
		{
			get
			{
				return attributes;
			}
		}


		/// <summary>
		/// Every object name matches, so the only filter left in Apply is IsOKWithConditions.
		/// </summary>
		public override bool MatchObjectName()
		{
			return true;
		}

		/// <summary>
		/// obj must be a DBTable, because it is cast to one. If GetFKId returns 3, both the index
		/// and the foreign key are named "USERFK_3". Pairs whose from attribute is missing from the
		/// table are skipped.
		/// </summary>
		public override void Apply(object obj, string tblName)
		{
			if(IsOKWithConditions(obj, tblName))
			{
				DBIndex index = new DBIndex();
				index.Name = "USERFK_" + (((DBTable)obj).GetFKId());
				index.ExternalName = index.Name;
				index.UniqueDuplicate = "Duplicate";
				DBForeignKey newFk = new DBForeignKey(index.Name, toTableName);				
				DBAttribute att;
				DBFKAttribute fkAtt;
				foreach(ForeignKey fk in attributes)
				{
					att = ((DBObject)obj).GetAttribute(fk.fromAttName);
					if(att != null)
					{
						fkAtt = null;
						// An attribute that is already a foreign key is reused, so it gains
						// another reference. Otherwise it is wrapped in a DBFKAttribute that
						// replaces it in the table's attribute list, so the table holds the
						// foreign-key form.
						if(att.IsForeignKey)
						{
							fkAtt = (DBFKAttribute)att;
						}
						else
						{
							fkAtt = new DBFKAttribute(att);
							fkAtt.IsForeignKey = true;
							((DBTable)obj).Attributes.Replace(att, fkAtt);
						}

						fkAtt.ForeignKeys.Add(new DBAttributeFK(index.Name, toTableName, fk.toAttName));
						newFk.FKAttributes.Add(fkAtt);
						AddIndexAttribute(index, fk.fromAttName);  
					}
				}
				((DBTable)obj).ForeignKeys.Add(newFk);				
				if(index.Attributes.Count > 0)
				{
					((DBTable)obj).Indexes.Add(index);
				}
			}
		}

		/// <summary>
		/// Index columns are always added in ascending order.
		/// </summary>
		void AddIndexAttribute(DBIndex index, string attName)
		{
			AttributeOrder att = new AttributeOrder();
			att.attributeName = attName;
			att.order = "Ascending";
			index.Attributes.Add(att);
		}
		
		public override void Undo(object obj, string tblName)
		{
		}

		public override string ToString()
		{
			string str = "Add Relation from " + objName + " to " + toTableName;
			return str;
		}

		/// <summary>
		/// Writes the element layout that FromXml and ReadRuleRelations read back: FromTableName,
		/// ToTableName and Relations, with one Relation per pair.
		/// </summary>
		public override void ToXml(XmlTextWriter writer)
		{
			writer.WriteStartElement("AddRelationRule");
			writer.WriteElementString("FromTableName", objName);
			writer.WriteElementString("ToTableName", toTableName);
			writer.WriteStartElement("Relations");
			foreach(ForeignKey fk in attributes)
			{
				writer.WriteStartElement("Relation");
				writer.WriteElementString("FromAttribute", fk.fromAttName);
				writer.WriteElementString("ToAttribute", fk.toAttName);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WriteEndElement();
		}

		/// <summary>
		/// Element names are matched at any depth, and reading stops at the AddRelationRule end
		/// tag. Loaded pairs are appended to the current list, not put in its place.
		/// </summary>
		public override void FromXml(XmlTextReader reader)
		{
			while(reader.Read())
			{
				XmlNodeType nType = reader.NodeType;

				if(nType.Equals(XmlNodeType.Element))
				{
					string name = reader.Name;

					if(name.Equals("FromTableName"))
					{
						objName = reader.ReadString();
					}

					if(name.Equals("ToTableName"))
					{
						toTableName = reader.ReadString();
					}

					if(name.Equals("Relations"))
					{
						ReadRuleRelations(reader);
					}				
				}

				if(nType.Equals(XmlNodeType.EndElement))
				{
					string name = reader.Name;
					if(name.Equals("AddRelationRule"))
						break;
				}
			}
		}

		/// <summary>
		/// A Relation start tag creates the pair, the next attribute elements fill it, and its end
		/// tag appends it. FromAttribute and ToAttribute must therefore sit inside a Relation, or
		/// fk is still null. Reading stops at the Relations end tag.
		/// </summary>
		private void ReadRuleRelations(XmlTextReader reader)
		{
			XmlNodeType nType;
			string name;

			ForeignKey fk = null;

			while(reader.Read())
			{
				nType = reader.NodeType;
				if(nType.Equals(XmlNodeType.Element))
				{
					name = reader.Name;

					if(name.Equals("Relation"))
					{
						fk = new ForeignKey();
					}

					if(name.Equals("FromAttribute"))
					{
						fk.fromAttName = reader.ReadString();
					}
					if(name.Equals("ToAttribute"))
					{
						fk.toAttName = reader.ReadString();
					}
				}
				if(nType.Equals(XmlNodeType.EndElement))
				{
					name = reader.Name;
					if(name.Equals("Relation"))
					{
						attributes.Add(fk);
					}
					if(name.Equals("Relations"))
					{
						break;
					}
				}
			}			
		}

		/// <summary>
		/// Replaces the whole collection with three entries. The Attributes entry holds this rule's
		/// own list object, so edits made through it change the rule directly.
		/// </summary>
		public override void InitializeProperties()
		{
			CustomProperty objProp = null;

			properties = new CustomPropertyCollection();

			objProp = new CustomProperty("FromTableName", Core.Resources.CustomProperties.FromTableName, 
				Core.Resources.CustomProperties.FromTableNameDescription, Jalnora.ReverseEngineering.Core.Resources.CustomProperties.CategoryRuleInformation, "", false, true, 0);
			objProp.Converter = new DBObjectsConverter();
			properties.Add(objProp);

			objProp = new CustomProperty("ToTableName", Core.Resources.CustomProperties.ToTableName,
				Core.Resources.CustomProperties.ToTableNameDescription, Jalnora.ReverseEngineering.Core.Resources.CustomProperties.CategoryRuleInformation, "", false, true, 0);
			objProp.Converter = new DBObjectsConverter();
			properties.Add(objProp); 

			objProp = new CustomProperty("Attributes", Core.Resources.CustomProperties.RelationAttributes,
				Core.Resources.CustomProperties.RelationAttributesDescription, Jalnora.ReverseEngineering.Core.Resources.CustomProperties.CategoryRuleInformation, "", false, true, 0);
			objProp.Value = attributes;
			objProp.Editor = new AttributesEditor(objProp);
			objProp.Descriptor = new AttributesDescriptor(objProp);
			properties.Add(objProp);							
		}

		public override void ObjectToProperties()
		{
			properties.GetProperty("FromTableName").Value = objName;
			properties.GetProperty("ToTableName").Value = toTableName;
			properties.GetProperty("Attributes").Value = attributes;
		}

		/// <summary>
		/// Both table values must be non-null for ToString, and the Attributes value must be a
		/// ForeignKeyAttributes, or the cast throws.
		/// </summary>
		public override void PropertiesToObject()
		{
			objName = properties.GetProperty("FromTableName").Value.ToString();
			toTableName = properties.GetProperty("ToTableName").Value.ToString();
			attributes = (ForeignKeyAttributes)properties.GetProperty("Attributes").Value;
		}

		public override void RefreshProperties()
		{

		}

		#region DBObjectsConverter Class

		/// <summary>
		/// The array is sized by the count of all selected objects, but only tables fill it. For
		/// example, 5 selected objects of which 3 are tables leave the last 2 entries null. The
		/// values reflect the selection at the time the converter is built.
		/// </summary>
		public class DBObjectsConverter : CustomStringConverter
		{
			public DBObjectsConverter() : base()
			{
				int size = DVGSystemClass.Instance.SelectedObjects.Count;
				valuesArray = new string[size];
				int cont = 0;
				foreach(DBObject dbObj in DVGSystemClass.Instance.SelectedObjects)
				{
					if(dbObj.IsTable())
					{
						valuesArray[cont++] = dbObj.ExternalName;
					}
				}
			}
		} 

		#endregion

		#region AttributesDescriptor Class

		public class AttributesDescriptor : CustomPropertyDescriptor
		{
			CustomProperty prop;
			/// <summary>
			/// Reads and writes the wrapped property's value and ignores the component passed in.
			/// </summary>
			public AttributesDescriptor(CustomProperty prop) : base(ref prop)
			{
				this.prop = prop;
			}

			public override object GetValue(object component)
			{
				return prop.Value;
			}

			public override void SetValue(object component, object value)
			{
				prop.Value = value;
			}

			public override Type PropertyType
			{
				get{return typeof(ForeignKeyAttributes);}
			}
		}

		#endregion
		
		#region AttributesEditor Class

		public class AttributesEditor : CustomPropertyEditor
		{
			CustomProperty prop;

			public AttributesEditor(CustomProperty prop) : base(1, 4)
			{
				this.prop = prop;
			}
			
			/// <summary>
			/// When a static editor is set, it edits prop in place and the updated prop.Value is
			/// returned. Otherwise the incoming value comes back unchanged.
			/// </summary>
			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				if(propertyEditor != null)
				{
					propertyEditor.EditProperty(prop);
					value = prop.Value;
				}
				return value;
			}
		}

		#endregion
		
		#region ForeignKeyAttributes Class

		/// <summary>
		/// Class for ForeignKey attributes.
		/// </summary>
		public class ForeignKeyAttributes : CollectionBase 
		{
			public void Add(ForeignKey fk)
			{
				List.Add(fk);
			}

			public ForeignKey this[int index]
			{
				get
				{
					return (ForeignKey)List[index];
				}

				set
				{
					List[index] = value;
				}
			}
		}
		#endregion
		#region ForeignKey Class
		/// <summary>
		/// Foreign Key class.
		/// </summary>
		public class ForeignKey
		{
			public string fromAttName;
			public string toAttName;

			public ForeignKey()
			{
				fromAttName = "";
				toAttName = "";
			}
			
			public ForeignKey(string fromAtt, string toAtt)
			{
				fromAttName = fromAtt;
				toAttName = toAtt;
			}
		}
		#endregion
	}
}
