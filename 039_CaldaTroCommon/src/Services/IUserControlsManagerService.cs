/*
 * Declares the service that holds user control definitions. It finds a definition by name,
 * description or numeric id, prepares resources for a definition on a KB object and its
 * properties, and exposes theme-extension lists and a last-update time.
 */
using System;
using System.Collections.Generic;

namespace CaldaTro.Common.Services
{
	public interface IUserControlsManagerService
	{
		IEnumerable<ControlDefinition> ControlDefinitionCollection { get; }
		IEnumerable<ControlDefinition> ControlInfoDefinitionCollection { get; }
		void EnsureResources(ControlDefinition definition, Jalnora.Architecture.Common.Objects.KBObject @object, Jalnora.Common.Properties.PropertiesObject properties);
		/// <summary>
		/// Takes a definition's name where the other overload takes the ControlDefinition itself;
		/// both also take the KB object and its properties.
		/// </summary>
		void EnsureResources(string name, Jalnora.Architecture.Common.Objects.KBObject @object, Jalnora.Common.Properties.PropertiesObject properties);
		ControlDefinition GetControlInfoById(int id);
		ControlDefinition GetDefinition(string name);
		ControlDefinition GetDefinitionByDesc(string description);
		void Initialize();
		void PostInitialize();
		bool IsUserControlType(int controlId);
		object GetDesignerHelper(ControlDefinition def, CaldaTro.Common.Parts.WebForm.IUserControlInfo controlInfo);
		void Reset();
		DateTime LastUpdate { get; }
		/// <summary>
		/// Both theme-extension members return List&lt;T&gt;, so callers get a list they can
		/// change, unlike the two definition collections, which are exposed as
		/// IEnumerable&lt;T&gt;.
		/// </summary>
		List<IUserControlThemeExtension> SDThemesExtensions { get; }
		List<IUserControlThemeExtension> WebThemeExtensions { get; }
		Jalnora.Common.Properties.PropertiesDefinition DefinitionExtensionForThemeClassName(string themeClassName);
	}
}
