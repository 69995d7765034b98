/*
 * Turns one database column into an analysis attribute. Callers fill in the properties, then
 * Execute builds a GXAttribute through CreateAttribute and adds it to the global attribute list
 * unless that name is already there. It then attaches the attribute to whichever table, data view,
 * report, transaction and transaction level is registered under ObjectName, looking each up in the
 * shared Action registries. Canceled skips all of this; AddOnlySubtype skips the registration but
 * still runs ParticularExecute, the hook subclasses override.
 */
using System;
using System.Collections;
using Jalnora.ReverseEngineering.Config.Util;
using Jalnora.ReverseEngineering.Core.GX;
using Jalnora.ReverseEngineering.Core.DB;

namespace Jalnora.ReverseEngineering.Core.Actions
{
	public class AddAttributeAction : AddAction
	{
		private string externalName;
		private string attributeName;
		private string columnHeading;
		private string columnText;
		private string attributeDescription;
		private string attributeType;
		private long attributeLength;
		private int attributeDecimals;
		private bool isPrimaryKey;
		private bool isForeignKey;
		private bool allowNulls;
		private bool autonumber;
		private bool enumerated;
		private ArrayList enumValues;
		private string valueRange;
		private int attributePosition;
		protected bool canceled;
		protected bool addOnlySubtype;
		private bool isSigned;
		private string ddsType;

		public AddAttributeAction()
		{
			canceled = false;
			addOnlySubtype = false;
			enumValues = new ArrayList();
			// Only valueRange gets an empty default. columnHeading and columnText start as null,
			// and CreateAttribute calls Equals on them, so callers must set them, even to an empty
			// string, before Execute.
			valueRange = "";
		}

		public string ExternalName
		{
			get
			{
				return externalName;
			}
			set
			{
				externalName = value;
			}
		}

		public string AttributeName
		{
			get
			{
				return attributeName;
			}
			set
			{
				attributeName = value;
			}
		}

		public string ColumnHeading
		{
			get
			{
				return columnHeading;
			}
			set
			{
				columnHeading = value;
			}
		}

		public string ColumnText
		{
			get
			{
				return columnText;
			}
			set
			{
				columnText = value;
			}
		}

		public string AttributeDescription
		{
			get
			{
				return attributeDescription;
			}
			set
			{
				attributeDescription = value;
			}
		}

		public string AttributeType
		{
			get
			{
				return attributeType;
			}
			set
			{
				attributeType = value;
			}
		}

		public long AttributeLength
		{
			get
			{
				return attributeLength;
			}
			set
			{
				attributeLength = value;
			}
		}

		public int AttributeDecimals
		{
			get
			{
				return attributeDecimals;
			}
			set
			{
				attributeDecimals = value;
			}
		}

		public bool IsPrimaryKey
		{
			get
			{
				return isPrimaryKey;
			}
			set
			{
				isPrimaryKey = value;
			}
		}

		public bool IsForeignKey
		{
			get
			{
				return isForeignKey;
			}
			set
			{
				isForeignKey = value;
			}
		}

		public bool AllowNulls
		{
			get
			{
				return allowNulls;
			}
			set
			{
				allowNulls = value;
			}
		}

		public bool Autonumber
		{
			get
			{
				return autonumber;
			}
			set
			{
				autonumber = value;
			}
		}

		public bool Enumerated
		{
			get
			{
				return enumerated;
			}
			set
			{
				enumerated = value;
			}
		}

		public ArrayList EnumValues
		{
			get
			{
				return enumValues;
			}
			set
			{
				enumValues = value;
			}
		}

		public string ValueRange
		{
			get
			{
				return valueRange;
			}
			set
			{
				valueRange = value;
			}
		}

		public int AttributePosition
		{
			get
			{
				return attributePosition;
			}
			set
			{
				attributePosition = value;
			}
		}

		public bool Canceled
		{
			get
			{
				return canceled;
			}
			set
			{
				canceled = value;
			}
		}

		public bool AddOnlySubtype
		{
			get
			{
				return addOnlySubtype;
			}
			set
			{
				addOnlySubtype = value;
			}
		}

		public bool IsSigned
		{
			get
			{
				return isSigned;
			}
			set
			{
				isSigned = value;
			}
		}

		public string DdsType
		{
			get
			{
				return ddsType;
			}
			set
			{
				ddsType = value;
			}
		}

		public override string Message
		{
			get
			{
				return "Adding attribute " + attributeName + " to " + objectName;
			}
		}

