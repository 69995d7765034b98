using System;

using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// Class to put all related KB inform. info.
	/// </summary>
	/// <remarks>This class is used by KBInformation object.
	/// <list type="bullet">
	/// <item><description><see cref="Jalnora.Architecture.Common.Objects.KBInformation"/></description></item>
	/// <item><description><see cref="CaldaTro.Resolvers.KBINFODefinitionLoader"/></description></item>
	/// </list>
	///  
	/// </remarks>
	[ObjectPropertyDefinitionAttribute("KBINFO", DefinitionLoader = "CaldaTro.Resolvers.KBINFODefinitionLoader, CaldaTro.Resolvers")]
	public class KBInformationProperties : PropertiesObject
	{
		/// <summary>
		/// Last GX Version Id.
		/// </summary>
		public int LastOpenGXVersionID
		{
			// A value of 0 or less means the KB has never recorded an opening version.
			// OpeningKBEventArgs then skips the version comparison.
			get { return GetPropertyValue<int>("LastOpenGXVersionID"); }
			set { SetPropertyValue("LastOpenGXVersionID", value); }
		}

		/// <summary>
		/// Last GX Version Name
		/// </summary>
		public string LastOpenGXVersionName
		{
			// These are saved alongside the ID and used to build the message shown to the user.
			get { return GetPropertyValue<string>("LastOpenGXVersionName"); }
			set { SetPropertyValue("LastOpenGXVersionName", value); }
		}

		/// <summary>
		/// Last GX build.
		/// </summary>
		public string LastOpenGXBuild
		{
			get { return GetPropertyValue<string>("LastOpenGXBuild"); }
			set { SetPropertyValue("LastOpenGXBuild", value); }
		}
		
		/// <summary>
		/// GX Build where the KB was Created
		/// </summary>
		public string GXBuildKBCreated
		{
			get { return GetPropertyValue<string>("GXBuildKBCreated"); }
			set { SetPropertyValue("GXBuildKBCreated", value); }
		}
	}
}
