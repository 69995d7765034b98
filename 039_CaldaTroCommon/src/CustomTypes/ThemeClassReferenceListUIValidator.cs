/*
 * Decides whether a list of theme class references is accepted. When the instance is a ThemeStyle
 * inside a theme, each reference without a key must name a referenceable style of that theme.
 * Otherwise a user setting decides whether missing references are allowed. In Ask mode with
 * missing names, a dialog asks the user and can store the answer. A value that is not a
 * ThemeClassReferenceList is always rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.Common.CustomTypes
{
	public class ThemeClassReferenceListUIValidator : IUIValidator
	{
		public bool Validate(object instance, string propName, object value)
		{
			ThemeClassReferenceList references = value as ThemeClassReferenceList;
			if(references == null)
				return false;

			var style = instance as ThemeStyle;
			if(style != null && style.Part != null && style.Part.KBObject != null)
			{
				// Al editar las referencias de una clase, nos aseguramos que las clases
				// referenciadas existan
				var validClassNames = GetValidThemeClassNames((Theme)style.Part.KBObject).ToList();

				// References with a key always pass; a missing one passes only if its name exactly
				// equals a referenceable style name, compared case-sensitively.
				var invalidReferences = references
					.All(r => !r.IsMissingEntity || validClassNames.Exists(vn => vn == r.MissingEntityName));

				return invalidReferences;
			}
			else
			{
				// Al abrir un modelo, no lo dejamos abierto si el mismo tiene referencias a definiciones tematicas faltantes
				AllowReferenceMissingThemeClasses result = (AllowReferenceMissingThemeClasses)
					ConfigurationHelper.GetUserSetting(ThemesSettingsProperties.AllowReferenceMissingThemeClasses, (int)AllowReferenceMissingThemeClasses.Ask);

				// Ask mode with no missing names counts as Yes without showing the dialog.
				if(result == AllowReferenceMissingThemeClasses.Ask)
				{
					List<string> missingClassNames = references.Where(r => r.IsMissingEntity).Select(r => r.MissingEntityName).ToList();
					if(missingClassNames.Count > 0)
					{
						// mostrar dialogo de confirmacion.
						using(var dlg = new ThemeClassReferenceValidatorControl())
						{
							var window = UIServices.Environment.MainWindow;

							dlg.MissingThemeClasses = missingClassNames;
							dlg.ShowDialog(window);

							// Any dialog result other than Yes is taken as No.
							result = dlg.DialogResult == DialogResult.Yes ? AllowReferenceMissingThemeClasses.Yes : AllowReferenceMissingThemeClasses.No;
							// Without Remember checked, the setting is written back as Ask so that
							// the next check asks again.
							ConfigurationHelper.SetUserSetting(ThemesSettingsProperties.AllowReferenceMissingThemeClasses, dlg.RememberAnswer ? (int)result : (int)AllowReferenceMissingThemeClasses.Ask);
						}
					}
					else
						result = AllowReferenceMissingThemeClasses.Yes;
				}
				return result == AllowReferenceMissingThemeClasses.Yes;
			}
		}

		static IEnumerable<string> GetValidThemeClassNames(Theme theme)
		{
			// Only styles whose IsReferenceable returns true contribute names.
			return theme.ThemeStyles.GetAllStyles().Where(style => style.IsReferenceable()).Select(style => style.Name);
		}
	}
}
