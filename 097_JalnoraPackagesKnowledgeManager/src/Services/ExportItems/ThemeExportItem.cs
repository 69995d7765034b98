using System;
using System.Linq;
using System.Collections.Generic;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using static Jalnora.Architecture.Common.Services.ImportOptions;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Helpers.Structure;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Objects.Themes.Helpers;
using CaldaTro.Common.Parts.Themes;
using Jalnora.Packages.KnowledgeManager.Helpers;
using Jalnora.Packages.KnowledgeManager.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
	/// <summary>
	/// Export item for a theme; in merge mode the exported classes are combined with the theme
	/// already in the base model.
	/// </summary>
	internal class ThemeExportItem : ExportItem
	{
		public ThemeExportItem(string readerData, KMFileInfo kminfo)
			: base(readerData, CaldaTro.Common.ObjClass.Theme, kminfo)
		{

		}

		protected override void ReadData(KBObject kbObject)
		{
			base.ReadData(kbObject);

			// Merging only applies to an existing theme; new themes and overwrite mode import the
			// export as is.
			if (Options.ThemeImportBehavior != ThemeOptions.Merge || base.IsNew)
				return;

			Theme export = kbObject as Theme;

			if (export == null)
				throw new InvalidOperationException();

			// Conversions run before the merge so old-format class ids and parents are already
			// fixed up when parts are compared.
			PerformConversions(export);

			Theme current = Theme.Get(this.BaseModel, export.Id);
			// merge handling
			switch (Options.ClassConflicts)
			{
				// The first argument's styles win conflicts; the result is always written into the
				// exported theme.
				case ThemeClassConflict.CurrentPrevails:
					BLServices.Merge.MergeParts(current.ThemeStyles, export.ThemeStyles, export, true);
					break;
				case ThemeClassConflict.ExportPrevails:
					BLServices.Merge.MergeParts(export.ThemeStyles, current.ThemeStyles, export, true);
					break;
			}
		}

		/// <summary>
		/// Performs different operations over the theme structure:
		/// -> Assigns a new parent to the orphan classes when importing from an older Genexus version.
		/// -> Fixes id conflicts that may arise when importing a theme from an older version of Genexus into a newer one.
		/// </summary>
		/// <param name="export">Theme being imported</param>
		void PerformConversions(Theme export)
		{
			#region Assign Theme Parents

			// Check if importing from Cardal or previous version
			if (ImportFileInfo.IsCardalOrPrevious())
			{
				// In current versions of genexus id conflicts are not allowed. We change the general ones to be unique
				ThemeEntitiesHelper.FixConflicts(export.ThemeStyles, false);

				var exportModelObjects = Model.Objects as Jalnora.Architecture.Common.Helpers.KBExportModelObjects;

				// Assign new Parents (Themes coming from an older version of genexus don't export
				// the Parent property for the classes)
				if (exportModelObjects != null)
				{
					// Parents come before children, so a parent class created here exists when its
					// child is looked up.
					List<ThemeStyle> List = ThemeEntitiesHelper.GetAllStylesDeepFirst(export.ThemeStyles).Where(t => t.IsReferenceable()).ToList();
					foreach (ThemeStyle item in List)
					{
						if (item.Parent != null)
						{
							// An existing class is found by name first, then by the Guid it would
							// have been given from its name.
							Guid predictedGuid = GuidHelper.Create(CaldaTro.Common.ObjClass.ThemeClass, item.Name, false);
							ThemeClass calc = ThemeClass.Get(this.BaseModel, item.Name);
							if (calc == null)
							{
								calc = ThemeClass.Get(BaseModel, predictedGuid);
							}

							if (item.Parent != null)
							{
								if (calc == null)
								{
									//Create if not exists
									ThemeClass parent = ThemeClass.Get(this.BaseModel, item.Parent.Name);
									if (parent != null)
									{
										// A missing class is created only when its parent already
										// exists in the base model.
										calc = ThemeClass.Create(this.BaseModel, export.GetPropertyValue<string>("ThemeType"), item.GetInternalType(), item.Name);
										calc.Parent = parent;
										calc.Save();
									}
								}
								else
								{
									// Parent is changed only when the export prevails and the
									// names differ, ignoring case.
									if (Options.ClassConflicts == ThemeClassConflict.ExportPrevails
										&& !calc.IsPredefined //do not change already defined parents of predefined classes!
										&& !string.Equals(calc.Parent.Name, item.Parent.Name, StringComparison.InvariantCultureIgnoreCase))
									{
										ThemeClass parent = ThemeClass.Get(this.BaseModel, item.Parent.Name);
										if (parent != null)
										{
											calc.Parent = parent;
											calc.Save();
										}
									}
								}
							}
						}

					}
				}
			}
			#endregion
		}
	}
}
