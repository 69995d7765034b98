/*
 * Holds the string names used in security checks for the GeneXus server and knowledge base.
 * GXActions names the actions and GXResources names the resources. GXPermissions joins them as
 * "Resource.Action", so ServerManageSecurity is "Server.ManageSecurity". Every field is public
 * static and not readonly.
 */
namespace Jalnora.Common.Security
{
	/// <summary>
	/// The constructor does nothing, and every member is a static string, so an instance is never
	/// needed to read the names.
	/// </summary>
	public class GXActions
	{
		public GXActions()
		{
		}
		/// <summary>
		/// Publica la base de conocimiento.Operaciones → Abrir → Publica la Base de Conocimiento
		/// </summary>
		public static string Publish = "Publish";
		/// <summary>
		/// Administración de seguridad de GeneXus. Operaciones → Usuarios → Administrador de seguridad
		/// </summary>
		public static string ManageSecurity = "ManageSecurity";
		/// <summary>
		/// Administración GxPress de GeneXus Operaciones → Usuarios → Administrador GxPress
		/// </summary>
		public static string ManageUserControls = "ManageUserControls";

		/// <summary>
		/// Has no summary. GXPermissions combines it only with the Server resource.
		/// </summary>
		public static string ManagePatterns = "ManagePatterns";

		/// <summary>
		/// Also combined only with Server in GXPermissions.
		/// </summary>
		public static string ManageExtensibility = "ManageExtensibility";
		/// <summary>
		/// Ver los objetos de la base de conocimiento.Se debe otorgar a nivel de objeto. Propiedades del objeto → Seguridad 
		/// </summary>
		public static string View = "View";
		/// <summary>
		/// Modificar la estructura del objeto.Se debe otorgar a nivel de objeto. Propiedades del objeto → Seguridad 
		/// </summary>
		public static string Update = "Update";
		/// <summary>
		/// Realiza la publicación tanto del objeto como de la estructura del mismo en el último subnivel de seguridad que tenga.Se debe otorgar a nivel de objeto. Propiedades del objeto → Seguridad
		/// </summary>
		public static string Commit = "Commmit";
		/// <summary>
		/// Ver la documentación de un objeto.Se debe otorgar a nivel de objeto. Propiedades del objeto → Seguridad
		/// </summary>
		public static string ViewDocumentation = "ViewDocumentation";
		/// <summary>
		/// Editar la documentación de un objeto.Se debe otorgar a nivel de objeto. Propiedades del objeto → Seguridad
		/// </summary>
		public static string EditDocumentation = "EditDocumentation";
		/// <summary>
		/// Combined only with KnowledgeBase in GXPermissions.
		/// </summary>
		public static string ManageVersions = "ManageVersions";
		/// <summary>
		/// Privilegio necesario para manejar el registry de una knowledge base.
		/// </summary>
		public static string ManageLocks = "ManageLocks";
		/// <summary>
		/// Versión protegida.Operaciones → Gestión de Versiones→ Opciones de Versión
		/// </summary>
		public static string ProtectedVersion = "CommitToProtectedVersions";
		/// <summary>
		/// Eliminar la tabla
		/// </summary>
		public static string Delete = "Delete";
	}

	/// <summary>
	/// Each value is composed once, when the class is initialized, from the GXResources and
	/// GXActions fields current at that moment. Because those fields are writable, changing them
	/// later leaves the composed names here unchanged.
	/// </summary>
	public class GXPermissions
	{
		public GXPermissions()
		{
		}
		public static string ServerPublishKnowledgeBase = GXResources.Server + "." + GXActions.Publish;
		public static string ServerManageSecurity = GXResources.Server + "." + GXActions.ManageSecurity;
		public static string ServerManageUserControls = GXResources.Server + "." + GXActions.ManageUserControls;
		public static string ServerManagePatterns = GXResources.Server + "." + GXActions.ManagePatterns;
		public static string ServerManageExtensibility = GXResources.Server + "." + GXActions.ManageExtensibility;
		public static string KnowledgeBaseView = GXResources.KnowledgeBase + "." + GXActions.View;
		public static string KnowledgeBaseUpdate = GXResources.KnowledgeBase + "." + GXActions.Update;
		public static string KnowledgeBaseCommit = GXResources.KnowledgeBase + "." + GXActions.Commit;
		public static string KnowledgeBaseViewDocumentation = GXResources.KnowledgeBase + "." + GXActions.ViewDocumentation;
		public static string KnowledgeBaseEditDocumentation = GXResources.KnowledgeBase + "." + GXActions.EditDocumentation;
		/// <summary>
		/// ManageSecurity is paired with both resources, giving "Server.ManageSecurity" and
		/// "KnowledgeBase.ManageSecurity".
		/// </summary>
		public static string KnowledgeBaseManageSecurity = GXResources.KnowledgeBase + "." + GXActions.ManageSecurity;
		public static string KnowledgeBaseManageVersions = GXResources.KnowledgeBase + "." + GXActions.ManageVersions;
		public static string KnowledgeBaseManageLocks = GXResources.KnowledgeBase + "." + GXActions.ManageLocks;
		/// <summary>
		/// The action's value differs from its field name, so this yields
		/// "KnowledgeBase.CommitToProtectedVersions".
		/// </summary>
		public static string KnowledgeBaseProtectedVersion = GXResources.KnowledgeBase + "." + GXActions.ProtectedVersion;
		public static string KnowledgeBaseDelete = GXResources.KnowledgeBase + "." + GXActions.Delete;
	}

	/// <summary>
	/// Only Server and KnowledgeBase feed GXPermissions.
	/// </summary>
	public class GXResources
	{
		public GXResources()
		{
		}
		/// <summary>
		/// Kept separate from Server, and not used in any name composed by GXPermissions.
		/// </summary>
		public static string ServerAppName = "GX:Server";

		public static string Server = "Server";		
		/// <summary>
		/// Base de conocimiento, ambiente que se abre al ingresar a GeneXus
		/// </summary>
		public static string KnowledgeBase = "KnowledgeBase";
	}
}
