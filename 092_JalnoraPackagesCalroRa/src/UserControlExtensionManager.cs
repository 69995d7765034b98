/*
 * Exposes the installed user control definitions as extensions named "User Controls". The Id is
 * the GUID from the class's Guid attribute. Extensions are produced lazily, one descriptor per
 * definition. The address of the update feed comes from the UserControlsRss app setting.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Packages;
using CaldaTro.Common.Services;
using System.Configuration;
using Jalnora.Common.Helpers.Strings;

namespace Jalnora.Packages.CalroRa
{
	[Guid("8AFFBD92-8A38-4a7c-A4C4-852D74D0E3F6")]
	class UserControlExtensionManager : IExtensionManager
	{
		#region IExtensionManager Members

		public Guid Id
		{
			get { return GetType().GUID; }
		}

		public string Name
		{
			get { return "User Controls"; }
		}

		public IEnumerable<ExtensionDescriptor> GetExtensions()
		{
			foreach ( ControlDefinition def in CaldaTro.Common.Services.CalroRaServices.UserControlsManager.ControlDefinitionCollection )
			{
				// Each descriptor is built when the enumeration reaches it, so the definition
				// collection is read during iteration rather than when GetExtensions is called.
				// The version text is parsed by VersionString.Parse.
				yield return new ExtensionDescriptor(def.Id, def.Name, "", def.Description, VersionString.Parse(def.Version));
			}
		}

		public string GetExtensionsFeed()
		{
			return ConfigurationManager.AppSettings["UserControlsRss"];
		}
		#endregion
	}
}
