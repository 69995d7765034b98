/*
 * Hooks WorkWith instances into the pattern build pipeline. Before the build and after resource
 * import, the settings cache is reset so that WorkWithSettings.Get reads fresh values. During
 * generation, object names come from the settings for each element, and export procedures are
 * dropped for grids that have no export action. Before saving, the master page, the IsMain flag
 * and the theme are applied to groups of generated objects. ShouldBuild and AfterEndBuild share a
 * one-byte stored output under OUTPUT_ID_RWD: AfterEndBuild records the WebFormDefaults value it
 * used, and ShouldBuild forces a rebuild when the model's value has changed since then.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Framework;
using Jalnora.Common.Framework;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Engine;
using CaldaTro.Common;
using Jalnora.Patterns.WorkWith.Controller;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;

namespace Jalnora.Patterns.WorkWith
{
	internal class WorkWithBuildProcess : PatternBuildProcess
	{
		/// <summary>
		/// Value stored when the instance sets webFormDefaults itself; it tells ShouldBuild not to
		/// compare against the model.
		/// </summary>
		const int WEB_FORM_DEFAULTS_PROPERTY_NOT_INHERITED = 2;
		/// <summary>
		/// Id of the version-independent output that holds the WebFormDefaults byte; ShouldBuild
		/// reads it and AfterEndBuild writes it.
		/// </summary>
		internal const int OUTPUT_ID_RWD = 1530;

		public override void BeforeStartBuild (PatternInstance instance)
		{
			base.BeforeStartBuild (instance);
			// Clearing cached settings makes later Get calls in this build read the model again.
			WorkWithSettings.ResetCache(instance.Model);
		}

		public override void AfterImportResources (PatternInstance instance)
		{
			base.AfterImportResources (instance);
			// The reset must come before Get so the settings reflect what the import just brought
			// in.
			WorkWithSettings.ResetCache(instance.Model);
			WorkWithSettings settings = WorkWithSettings.Get(instance.Model);
			if (settings.Theme.Theme != null)
			{
				KBModel targetModel = instance.Model.Environment.TargetModel;
				// Copies the configured theme onto the target model; Save persists the change.
				targetModel.SetPropertyValue("Theme", new KBObjectReference(settings.Theme.Theme));
				targetModel.Save();
			}
		}

		public override void BeforeGenerateObject (PatternInstance instance, InstanceObject instanceObject)
		{
			WorkWithInstance workwithInstance = null;
			if (instanceObject.Instance != null)
			{
				workwithInstance = WorkWithInstance.Load(instanceObject.Instance);
			}

			WorkWithSettings settings = WorkWithSettings.Get(instanceObject.Model);
			// A grid whose Actions.Export is null gets no export procedure, and the early return
			// also skips all naming below.
			if (instanceObject.Object == WorkWithObject.ExportSelection ||  instanceObject.Object == WorkWithObject.ExportTabGrid )
			{
				IGridObject gridObject = workwithInstance.GetElement<IGridObject>(instanceObject.Element);
				if (gridObject.Actions.Export == null)
				{
					instanceObject.Generate = false;
					return;
				}
			}

			if (instanceObject.Object == WorkWithObject.Selection)
			{
				SelectionElement element = workwithInstance.GetElement<SelectionElement>(instanceObject.Element);
				instanceObject.Name = settings.Objects.SelectionName(element);
			}

			if (instanceObject.Object == WorkWithObject.View)
			{
				ViewElement element = workwithInstance.GetElement<ViewElement>(instanceObject.Element);
				instanceObject.Name = settings.Objects.ViewName(element);
			}

			if(instanceObject.Object == WorkWithObject.ExportSelection || 
                instanceObject.Object == WorkWithObject.ExportTabGrid )
			{
				IGridObject gridObject = workwithInstance.GetElement<IGridObject>(instanceObject.Element);
				instanceObject.Name = settings.Objects.ExportProcedureName(gridObject);
			}

			if(instanceObject.Object == WorkWithObject.GridSDT || 
                instanceObject.Object == WorkWithObject.TabGridSDT )
			{
				IGridObject gridObject = workwithInstance.GetElement<IGridObject>(instanceObject.Element);
				instanceObject.Name = settings.Objects.GridSdtName(gridObject);
			}
		}

		public override void BeforeSaveObjects (PatternInstance instance, InstanceObjects instanceObjects)
		{
			base.BeforeSaveObjects (instance, instanceObjects);

			WorkWithSettings settings = WorkWithSettings.Get(instance.Model);
			SetObjectsMasterPage(instanceObjects.GetGroup(WorkWithObject.Selection), settings.MasterPages.Selection);
			SetObjectsMasterPage(instanceObjects.GetGroup(WorkWithObject.View), settings.MasterPages.View);
			// IsMain is set only on Selection objects, and only when the template asks for it.
			if (settings.Template.SelectionIsMain)
				SetObjectsProperty(instanceObjects.GetGroup(WorkWithObject.Selection), "IsMain", true);

			// The theme is looked up by name; if it is null, SetObjectsTheme leaves the three SD
			// groups as they are.
			Theme genexusTheme = Theme.Get(instance.Model, "GeneXusXSD");
			SetObjectsTheme(instanceObjects.GetGroup(WorkWithObject.SelectionSD), genexusTheme);
			SetObjectsTheme(instanceObjects.GetGroup(WorkWithObject.TabGridSD), genexusTheme);
			SetObjectsTheme(instanceObjects.GetGroup(WorkWithObject.ViewSD), genexusTheme);
		}

		void SetObjectsMasterPage(InstanceObjectsGroup group, WebPanel masterPage)
		{
			if (masterPage != null)
			{
				SetObjectsProperty(group, "MasterPage", new CaldaTro.Common.CustomTypes.WebPanelReference(masterPage));
			}
		}

		void SetObjectsTheme(InstanceObjectsGroup group, Theme theme)
		{
			if (theme != null)
			{
				SetObjectsProperty(group, "Theme", new KBObjectReference(theme) );
			}
		}

		void SetObjectsProperty(InstanceObjectsGroup group, string propName, object propValue)
		{
			// GetGroup results are passed straight in, so a missing group is skipped here.
			if(group == null)
				return;
			foreach (KBObject obj in group.GeneratedObjects)
			{
				// Only properties still at their default are written, so values set by hand on a
				// generated object survive regeneration.
				if (obj.IsPropertyDefault(propName))
				{
					obj.SetPropertyValue(propName, propValue);
				}
			}
		}

		public override void UpdateParentObject (KBObject parent, PatternInstance instance)
		{
			base.UpdateParentObject (parent, instance);
			if (parent is CaldaTro.Common.Objects.Transaction)
			{
				CaldaTro.Common.Objects.Transaction transaction = (CaldaTro.Common.Objects.Transaction)parent;
				WorkWithTransactionUpdater.Apply(instance, transaction);
			}
		}

		public override bool? ShouldBuild (PatternInstance instance)
		{
			int webFormDefaults;
			byte[] outputPropsLast;
			DateTime lastUpdate;
			// The first stored byte is the value written by AfterEndBuild; a missing or empty
			// output is treated as 1.
			if (instance.LoadVersionIndependentOutput(OUTPUT_ID_RWD, 0, out lastUpdate, out outputPropsLast) && outputPropsLast != null && outputPropsLast.Length > 0)
			{
				webFormDefaults = outputPropsLast[0];
			}
			else
			{
				webFormDefaults = 1;
			}
			// Example: stored 1 with the model now at 3 returns true; stored 2 skips the check;
			// stored 3 with the model at 3 falls through to null.
			if (webFormDefaults != WEB_FORM_DEFAULTS_PROPERTY_NOT_INHERITED)
			{
				// The byte cast keeps only the low 8 bits to match the single stored byte, so 258
				// compares as 2.
				int webFormDefaultsNow = (byte)instance.Model.GetDesignModel().GetPropertyValue<int>("WebFormDefaults");
				if (webFormDefaultsNow != webFormDefaults)
				{
					return true;
				}
			}
			// Returning null gives no verdict of this class's own, rather than false.
			return null;
		}

		public override void AfterEndBuild (PatternInstance instance)
		{
			int webFormDefaults;
			// An inherited property records the model's current value; an explicit one records the
			// sentinel 2, so ShouldBuild stops comparing.
			if (instance.PatternPart.RootElement.Attributes.IsPropertyDefault("webFormDefaults"))
			{
				webFormDefaults = instance.Model.GetDesignModel().GetPropertyValue<int>("WebFormDefaults");
			}
			else
			{
				webFormDefaults = WEB_FORM_DEFAULTS_PROPERTY_NOT_INHERITED;
			}
			// Stored as a single byte, so values above 255 keep only their low 8 bits.
			instance.SaveVersionIndependentOutput(OUTPUT_ID_RWD, 0, DateTime.UtcNow, new byte[] {(byte)webFormDefaults} );
		}
	}
}