		public override void Execute()
		{
			if (!canceled)
			{
				if (!addOnlySubtype)
				{
					if (isForeignKey)
					{
						// A foreign key takes the analysis key name of its database column before
						// the attribute is built, so the global lookup and every container use
						// that name.
						RefreshAttributeName();
					}
					GXAttribute attribute = CreateAttribute();
					// If an attribute with the same name is already registered, that one is kept,
					// and only an Autonumber of true is copied onto it, never a false. The newly
					// built object is still attached to the containers below.
					GXAttribute att = DVGSystemClass.Instance.GetGXAttribute(attribute.Name);
					if (att == null)
					{
						DVGSystemClass.Instance.GXAttributes.Add(attribute);
					}
					else if (attribute.Autonumber) {
                        att.Autonumber = true;
                    }
					GXTable table = GetTable(objectName);
					if (table != null)
					{
						table.Attributes.Add(attribute);
					}
					// Data views hold a wrapper that carries both the external name and the
					// analysis name around the same attribute object.
					GXDVAttribute dvattribute = new GXDVAttribute();
					dvattribute.ExtName = externalName;
					dvattribute.Name = attributeName;
					dvattribute.Attribute = attribute;
					attribute.ExternalName = externalName;
					GXDataView dv = GetDataView(objectName);
					if (dv != null)
					{
						dv.Attributes.Add(dvattribute);
					}
					// Reports get the attribute only for data views with a blank
					// AssociatedTableName, and only in the VALLEVAN product.
					if ((dv != null) && (dv.AssociatedTableName.Trim().Equals("") && DVGSystemClass.Product.Equals(DVGSystemClass.Products.VALLEVAN)))
					{
						GXReport report = GetReport(objectName);
						if (report != null)
						{
							report.Attributes.Add(attribute);
						}
					}
					GXTransaction trn = GetTransaction(objectName);
					if (trn != null)
					{
						trn.Attributes.Add(attribute);
					}

                    // Transaction levels get the attribute only when the IdentifyMLevelTrns
                    // setting is on.
                    if (DVGSystemClass.Instance.Settings.IdentifyMLevelTrns) {
                        GXTransactionLevel level = GetTransactionLevel(objectName);
                        if (level != null)
                        {
                            level.Attributes.Add(attribute);
                        }
                    }
				}
				// Runs for every action that is not canceled, including AddOnlySubtype ones that
				// skipped all the registration above.
				ParticularExecute();
			}
		}
		
		/// <summary>
		/// A hook for subclasses; it is empty here.
		/// </summary>
		public virtual void ParticularExecute(){
		}

		/// <summary>
		/// Empty heading and text fall back to the attribute name split by
		/// StringUtil.SeparateLowersUppers. A null description is turned into an empty string in
		/// the field itself. With UseDatabaseDescriptions on, a non-empty database description
		/// wins, then the split external name. With the setting off, or with both empty, the split
		/// attribute name is used. EnumValues is assigned by reference, so the attribute shares
		/// this action's list.
		/// </summary>
		private GXAttribute CreateAttribute()
		{
			GXAttribute xatt = new GXAttribute();
			GXDataType type = new GXDataType();
			type.Type = attributeType;
			type.Length = attributeLength;
			type.Decimals = attributeDecimals;
			xatt.DataType = type;
			xatt.Name = attributeName;
			if (!(columnHeading.Equals("")))
			{
				xatt.ColumnHeading = columnHeading;
			}
			else
			{
				xatt.ColumnHeading = StringUtil.SeparateLowersUppers(attributeName);
			}
			if (!(columnText.Equals("")))
			{
				xatt.ColumnText = columnText;
			}
			else
			{
				xatt.ColumnText = StringUtil.SeparateLowersUppers(attributeName);
			}
			if (attributeDescription == null)
			{
				attributeDescription = "";
			}
			if (!(attributeDescription.Equals("")) && DVGSystemClass.Instance.Settings.UseDatabaseDescriptions)
			{
				xatt.Description = attributeDescription;
			}
			else if (attributeDescription.Equals("") && DVGSystemClass.Instance.Settings.UseDatabaseDescriptions && externalName != null && externalName.Length > 0)
			{
				xatt.Description = StringUtil.SeparateLowersUppers(externalName);
			}
			else
			{
				xatt.Description =  StringUtil.SeparateLowersUppers(attributeName);
			}
			// Local descriptions are filled in only for the VALLEVAN product.
			if (DVGSystemClass.Product == DVGSystemClass.Products.VALLEVAN)
			{
				xatt.LocalDescription = GetLocalDescription(xatt.Description);
			}
			xatt.IsPrimaryKey = isPrimaryKey;
			xatt.IsForeignKey = isForeignKey;
			xatt.Position = attributePosition;
			xatt.AllowNulls = allowNulls;
			xatt.Autonumber = autonumber;
			xatt.Enumerated = enumerated;
			xatt.EnumValues = enumValues;
			xatt.ValueRange = valueRange;
			xatt.IsSigned = isSigned;
			xatt.DdsType = ddsType;
			return xatt;
		}

		/// <summary>
		/// With UseDatabaseDescriptions on, removes objectName from the attribute name and splits
		/// what remains; with it off, removes objectName from the given description. A result equal
		/// to the description is returned as an empty string.
		/// </summary>
		private string GetLocalDescription(string description)
		{
			string localDescription = "";
			if (DVGSystemClass.Instance.Settings.UseDatabaseDescriptions)
			{
				localDescription = StringUtil.SeparateLowersUppers(StringUtil.RemoveSubstring(attributeName, objectName));
			}
			else
			{
				localDescription = StringUtil.RemoveSubstring(description, objectName);
			}
			if (localDescription.Equals(description))
			{
				localDescription = "";
			}
			return localDescription;
		}

		/// <summary>
		/// Resolves the database object by externalObjectName and its column by externalName, then
		/// overwrites attributeName with that column's AnalysisKeyName.
		/// </summary>
		private void RefreshAttributeName(){
			DBObject obj = DVGSystemClass.Instance.GetSelectedObject(externalObjectName);
			DBAttribute att = obj.GetAttribute(externalName);
			attributeName = att.AnalysisKeyName;
		}

		public override string ToString(){
			return "Add " + this.attributeName + ", type: " + attributeType + " in " + this.ObjectName;
		}
	}
}
