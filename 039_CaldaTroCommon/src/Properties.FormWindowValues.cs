namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// The AttType of a form window's attribute as its resolvers compare it: the eDBType numbers
		/// (a structured type is GX_SDT, a compound one a business component's, GX_BUSCOMP).
		/// </summary>
		public enum AttributeType
		{
			Image = eDBType.IMAGE,
			Video = eDBType.VIDEO,
			SDT = eDBType.GX_SDT,
			CompoundSDT = eDBType.GX_BUSCOMP,
		}

		/// <summary>
		/// The window designer's UserMode: the protected (full) designer is 0, the web one 1.
		/// </summary>
		public enum WebMode
		{
			PROTECTED = 0,
			WEB = 1,
		}

		/// <summary>
		/// A form window's FormType, by the names Parts.Form.FormType stores.
		/// </summary>
		public static class FormType
		{
			public const string FormTypeText = "Text";
			public const string FormTypeMobile = "Mobile";
		}

		/// <summary>
		/// BorderStyle, numbered as HTMLATT.BorderStyle_Enum (3D is 2).
		/// </summary>
		public enum BorderStyle
		{
			Fixed3D = 2,
		}
	}
}
