/*
 * Checks a proposed attribute length against the attribute's custom type. Values that are not int
 * are rejected, and a numeric length may not exceed the KB's MAX_NUMERIC_LEN. A date length must
 * be 8, and a datetime length must match the date format. An int passes for any other type, or
 * when there is no custom type.
 */
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class AttLengthValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (value is int)
			{
				CustomTypes.AttCustomType att = propertyBag.GetPropertyValue<CustomTypes.AttCustomType>("ATTCUSTOMTYPE");
				
				if (att != null)
				{
					eDBType type = (eDBType)att.DataType;

					var model = PropertyContextHelper.GetModel(propertyBag);

					// With MAX_NUMERIC_LEN at 18, for example, a numeric length of 19 fails and 18
					// passes.
					if (type == eDBType.NUMERIC && (int)value > model.KB.Properties.GetPropertyValue<int>("MAX_NUMERIC_LEN"))
					{
						return false;
					}
					else if (type == eDBType.DATE)
					{
						if ((int)value != 8)
						{
							return false;
						}
					}
					else if (type == eDBType.DATETIME)
					{
						// Each format requires one length: 10 for long, 8 for short and 0 for
						// none. A format outside these three matches no clause, so any length
						// passes.
						string format = propertyBag.GetPropertyValue<string>("idDATEFORMAT");

						if (format == "idDATEFORMAT_LONG" && (int)value != 10 || 
							format == "idDATEFORMAT_SHORT" && (int)value != 8 ||
							format == "idDATEFORMAT_NONE" && (int)value != 0) 
						{
							return false;
						}
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Names IS_SUBTYPE as the only property this check depends on.
		/// </summary>
		public string[] GetDependencies()
		{
			return new string[] {"IS_SUBTYPE"};
		}

		#endregion
	}
}
