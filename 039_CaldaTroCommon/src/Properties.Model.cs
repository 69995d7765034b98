namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Keys of the model's integrated security properties; each key is the property's own name.
		/// </summary>
		public class Model
		{
			public const string EnableIntegratedSecurity = "EnableIntegratedSecurity";
			public const string IntegratedSecurityLoginWeb = "IntegratedSecurityLoginWeb";
			public const string IntegratedSecurityNotAuthorizedWeb = "IntegratedSecurityNotAuthorizedWeb";
			public const string IntegratedSecurityLoginSD = "IntegratedSecurityLoginSD";
			public const string IntegratedSecurityNotAuthorizedSD = "IntegratedSecurityNotAuthorizedSD";
			public const string IntegratedSecurityChangePasswordObjectSD = "IntegratedSecurityChangePasswordObjectSD";
			public const string IntegratedSecurityCompleteUserDataObjectSD = "IntegratedSecurityCompleteUserDataObjectSD";
		}
	}
}
