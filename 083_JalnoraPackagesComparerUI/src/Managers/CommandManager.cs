/*
 * Maps the comparer's UI commands to handlers that run them and to status queries that decide
 * whether each command is enabled and what caption it shows. Two-step comparisons keep state
 * between commands. One command stores a left object or version in static properties of
 * ComparatorManager, and a later command reads it back and pairs it with the current selection.
 * Other commands compare exactly two selected items, or compare the selection with the object or
 * version of the current model, and pass the pair to ComparatorManager. Merging versions goes to
 * one tool window, which is reused if it is already open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Selection;
using CaldaTro.Common;
using Jalnora.Packages.Comparer.UI.Resources;
using Jalnora.Packages.Comparer.UI.ToolWindows;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Comparer.UI.Managers
{
	/// <summary>
	/// Each handler returns true once it has acted, and each query returns true once it has written
	/// status. HandleMergeVersions is the one handler that returns false, when no version is
	/// selected.
	/// </summary>
	internal class CommandManager : CommandDelegator
	{
		public CommandManager()
		{
			// The third argument is the status query. CompareWithCurrentRevision is registered
			// with a handler only.
			AddCommand(CommandKeys.ComparerUI.SelectLeftSideToCompare, HandleSelectLeftSideToCompare, QuerySelectLeftSideToCompare);
			AddCommand(CommandKeys.ComparerUI.CompareWithOtherSelected, HandleCompareWithOtherSelected, QueryCompareWithOtherSelected);
			AddCommand(CommandKeys.ComparerUI.CompareSelectedObjects, HandleCompareSelectedObjects, QueryCompareSelectedObjects);
			AddCommand(CommandKeys.ComparerUI.CompareWithCurrentRevision, HandleCompareWithCurrentRevision);

			AddCommand(CommandKeys.ComparerUI.SelectLeftVersion, HandleSelectLeftVersion, QuerySelectLeftVersion);
			AddCommand(CommandKeys.ComparerUI.CompareWithOtherVersion, HandleCompareWithOtherVersion, QueryCompareWithOtherVersion);
			AddCommand(CommandKeys.ComparerUI.CompareSelectedVersions, HandleCompareSelectedVersions, QueryCompareSelectedVersions);
			AddCommand(CommandKeys.ComparerUI.CompareWithActiveVersion, HandleCompareWithActiveVersion, QueryCompareWithActiveVersion);
			AddCommand(CommandKeys.ComparerUI.MergeVersions, HandleMergeVersions, QueryMergeVersions);
		}

		/// <summary>
		/// Stores the selected object as the base of a three-way merge. Whatever
		/// TryGetOnlyOneKBObjectFrom returns, null included, overwrites the stored BaseSide.
		/// </summary>
		private static bool HandleSelectMergeBase(CommandData cmdData)
		{
			ComparatorManager.BaseSide = KBObjectSelectionHelper.TryGetOnlyOneKBObjectFrom(cmdData.Context);
			return true;
		}

		private static bool HandleSelectMergeLeft(CommandData cmdData)
		{
			ComparatorManager.LeftSide = KBObjectSelectionHelper.TryGetOnlyOneKBObjectFrom(cmdData.Context);
			return true;
		}

		/// <summary>
		/// The base and the left side come from the two earlier selection commands; the right side
		/// is the current selection.
		/// </summary>
		private static bool HandleMergeWithSelection(CommandData cmdData)
		{
			KBObject baseVersion = ComparatorManager.BaseSide;
			KBObject leftVersion = ComparatorManager.LeftSide;
			KBObject rightVersion = KBObjectSelectionHelper.TryGetOnlyOneKBObjectFrom(cmdData.Context);
			ComparatorManager.MergeObjects(baseVersion, leftVersion, rightVersion);
			return true;
		}

		private static bool QuerySelectMergeBase(CommandData cmdData, ref CommandStatus status)
		{
			KBObject obj = KBObjectSelectionHelper.TryGetOnlyOneKBObjectFrom(cmdData.Context);
			// Enabled when one object is selected, it is not already the base, and either no left
			// side is stored or the left side can be compared with it. For example, with LeftSide
			// null, any single selection other than the base is enabled.
			status.State = (obj != null) && (obj != ComparatorManager.BaseSide) && ((ComparatorManager.LeftSide == null) || ComparatorManager.CanCompareObjects(ComparatorManager.LeftSide, obj))
							   ? CommandState.Enabled
							   : CommandState.Disabled;
			return true;
		}

		private static bool QuerySelectMergeLeft(CommandData cmdData, ref CommandStatus status)
		{
			KBObject obj = KBObjectSelectionHelper.TryGetOnlyOneKBObjectFrom(cmdData.Context);
			// Mirrors QuerySelectMergeBase with the roles of base and left swapped.
			status.State = (obj != null) && (obj != ComparatorManager.LeftSide) && ((ComparatorManager.BaseSide == null) || ComparatorManager.CanCompareObjects(ComparatorManager.BaseSide, obj))
							   ? CommandState.Enabled
							   : CommandState.Disabled;
			return true;
		}

		private static bool QueryMergeWithSelection(CommandData cmdData, ref CommandStatus status)
		{
			KBObject baseVersion = ComparatorManager.BaseSide;
			KBObject leftVersion = ComparatorManager.LeftSide;
			KBObject rightVersion = KBObjectSelectionHelper.TryGetOnlyOneKBObjectFrom(cmdData.Context);
			// All three sides must be present. Only the base is checked against the right side for
			// comparability here.
			status.State = (baseVersion != null) && (leftVersion != null) && (rightVersion != null) && ComparatorManager.CanCompareObjects(baseVersion, rightVersion)
							   ? CommandState.Enabled
							   : CommandState.Disabled;
			return true;
		}

		private static bool HandleSelectLeftSideToCompare(CommandData cmdData)
		{
			// Overwrites the stored left side, which HandleCompareWithOtherSelected later pairs
			// with the then-current selection.
			ComparatorManager.LeftSide = KBObjectSelectionHelper.TryGetOnlyOneKBObjectFrom(cmdData.Context);
			return true;
		}

		private static bool HandleSelectLeftVersion(CommandData cmdData)
		{
			// Uses an "as" cast, so a selected entity that is not a KBVersion stores null and
			// clears LeftVersion.
			ComparatorManager.LeftVersion = EntityHelper.TryGetOnlyOneEntityFrom(cmdData.Context) as KBVersion;
			return true;
		}

		private static bool HandleCompareWithOtherSelected(CommandData cmdData)
		{
			KBObject leftSide = ComparatorManager.LeftSide;
			KBObject rightSide = KBObjectSelectionHelper.TryGetOnlyOneKBObjectFrom(cmdData.Context);
			HandleCompareObjects(leftSide, rightSide);
			return true;
		}

		private static bool HandleCompareWithOtherVersion(CommandData cmdData)
		{
			KBVersion leftVersion = ComparatorManager.LeftVersion;
			KBVersion rightVersion = EntityHelper.TryGetOnlyOneEntityFrom<KBVersion>(cmdData.Context);
			HandleCompareVersions(leftVersion, rightVersion);
			return true;
		}

		private static bool HandleCompareSelectedObjects(CommandData cmdData)
		{
			// The selection is copied into a list so that it can be counted and indexed. Objects
			// take precedence over models.
			IList<KBObject> objs = new List<KBObject>(KBObjectSelectionHelper.TryGetKBObjectsFrom(cmdData.Context));
			if (objs.Count == 2)
			{
				HandleCompareObjects(objs[0], objs[1]);
			}
			else
			{
				// Reached only when the selection is not exactly two objects. Models are compared
				// as objects, with ModelAsKBObjectHelper.GetVersions supplying their versions.
				// With any other count nothing is compared, but the command still reports success.
				IList<KBModel> models = new List<KBModel>(KBObjectSelectionHelper.TryGetKBModelsFrom(cmdData.Context));
				if (models.Count == 2)
				{
					HandleCompareObjects(models[0].GetAs<KBObject>(), models[1].GetAs<KBObject>(), ModelAsKBObjectHelper.GetVersions);
				}
			}
			return true;
		}

		private static bool HandleCompareSelectedVersions(CommandData cmdData)
		{
			// Anything other than exactly two selected versions is a silent no-op.
			IList<KBVersion> entities = new List<KBVersion>(EntityHelper.TryGetEntitiesFrom<KBVersion>(cmdData.Context));
			if (entities.Count == 2)
			{
				HandleCompareVersions(entities[0], entities[1]);
			}
			return true;
		}

		private static bool HandleCompareWithCurrentRevision(CommandData cmdData)
		{
			//gets the selected object, or the one selected in any model
			KBObject kbObject = KBObjectSelectionHelper.TryGetOnlyOneKBObjectFrom(cmdData.Context) ?? KBObjectSelectionHelper.TryGetKBModelFrom(cmdData.Context).GetAs<KBObject>();
			//the object currently opened
			KBObject current = UIServices.KB.CurrentModel.Objects.Get(kbObject.Key) ?? UIServices.KB.CurrentKB.GetModel(kbObject.Key).GetAs<KBObject>();
			// A model wrapped as an object needs its versions from ModelAsKBObjectHelper. Plain
			// objects take the two-argument comparison.
			if ((kbObject is ModelAsKBObjectHelper))
			{
				ComparatorManager.CompareObjects(kbObject, current, obj => ModelAsKBObjectHelper.GetVersions(obj));
			}
			else
			{
				HandleCompareObjects(kbObject, current);
			}
			return true;
		}

		private static bool HandleCompareWithActiveVersion(CommandData cmdData)
		{
			KBVersion leftVersion = EntityHelper.TryGetOnlyOneEntityFrom<KBVersion>(cmdData.Context);
			KBVersion rightVersion = UIServices.KB.CurrentModel.KBVersion;
			HandleCompareVersions(leftVersion, rightVersion);
			return true;
		}

		private static bool HandleMergeVersions(CommandData cmdData)
		{
			// With no single version selected, the command reports failure before any window is
			// touched.
			KBVersion version = EntityHelper.TryGetOnlyOneEntityFrom<KBVersion>(cmdData.Context);
			if (version == null)
			{
				return false;
			}
			MergeVersionsToolWindow toolWindow = null;
			Jalnora.Architecture.UI.Framework.Controls.IToolWindow dockWindow;
			// An already open merge window is reused. A window with the same Guid but of another
			// type leaves toolWindow null, so a new one is created.
			if (UIServices.ToolWindows.TryGet(MergeVersionsToolWindow.Guid, out dockWindow))
			{
				toolWindow = dockWindow as MergeVersionsToolWindow;
			}
			if (toolWindow == null)
			{
				toolWindow = new MergeVersionsToolWindow();
				UIServices.ToolWindows.AddMdiToolWindow(toolWindow, false);
			}
			// The target version is set before the window is focused, so the focused window
			// already shows the requested merge.
			toolWindow.MergeVersionsTo(version);
			UIServices.ToolWindows.FocusToolWindow(MergeVersionsToolWindow.Guid);
			return true;
		}

		private static void HandleCompareObjects(KBObject left, KBObject right)
		{
			ComparatorManager.CompareObjects(left, right);
		}

		private static void HandleCompareObjects(KBObject left, KBObject right, Func<KBObject, IEnumerable<KBObject>> getVersions)
		{
			ComparatorManager.CompareObjects(left, right, getVersions);
		}

		private static void HandleCompareVersions(KBVersion left, KBVersion right)
		{
			ComparatorManager.CompareVersions(left, right);
		}

		private static bool QuerySelectLeftSideToCompare(CommandData cmdData, ref CommandStatus status)
		{
			KBObject obj = KBObjectSelectionHelper.TryGetOnlyOneKBObjectFrom(cmdData.Context);
			// Disabled when nothing is selected, or when the selection equals the stored left
			// side, since pairing an object with itself as the left side is not offered.
			status.State = (obj != null) && (obj != ComparatorManager.LeftSide) ? CommandState.Enabled : CommandState.Disabled;
			return true;
		}

		private static bool QuerySelectLeftVersion(CommandData cmdData, ref CommandStatus status)
		{
			KBVersion version = EntityHelper.TryGetOnlyOneEntityFrom<KBVersion>(cmdData.Context);
			// Same rule as QuerySelectLeftSideToCompare, applied to versions and LeftVersion.
			status.State = (version != null) && (version != ComparatorManager.LeftVersion) ? CommandState.Enabled : CommandState.Disabled;
			return true;
		}

		private static bool QueryCompareWithOtherSelected(CommandData cmdData, ref CommandStatus status)
		{
			KBObject leftSide = ComparatorManager.LeftSide;
			KBObject rightSide = KBObjectSelectionHelper.TryGetOnlyOneKBObjectFrom(cmdData.Context);
			// The caption is formatted whether or not the comparison is allowed; with no left side stored it names none.
			QueryCompareObjects(leftSide, rightSide, status, 
							   () => Messages.FormatMMCompareWithOtherSelected(leftSide == null ? string.Empty : Core.UI.Resources.Messages.FormatRevision(leftSide.Name, leftSide.VersionId)));
			return true;
		}

		private static bool QueryCompareWithOtherVersion(CommandData cmdData, ref CommandStatus status)
		{
			KBVersion leftSide = ComparatorManager.LeftVersion;
			KBVersion rightSide = EntityHelper.TryGetOnlyOneEntityFrom<KBVersion>(cmdData.Context);
			// The caption lambda reads leftSide.Name. QueryCompareVersions calls it only after
			// CanCompareVersions has returned true.
			QueryCompareVersions(leftSide, rightSide, status, () => Messages.FormatMMCompareWithOtherVersion(leftSide.Name));
			return true;
		}

		private static bool QueryCompareSelectedObjects(CommandData cmdData, ref CommandStatus status)
		{
			IList<KBObject> objects = new List<KBObject>(KBObjectSelectionHelper.TryGetKBObjectsFrom(cmdData.Context));
			if (objects.Count == 2)
			{
				// The caption depends on whether the two objects share an Id:
				// CompareSelectedObjects when the Ids differ, MMCompareSelectedObjects when they
				// are the same.
				QueryCompareObjects(objects[0], objects[1], status, 
									() => objects[0].Id != objects[1].Id ? Messages.CompareSelectedObjects : Messages.MMCompareSelectedObjects);
				return true;
			}
			// Reached only when the selection is not exactly two objects, matching the order used
			// in HandleCompareSelectedObjects.
			IList<KBModel> models = new List<KBModel>(KBObjectSelectionHelper.TryGetKBModelsFrom(cmdData.Context));
			if (models.Count == 2)
			{
				QueryCompareObjects(models[0].GetAs<KBObject>(), models[1].GetAs<KBObject>(), status,
									() => models[0].Id != models[1].Id ? Messages.CompareSelectedObjects : Messages.MMCompareSelectedObjects);
			}
			else
			{
				status.State = CommandState.Disabled;
			}
			return true;
		}

		private static bool QueryCompareSelectedVersions(CommandData cmdData, ref CommandStatus status)
		{
			// When the context is a selection container, a count other than two disables the
			// command before the versions are enumerated. Other contexts go straight to the entity
			// count below.
			ISelectionContainer container = cmdData.Context as ISelectionContainer;
			if (container != null)
			{
				if (container.Count != 2)
				{
					status.State = CommandState.Disabled;
					return true;
				}
			}
			IList<KBVersion> entities = new List<KBVersion>(EntityHelper.TryGetEntitiesFrom<KBVersion>(cmdData.Context));
			if (entities.Count == 2)
			{
				// A null setText keeps the existing caption.
				QueryCompareVersions(entities[0], entities[1], status, null);
			}
			else
			{
				status.State = CommandState.Disabled;
			}
			return true;
		}

		private static bool QueryCompareWithActiveVersion(CommandData cmdData, ref CommandStatus status)
		{
			KBVersion leftSide = EntityHelper.TryGetOnlyOneEntityFrom<KBVersion>(cmdData.Context);
			// CurrentKB is checked before CurrentModel is read. Disabling here goes through
			// status.Enable(false) rather than setting State.
			if ((leftSide != null) && (UIServices.KB.CurrentKB != null))
			{
				KBVersion rightSide = UIServices.KB.CurrentModel.KBVersion;
				QueryCompareVersions(leftSide, rightSide, status, null);
			}
			else
			{
				status.Enable(false);
			}
			return true;
		}

		private static bool QueryMergeVersions(CommandData cmdData, ref CommandStatus status)
		{
			KBVersion version = EntityHelper.TryGetOnlyOneEntityFrom<KBVersion>(cmdData.Context);
			// Only a visible branch qualifies. The state starts at Visible and is raised to
			// Enabled when a merge target exists.
			if (version != null && version.Visible && version.IsBranch)
			{
				status.State = CommandState.Visible;
				// A branch that is not the trunk is enabled at once.
				if (!version.IsTrunk)
				{
					status.State = CommandState.Enabled;
				}
				else
				{
					// For the trunk, the command is enabled as soon as GetAll yields a visible
					// branch. The loop stops at the first one found.
					foreach (KBVersion branch in KBVersion.GetAll(version.KB, false))
					{
						if (branch.IsBranch && branch.Visible)
						{
							status.State = CommandState.Enabled;
							break;
						}
					}
				}
			}
			else
			{
				// Covers no selection, a hidden version and a version that is not a branch.
				status.State = CommandState.Disabled;
			}
			return true;
		}

		/// <summary>
		/// The caption is set whether or not the comparison is allowed, so a disabled command shows it formatted
		/// too. A null setText leaves the caption unchanged.
		/// </summary>
		private static void QueryCompareObjects(KBObject left, KBObject right, CommandStatus status, Func<string> setText)
		{
			// Comparability is checked before the caption is built. It decides only the state; the
			// caption is applied whenever setText is given.
			bool can = ComparatorManager.CanCompareObjects(left, right);
			if (setText != null)
			{
				status.Text = setText();
			}
			status.State = can ? CommandState.Enabled : CommandState.Disabled;
		}

		/// <summary>
		/// As QueryCompareObjects, using the version comparability check; the caption is set only when allowed.
		/// </summary>
		private static void QueryCompareVersions(KBVersion left, KBVersion right, CommandStatus status, Func<string> setText)
		{
			// Unlike QueryCompareObjects, setText runs only when the comparison is allowed, so a
			// disabled command keeps its previous caption.
			bool can = ComparatorManager.CanCompareVersions(left, right);
			if (can && setText != null)
			{
				status.Text = setText();
			}
			status.State = can ? CommandState.Enabled : CommandState.Disabled;
		}
	}
}
