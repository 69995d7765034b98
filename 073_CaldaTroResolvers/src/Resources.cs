/*
 * Gives typed, read-only access to named strings in one embedded resource set. Each property
 * passes its own key and the current Culture to a ResourceManager that is created lazily. The
 * manager is built on first use from the assembly containing this class and then reused by every
 * property. The strings themselves are not cached, so each read goes back to the manager and picks
 * up a Culture change at once.
 */
using System.Globalization;
using System.Resources;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The strings of the resource set "CaldaTro.Resolvers.Resources" (Resources.resx) that this assembly's resolvers and loaders read by name; the resolver base classes read the same set through their own ResourceManager.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Null until the ResourceManager getter first runs; after that it holds the one manager
		/// that every property shares.
		/// </summary>
		private static ResourceManager s_resourceManager;

		internal static ResourceManager ResourceManager
		{
			get
			{
				// The base name must match the embedded resource's namespace-qualified name;
				// typeof(Resources).Assembly selects the assembly this class is compiled into,
				// whichever assembly the caller is in.
				if (s_resourceManager == null)
					s_resourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", typeof(Resources).Assembly);
				return s_resourceManager;
			}
		}

		/// <summary>
		/// Left null unless set; ResourceManager.GetString with a null culture uses the calling
		/// thread's current UI culture, so by default strings follow that thread's setting.
		/// </summary>
		internal static CultureInfo Culture { get; set; }

		internal static string RelevantDataCategory
		{
			// Each getter passes its own property name as the key. A key absent from the resource
			// set yields null rather than an exception, so a mismatched key shows up as a null
			// string.
			get { return ResourceManager.GetString("RelevantDataCategory", Culture); }
		}

		internal static string RelevantDataCategory_GXSpec_EventsHandling
		{
			get { return ResourceManager.GetString("RelevantDataCategory_GXSpec_EventsHandling", Culture); }
		}

		/// <summary>
		/// The _DESCRIPTION entries follow the same pattern: property name and key string are
		/// identical, and changing one without the other makes the getter read a different key.
		/// </summary>
		internal static string Guid_DESCRIPTION
		{
			get { return ResourceManager.GetString("Guid_DESCRIPTION", Culture); }
		}

		internal static string Id_DESCRIPTION
		{
			get { return ResourceManager.GetString("Id_DESCRIPTION", Culture); }
		}

		internal static string Name_DESCRIPTION
		{
			get { return ResourceManager.GetString("Name_DESCRIPTION", Culture); }
		}

		internal static string ATTCUSTOMTYPE_DESCRIPTION
		{
			get { return ResourceManager.GetString("ATTCUSTOMTYPE_DESCRIPTION", Culture); }
		}

		internal static string PWFAttIsParameter_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFAttIsParameter_DESCRIPTION", Culture); }
		}

		internal static string PWFAttParamAccess_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFAttParamAccess_DESCRIPTION", Culture); }
		}

		internal static string Length_DESCRIPTION
		{
			get { return ResourceManager.GetString("Length_DESCRIPTION", Culture); }
		}

		internal static string PWFAttInitValue_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFAttInitValue_DESCRIPTION", Culture); }
		}

		internal static string PWFAttConst_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFAttConst_DESCRIPTION", Culture); }
		}

		internal static string PWFAttDim_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFAttDim_DESCRIPTION", Culture); }
		}

		internal static string Decimals_DESCRIPTION
		{
			get { return ResourceManager.GetString("Decimals_DESCRIPTION", Culture); }
		}

		internal static string Signed_DESCRIPTION
		{
			get { return ResourceManager.GetString("Signed_DESCRIPTION", Culture); }
		}

		internal static string PWFOnDataChange_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFOnDataChange_DESCRIPTION", Culture); }
		}

		internal static string RoleCategory
		{
			get { return ResourceManager.GetString("RoleCategory", Culture); }
		}

		/// <summary>
		/// Role entries come as separate DISPLAYNAME and DESCRIPTION keys read independently, so if
		/// one of a pair is missing only that getter returns null.
		/// </summary>
		internal static string PWFRoleParent_DISPLAYNAME
		{
			get { return ResourceManager.GetString("PWFRoleParent_DISPLAYNAME", Culture); }
		}

		internal static string PWFRoleParent_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFRoleParent_DESCRIPTION", Culture); }
		}

		internal static string PWFRoleDocumentList_DISPLAYNAME
		{
			get { return ResourceManager.GetString("PWFRoleDocumentList_DISPLAYNAME", Culture); }
		}

		internal static string PWFRoleDocumentList_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFRoleDocumentList_DESCRIPTION", Culture); }
		}

		internal static string RoleDocumentCategory
		{
			get { return ResourceManager.GetString("RoleDocumentCategory", Culture); }
		}

		/// <summary>
		/// PWFDocRef has only a description key, while each of the four PWFDoc...Enabled entries
		/// below has both a DISPLAYNAME and a DESCRIPTION key.
		/// </summary>
		internal static string PWFDocRef_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFDocRef_DESCRIPTION", Culture); }
		}

		internal static string PWFDocCreateEnabled_DISPLAYNAME
		{
			get { return ResourceManager.GetString("PWFDocCreateEnabled_DISPLAYNAME", Culture); }
		}

		internal static string PWFDocCreateEnabled_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFDocCreateEnabled_DESCRIPTION", Culture); }
		}

		internal static string PWFDocReadEnabled_DISPLAYNAME
		{
			get { return ResourceManager.GetString("PWFDocReadEnabled_DISPLAYNAME", Culture); }
		}

		internal static string PWFDocReadEnabled_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFDocReadEnabled_DESCRIPTION", Culture); }
		}

		internal static string PWFDocUpdateEnabled_DISPLAYNAME
		{
			get { return ResourceManager.GetString("PWFDocUpdateEnabled_DISPLAYNAME", Culture); }
		}

		internal static string PWFDocUpdateEnabled_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFDocUpdateEnabled_DESCRIPTION", Culture); }
		}

		internal static string PWFDocDeleteEnabled_DISPLAYNAME
		{
			get { return ResourceManager.GetString("PWFDocDeleteEnabled_DISPLAYNAME", Culture); }
		}

		internal static string PWFDocDeleteEnabled_DESCRIPTION
		{
			get { return ResourceManager.GetString("PWFDocDeleteEnabled_DESCRIPTION", Culture); }
		}
	}
}
