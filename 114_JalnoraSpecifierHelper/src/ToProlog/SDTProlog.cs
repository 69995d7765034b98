/*
 * Holds the Prolog predicate templates and property names for structured and external types. Each
 * predicate uses doubled braces, so a first string.Format fills the key and ordinal and leaves {0}
 * and {1} for the property name and value. For example, MemberPredicate with k and 3 gives
 * struct_dt_elem_i(k, 3, {0}, {1}). The property constants fill that name slot, and TrueValue is
 * the value asserted for collections.
 */
#region Using Directives

using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Collections;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Helpers;

#endregion

namespace Jalnora.Specifier.Helper.ToProlog
{
	class SDTProlog
	{
		public const string ClassPredicate = "struct_dt_i({0}, {{0}}, {{1}})";
		public const string MemberPredicate = "struct_dt_elem_i({0}, {1}, {{0}}, {{1}})";
		public const string MethodPredicate = "struct_dt_method_i({0}, {1}, {{0}}, {{1}})";
		public const string ParameterPredicate = "struct_dt_param_i({0}, {1}, {{0}}, {{1}})";

		public const string AttributeIdProperty = "attributeid";
		public const string BasedonProperty = "basedon";
		public const string CamelnameProperty = "camelname";
		public const string CollectionProperty = "collection";
		public const string DatatypeProperty = "datatype";
		public const string DecimalsProperty = "decimals";
		public const string SignProperty = "sign";
		public const string KeyProperty = "key";
		public const string LengthProperty = "length";
		public const string LvlProperty = "lvl";
		public const string NameProperty = "name";
		public const string NamespaceProperty = "namespace";
		public const string TypeProperty = "type";
		public const string ExternalTypeProperty = "externalType";
		public const string PictureProperty = "pic";
		public const string SignificantName = "significantName";
		public const string IsAdditionalAttri = "isadd";
		public const string TrueValue = "True";
	}
}
