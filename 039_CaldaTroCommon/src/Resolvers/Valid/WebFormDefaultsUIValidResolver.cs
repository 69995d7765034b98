/*
 * Validates an integer setting whose instance is a KBModel. Non-integers are rejected and non-zero
 * integers are accepted. Zero needs the "Flat" theme and the "RwdMasterPage" web panel in the
 * model. If either is missing, the user is asked to confirm, the missing ones are imported from
 * xpz files under the startup path, and the value is accepted. Declining, or an instance that is
 * not a KBModel, rejects zero.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Objects;
using Jalnora.Common.Controls.Basic;
using System.IO;
using Jalnora.Common.Helpers.IO;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers.Valid
{
	public class WebFormDefaultsUIValidResolver : Jalnora.Common.Properties.IUIValidator
	{
		public bool Validate(object instance, string propName, object value)
		{
			// For example, 3 passes, "0" fails because it is not an int, and 0 triggers the model
			// check.
			return (value is int && (0.Equals(value) ? Validator(instance) : true));
		}

		static bool Validator(object instance)
		{
			KBModel model = instance as KBModel;
			if (model == null)
				return false;
			// Each object is looked up by its type GUID and name. A null key means the object is
			// absent.
			EntityKey responsiveWebPanel = model.Objects.GetKey(typeof(WebPanel).GUID, new QualifiedName("RwdMasterPage"));
			EntityKey flatThemeKey = model.Objects.GetKey(typeof(Theme).GUID, new QualifiedName("Flat"));
			if (flatThemeKey != null && responsiveWebPanel != null)
				return true;

			if (StandardMessageBox.Confirm(Messages.ImportResposiveObjects))
			{
				// The import skips backups, reports only errors, and brings in only newer objects.
				ImportOptions options = ImportOptions.NoBackup;
				options.OutputLevel = System.Diagnostics.TraceLevel.Error;
				options.ImportType = ImportType.NewerObjects;
				CommonServices.Output.Show("General");
				// Only the missing object is imported. If the theme already exists, only the web
				// panel file is loaded.
				if (flatThemeKey == null)
				{
					string themeFlatXpz = Path.Combine(PathHelper.StartupPath, @"ObjectDefinitions\Theme\ThemeFlat.xpz");
					CommonServices.Output.AddLine(Messages.FormatImporting(themeFlatXpz));
					BLServices.KnowledgeManager.ImportFile(themeFlatXpz, model, options);
				}
				if (responsiveWebPanel == null)
				{
					string generalWerRwdXpz = Path.Combine(PathHelper.StartupPath, @"Startup\Web\GeneralWebRwd.xpz");
					CommonServices.Output.AddLine(Messages.FormatImporting(generalWerRwdXpz));
					BLServices.KnowledgeManager.ImportFile(generalWerRwdXpz, model, options);
				}
				// Acceptance after confirming does not depend on the outcome of the imports.
				return true;
			}
			return false;
		}
	}
}
