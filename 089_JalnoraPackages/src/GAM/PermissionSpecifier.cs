using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using Newtonsoft.Json;

namespace Jalnora.Packages.GAM
{
	/// <summary>
	/// The permissions of the specified objects, kept in the KB's security directory (one file per program,
	/// GAMConstants.Values.AllProgramExtensions) until the next compile registers them in the GAM repository
	/// (IntegratedSecurityService.OnProcessPermissions).
	/// </summary>
	internal static class PermissionSpecifier
	{
		private const string SECURITY_DIRECTORY_NAME = "Security";

		public static string GetSecurityDirectory(KnowledgeBase kb)
		{
			return GetSecurityDirectory(kb, false);
		}

		public static string GetSecurityDirectory(KnowledgeBase kb, bool create)
		{
			string directory = Path.Combine(kb.Location, SECURITY_DIRECTORY_NAME);
			if (create && !Directory.Exists(directory))
				Directory.CreateDirectory(directory);
			return directory;
		}

		/// <summary>
		/// Writes the object's default permissions (none: its file is removed).
		/// </summary>
		public static void WritePermission(KBObject obj)
		{
			List<ObjectPermissionDefinition> permissions = BLServices.IntegratedSecurity.GetObjectDefaultPermissions(obj).ToList();
			string file = Path.Combine(GetSecurityDirectory(obj.KB, true), obj.QualifiedName.ToString() + GAMConstants.Values.PermissionExtension);
			if (permissions.Count == 0)
			{
				if (File.Exists(file))
					File.Delete(file);
				return;
			}
			File.WriteAllText(file, JsonConvert.SerializeObject(permissions.Select(p => new { p.Name, p.Description, Type = p.Type.ToString(), Category = p.Category.ToString(), p.ProgramName }), Formatting.Indented));
		}
	}
}
