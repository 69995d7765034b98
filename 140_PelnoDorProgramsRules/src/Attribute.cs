/*
 * Holds one attribute of a rule: its name, its value type, the data store and SQL statement that
 * produce its value, and the value itself once it has been fetched. SetType turns a one-letter
 * type code from the rule XML into an AttributeType.
 */
using System;

namespace PelnoDor.Programs.Rules
{
	public enum AttributeType
	{
		Long,
		Decimal,
		Character,
		Date,
		DateTime,
		Boolean
	}

	public class Attribute
	{
		public Attribute()
		{
		}

		public Attribute(string name, AttributeType type, string dataStoreName, string sqlStatement)
		{
			Name = name;
			Type = type;
			DataStoreName = dataStoreName;
			SqlStatement = sqlStatement;
		}

		#region Properties

		public string Name { get; set; }
		public AttributeType Type { get; set; }
		public string DataStoreName { get; set; }
		public string SqlStatement { get; set; }
		public object Value { get; set; }

		#endregion

		#region Public methods

		/// <summary>
		/// Any code other than N, R, D, T or B, including null or an empty string, falls through to
		/// Character; for example "X" becomes Character.
		/// </summary>
		public void SetType(string type)
		{
			if (type == "N")
			{
				Type = AttributeType.Long;
			}
			else if (type == "R")
			{
				Type = AttributeType.Decimal;
			}
			else if (type == "D")
			{
				Type = AttributeType.Date;
			}
			else if (type == "T")
			{
				Type = AttributeType.DateTime;
			}
			else if (type == "B")
			{
				Type = AttributeType.Boolean;
			}
			else
			{
				Type = AttributeType.Character;
			}
		}

		#endregion
	}
}
