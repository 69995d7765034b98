using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Properties;
using CaldaTro.Common.Services;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// The default of PROP_SDT_ITEM_OBJECT: the structure member a control shows, named by its
	/// FieldSpecifier (a member path such as "&amp;Customer.Address.City" in stored form).
	/// </summary>
	public class SdtItemObjectDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			string fieldSpecifier = PropertyAccessor.GetValueString(properties, "FieldSpecifier");
			KBObject obj = ResolverHelper.GetObject(properties);
			if (string.IsNullOrEmpty(fieldSpecifier) || obj == null)
				return false;

			ParserInfo info = new ParserInfo(obj, ParserType.Default);
			value = GetMember(info, CalroRaServices.Language.CreateEngine().ConvertSourceToString(info, fieldSpecifier));
			return value != null;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		/// <summary>
		/// The structure item a member path names (an SDT item, say); null when the path names
		/// no structure member.
		/// </summary>
		public static object GetMember(ParserInfo info, string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			IMemberInfo member = CalroRaServices.Language.CreateManager(info.Model).ResolveMember(info, name);
			StructuredTypeInfo type = member != null ? member.Type as StructuredTypeInfo : null;
			return type != null ? type.Item : null;
		}
	}
}
