/*
 * Holds one piece of process data that a rule refers to: its name, its base type and the value
 * loaded for the current process instance. SetType maps a one-letter code from the rule XML, and
 * any unrecognised code becomes Character.
 */
using System;

namespace PelnoDor.Programs.Rules
{
	public class RelevantData
	{
		public RelevantData()
		{
		}

		public RelevantData(string name, BasicDataType type)
		{
			Name = name;
			Type = type;
		}

		#region Properties

		public string Name { get; set; }
		public BasicDataType Type { get; set; }
		public object Value { get; set; }

		#endregion

		#region Public methods

		public void SetType(string type)
		{
			if (type == "N")
			{
				Type = BasicDataType.Numeric;
			}
			else if (type == "D")
			{
				Type = BasicDataType.Date;
			}
			else if (type == "T")
			{
				Type = BasicDataType.DateTime;
			}
			else if (type == "B")
			{
				Type = BasicDataType.Boolean;
			}
			else
			{
				Type = BasicDataType.Character;
			}
		}

		#endregion

	}
}
