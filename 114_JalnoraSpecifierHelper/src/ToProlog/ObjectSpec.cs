using System.Globalization;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers;

namespace Jalnora.Specifier.Helper.ToProlog
{
	/// <summary>
	/// Facts about the object being specified, asserted when its specification starts.
	/// </summary>
	public static class ObjectSpec
	{
		/// <summary>
		/// When integrated security is on and the object asks for authorization ("SecurityHigh"),
		/// one obj_security_permission_i(Name, Type, Category) fact per default permission of the
		/// object, as smart device panels write theirs.
		/// </summary>
		public static void AssertPermissions(KBObject obj)
		{
			if (obj == null || !BLServices.IsIntegratedSecurityAvailable)
				return;
			if (obj.GetPropertyValue<string>("IntegratedSecurityLevel") != "SecurityHigh")
				return;

			foreach (ObjectPermissionDefinition permission in BLServices.IntegratedSecurity.GetObjectDefaultPermissions(obj))
			{
				Global.Prolog.Assert(string.Format(CultureInfo.InvariantCulture, "obj_security_permission_i({0}, {1}, {2})",
					PrologFormat.ToString(permission.Name),
					PrologFormat.ToString(ObjectSpecConstants.GetPermissionType(permission)),
					PrologFormat.ToString(ObjectSpecConstants.GetCategory(permission))));
			}
		}
	}
}
