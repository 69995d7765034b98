/*
 * Holds string constants naming object and application properties, such as "IsMain",
 * "ExternalName" and "Codepage"; it has no behavior of its own.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Specifier.Helper.Requests;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Types;

namespace Jalnora.Specifier.Helper
{
	public class ObjProp
	{
		public const string ISMAIN = "IsMain";
		public const string APPTITLE = "AppTitle";
		public const string APPICON = "AppIcon";
		public const string APPLOCATION = "AppLocation";
		/// <summary>
		/// Several constant identifiers differ from their values, e.g. idBUSCOMPONENT holds
		/// "BUSINESSCOMPONENT", so what matters is the string value.
		/// </summary>
		public const string idBUSCOMPONENT = "BUSINESSCOMPONENT"; 
		public const string idWEB_COMP="WEB_COMP"; 
		public const string idISBUSINESSCOMPONENT="idISBUSINESSCOMPONENT";
		public const string idURLACCESS="URLAccess";
		public const string idOBJEXTNAME = "ExternalName";
		public const string idOBJEXTNAMESPACE = "ExternalNamespace";
		public const string idLANGUAGE_CODEPAGE = "Codepage";
		public const string idINDEX_CATEGORY = "IndexCategory";
		public const string idCALL_PROTOCOL = "CALL_PROTOCOL";
	}
}
