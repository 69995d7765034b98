/*
 * Opens comparison and merge views for knowledge-base objects, models and versions. For an object
 * comparison, GetComparerSide turns each object into a ComparerSide that lists its versions with
 * the current one selected. CompareObjects then checks that the pair can be compared, opens a
 * ComparatorToolWindow and passes GetDefaultComparerFrames to build the frames that window shows.
 * Version comparisons reuse one KBVersionComparatorToolWindow, which VersionsComparator finds or
 * creates. The static LeftSide, BaseSide and LeftVersion remember a selection ahead of a
 * comparison, and a comparison that passes its checks clears them. GetComparatorWindow builds an
 * embeddable control rather than showing a tool window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.UI.Resources;
using System.Windows.Forms;
using Jalnora.Core.UI.Documents;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Language.Parts;
using Jalnora.Packages.Comparer.UI.Resources;
using Jalnora.Common.Controls.Basic;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.UI.Framework.SharedControls;
using CaldaTro.Common.ModelParts;
using Jalnora.Common.Properties;
using Comparer.UI;
using Jalnora.Common;
using Jalnora.Architecture.Common;
using Jalnora.Common.Collections.Trees;
using Jalnora.Packages.Comparer.UI.ToolWindows;

namespace Jalnora.Packages.Comparer.UI.Managers
{
	internal class ComparatorManager
	{

		/// <summary>
		/// A null field means nothing is remembered; the matching property setters create or clear
		/// these wrappers.
		/// </summary>
		static Jalnora.Common.WeakReference<KBObject> m_LeftSide;
		static Jalnora.Common.WeakReference<KBObject> m_BaseSide;
		static Jalnora.Common.WeakReference<KBVersion> m_LeftVersion;

		#region Public methods

		#region Compare KBObjects
		/// <summary>
		/// getVersions supplies the versions listed for each side, so the user can switch the
		/// revision shown on either side.
		/// </summary>
		public static void CompareObjects(KBObject left, KBObject right, Func<KBObject, IEnumerable<KBObject>> getVersions)
		{
			ComparerSide leftSide = GetComparerSide(left, getVersions);
			ComparerSide rightSide = GetComparerSide(right, getVersions);
			CompareObjects(leftSide, rightSide);
		}

		public static void CompareObjects(KBObject left, KBObject right)
		{
			ComparerSide leftSide = GetComparerSide(left);
			ComparerSide rightSide = GetComparerSide(right);
			CompareObjects(leftSide, rightSide);
		}

		public static void CompareObjects(ComparerItem left, ComparerItem right)
		{
			ComparerSide leftSide = GetComparerSide(left);
			ComparerSide rightSide = GetComparerSide(right);
			CompareObjects(leftSide, rightSide);
		}

		/// <summary>
		/// An object carrying the "InMemory" property is shown as a single entry labelled with the
		/// InMemoryRevision message, with no version list.
		/// </summary>
		private static ComparerSide GetComparerSide(KBObject obj, Func<KBObject, IEnumerable<KBObject>> getVersions)
		{
			if (((PropertiesObject)obj)["InMemory"] != null)
				return new ComparerSide(obj, Jalnora.Packages.Comparer.UI.Resources.Messages.InMemoryRevision);
			else
				return GetComparerSide(new ComparerItem(obj, getVersions));
		}

		private static ComparerSide GetComparerSide(KBObject obj)
		{
			if (((PropertiesObject)obj)["InMemory"] != null)
				return new ComparerSide(obj, Jalnora.Packages.Comparer.UI.Resources.Messages.InMemoryRevision);
			else
				return GetComparerSide(new ComparerItem(obj));
		}

		/// <summary>
		/// Builds the version list and selects the item's own version. Example: versions 3, 5 and 7
		/// with item.Object.VersionId 5 give [new item for 3, item, new item for 7] with currentPos
		/// 1. If no version matches, currentPos stays 0, so the first version is selected.
		/// </summary>
		private static ComparerSide GetComparerSide(ComparerItem item)
		{
			if (((PropertiesObject)item.Object)["InMemory"] != null)
				return new ComparerSide(new ComparerItem[] { item }, 0);

			IList<IComparerItem> versionItems = new List<IComparerItem>();
			int currentObjectVersion = item.Object.VersionId;
			int currentPos = 0, pos = 0;
			foreach (var version in item.GetObjectVersions())
			{
				// The caller's item is reused rather than wrapped again, so any versions callback
				// it was built with stays attached.
				if (version.VersionId == currentObjectVersion)
				{
					versionItems.Add(item);
					currentPos = pos;
				}
				else
					versionItems.Add(new ComparerItem(version));

				// pos counts every version, matched or not, so currentPos is the index in
				// versionItems.
				pos++;
			}

			return new ComparerSide(versionItems, currentPos);
		}

		/// <summary>
		/// The check runs with isHandling true, so the same object at the same version may be
		/// compared against itself here.
		/// </summary>
		public static void CompareObjects(ComparerSide left, ComparerSide right)
		{
			if (!ComparatorManager.CanCompareObjects(left.DefaultItem.Object, right.DefaultItem.Object, true))
				return;

			// The window is shown first, so its panes have their windows when the comparison fills them.
			var comparerWindow = new ComparatorToolWindow();
            UIServices.ToolWindows.AddMdiToolWindow(comparerWindow);
			comparerWindow.Compare(left, right, (l, r) => GetDefaultComparerFrames(l as ComparerItem, r as ComparerItem));

			// A left or base selection remembered for a pending comparison is used up once the
			// window opens.
			LeftSide = null;
			BaseSide = null;
		}

		/// <summary>
		/// Pairs the left and right document parts by position, because the right enumerator
		/// advances once per left part. Left parts A, B, C and right parts A, B, C give the pairs
		/// (A,A), (B,B), (C,C). The right document is only built when the left one has parts. A
		/// properties frame is added after the part frames, even when no part frames were added.
		/// </summary>
		private static ICollection<IComparerPartFrame> GetDefaultComparerFrames(ComparerItem leftItem, ComparerItem rightItem)
		{
			KBObject left = leftItem.Object;
			KBObject right = rightItem.Object;

			ICollection<IComparerPartFrame> partFrames = new List<IComparerPartFrame>();
			GxDocument leftDocument = new GxDocument(left);
			ICollection<IGxDocumentPart> leftParts = leftDocument.GetDocumentParts();

			if (leftParts.Count > 0)
			{
				GxDocument rightDocument = new GxDocument(right);
				ICollection<IGxDocumentPart> rightParts = rightDocument.GetDocumentParts();
				using (var rightEnumerator = rightParts.GetEnumerator())
				{
					foreach (IGxDocumentPart leftPart in leftParts)
					{
						// MoveNext runs for every left part, including ones that get no frame,
						// which keeps the two sides at the same position.
						rightEnumerator.MoveNext();
						IGxDocumentPart rightPart = rightEnumerator.Current;

						// Null entries, hidden parts and part types the business layer excludes
						// for this object type get no frame.
						if (leftPart != null && leftPart.Visible && BLServices.Comparer.ShouldComparePart(left.Type, leftPart.Part.Type))
							partFrames.Add(UIServices.Comparer.GetPartFrame(leftPart, rightPart, HasObjPartDifferences));
					}
				}
			}

			//Comparar propiedades
			partFrames.Add(UIServices.Comparer.GetPropertiesPartFrame(left, right, (l, r) => HasPropertieDifferences(left, right)));

			return partFrames;
		}

		/// <summary>
		/// Callback for a part frame: true when the two parts differ in content.
		/// </summary>
		public static bool HasObjPartDifferences(IGxDocumentPart leftDoc, IGxDocumentPart rightDoc)
		{
			return !BLServices.Comparer.AreEqualInContent(leftDoc.Part, rightDoc.Part, true);
		}

        public static bool HasPropertieDifferences(KBObject leftObj, KBObject rightObj)
        {
            // A difference in either properties or categories counts as a difference.
            return !BLServices.Comparer.AreEqualInProperties(leftObj,rightObj) || !BLServices.Comparer.AreEqualInCategories(leftObj, rightObj);
        }

        /// <summary>
        /// Asks the business layer for a three-way merge in the current model. A merged object
        /// opens as an object-version document; a null result shows an error instead.
        /// </summary>
        public static void MergeObjects(KBObject baseObj, KBObject leftObj, KBObject rightObj)
        {
            KBObject mergedObj = BLServices.Merge.MergeObjects(baseObj, leftObj, rightObj, UIServices.KB.CurrentModel);

            if (mergedObj != null)
                UIServices.DocumentManager.OpenDocument(mergedObj, OpenDocumentOptions.ObjectVersion);
            else
                StandardMessageBox.Error("Merge conflicted");
        }

		#endregion

		#region Compare KBVersions
		public static void CompareVersions(KBVersion left, KBVersion right)
		{
			// With isHandling true, the only requirement is that both versions are non-null.
			if (!ComparatorManager.CanCompareVersions(left, right, true))
				return;

            // The window is reused or created, filled, then focused by its Id, and the remembered
            // left version is cleared.
            var versionComparer = VersionsComparator;
            versionComparer.CompareVersions(left, right);
            UIServices.ToolWindows.FocusToolWindow(versionComparer.Id);

			LeftVersion = null;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The getter returns null when nothing is stored. A non-null value gets a new wrapper and
		/// null clears the field; BaseSide and LeftVersion follow the same pattern.
		/// </summary>
		public static KBObject LeftSide
		{
			get
			{
				if (m_LeftSide == null)
					return null;

				return m_LeftSide.Target;
			}
			set
			{
				if (value != null)
					m_LeftSide = new Jalnora.Common.WeakReference<KBObject>(value);
				else
					m_LeftSide = null;
			}
		}

		public static KBObject BaseSide
		{
			get
			{
				if (m_BaseSide == null)
					return null;

				return m_BaseSide.Target;
			}
			set
			{
				if (value != null)
					m_BaseSide = new Jalnora.Common.WeakReference<KBObject>(value);
				else
					m_BaseSide = null;
			}
		}

		public static KBVersion LeftVersion
		{
			get
			{
				if (m_LeftVersion == null)
					return null;

				return m_LeftVersion.Target;
			}
			set
			{
				if (value != null)
					m_LeftVersion = new Jalnora.Common.WeakReference<KBVersion>(value);
				else
					m_LeftVersion = null;
			}
		}
		#endregion

		#region can compare's
		/// <summary>
		/// Also refuses to compare an object with itself. With the same Guid, VersionId 4 against 6
		/// passes, but 4 against 4 fails. Objects of different types always fail, and the
		/// business-layer check runs last.
		/// </summary>
		public static bool CanCompareObjects(KBObject left, KBObject right)
		{
			return CanCompareObjects(left, right, false);
		}

		private static bool CanCompareObjects(KBObject left, KBObject right, bool isHandling)
		{
			if (left != null
				&& right != null
				&& left.Type == right.Type
				&& (isHandling || left.Guid != right.Guid || left.VersionId != right.VersionId) //Si estoy manejando la comparacion no importa que los objetos esten repetidos.
				&& BLServices.Comparer.CanCompareObjects(left, right))
			{

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Also refuses two versions that have the same Id.
		/// </summary>
		public static bool CanCompareVersions(KBVersion left, KBVersion right)
		{
			return CanCompareVersions(left, right, false);
		}

		private static bool CanCompareVersions(KBVersion left, KBVersion right, bool isHandling)
		{
			if (left != null
				&& right != null
				&& (isHandling || left.Id != right.Id))
				return true;
			else
				return false;
		}
		#endregion

        /// <summary>
        /// Looks up a registered window by the type's GUID. When none is found, or the one found is
        /// another type, a new window is created and registered.
        /// </summary>
        private static KBVersionComparatorToolWindow VersionsComparator
        {
            get
            {
                IToolWindow versionsComparerWindow;
                KBVersionComparatorToolWindow comparer = null;
                if (UIServices.ToolWindows.TryGet(typeof(KBVersionComparatorToolWindow).GUID, out versionsComparerWindow))
                {
                    comparer = versionsComparerWindow as KBVersionComparatorToolWindow;
                }

                if (comparer == null)
                {
                    comparer = new KBVersionComparatorToolWindow();
                    UIServices.ToolWindows.AddMdiToolWindow(comparer, false);
                }

                return comparer;
            }
        }

		/// <summary>
		/// The window is not added to the tool windows; it is returned for the caller to host. Each
		/// side holds one item at position 0, so there are no other versions to switch to.
		/// </summary>
		public static UserControl GetComparatorWindow(IComparerItem leftItem, IComparerItem rightItem, Func<IComparerItem, IComparerItem, ICollection<IComparerPartFrame>> getFrames, bool topPaneVisible)
		{
            ComparatorToolWindow comparerWindow = new ComparatorToolWindow(topPaneVisible);
            var left = new ComparerSide(new IComparerItem[] { leftItem }.ToList(), 0);
            var right = new ComparerSide(new IComparerItem[] { rightItem }.ToList(), 0);
            comparerWindow.Compare(left, right, getFrames);

            return comparerWindow;
		}

        /// <summary>
        /// Model items get model frames and all other items get the default frames. Both routes go
        /// through UIServices.Comparer with the top pane visible.
        /// </summary>
        public static UserControl GetComparatorWindow(IComparerItem leftItem, IComparerItem rightItem)
        {
            if (leftItem is ComparerModelItem)
                return UIServices.Comparer.GetComparatorWindow(leftItem, rightItem, (l, r) => GetModelComparerFrames((l as ComparerModelItem).Model, (r as ComparerModelItem).Model), true);

            return UIServices.Comparer.GetComparatorWindow(leftItem, rightItem, (l, r) => GetDefaultComparerFrames(l as ComparerItem, r as ComparerItem), true);
        }

		/// <summary>
		/// Always starts with a properties frame for the two models; per-part frames are added only
		/// when the left model is user-defined. Data stores and environments are matched by
		/// category. Left categories {A, B} against right {B, C} give frames A against empty, B
		/// against B, and empty against C.
		/// </summary>
		private static ICollection<IComparerPartFrame> GetModelComparerFrames(KBModel leftModel, KBModel rightModel)
		{
			ICollection<IComparerPartFrame> partFrames = new List<IComparerPartFrame>();
			partFrames.Add(UIServices.Comparer.GetPropertiesPartFrame(leftModel, rightModel, NotEqualInProperties));

			if (leftModel.Type == ModelType.UserDefined)
			{
				// A category found on only one side is compared against this one empty
				// PropertiesObject.
				var emptyProperties = new PropertiesObject();

				foreach (var part in leftModel.Parts)
				{
					if (part is DataStoresPart)
					{
						var leftDataStores = part as DataStoresPart;
						var rightDataStores = rightModel.Parts.Get<DataStoresPart>();
						foreach (var leftDS in leftDataStores.DataStores)
						{
							var rightDS = rightDataStores.DataStores.FirstOrDefault(ds => ds.DataStoreCategory == leftDS.DataStoreCategory);
							var leftDP = leftDS.Properties;
							var rightDP = rightDS == null ? emptyProperties : rightDS.Properties;
							var dataStoreFrame = UIServices.Comparer.GetPropertiesPartFrame(leftDP, rightDP, NotEqualInProperties);
							dataStoreFrame.Title = leftDS.ToString();
							dataStoreFrame.Icon = DataStoreDefinitionFactory.GetIcon(leftDS);
							partFrames.Add(dataStoreFrame);
						}

						// This second pass adds the categories that exist only on the right, which
						// the left-driven loop above cannot reach.
						foreach (var rightDS in rightDataStores.DataStores)
						{
							var leftDS = leftDataStores.DataStores.Any(ds => ds.DataStoreCategory == rightDS.DataStoreCategory);
							if (!leftDS)
							{
								var leftDP = emptyProperties;
								var rightDP = rightDS.Properties;
								var dataStoreFrame = UIServices.Comparer.GetPropertiesPartFrame(leftDP, rightDP, NotEqualInProperties);
								dataStoreFrame.Title = rightDS.ToString();
								dataStoreFrame.Icon = DataStoreDefinitionFactory.GetIcon(rightDS);
								partFrames.Add(dataStoreFrame);
							}
						}
						// Skips the generic per-part handling below, which would otherwise add
						// another frame for this part.
						continue;
					}

					if (part is EnvironmentsPart)
					{
						var leftEnvironments = part as EnvironmentsPart;
						var rightEnvironments = rightModel.Parts.Get<EnvironmentsPart>();
						foreach (var leftEnv in leftEnvironments.Environments)
						{
							var rightEnv = rightEnvironments.Environments.FirstOrDefault(env => env.EnvironmentCategory == leftEnv.EnvironmentCategory);
							var leftDP = leftEnv.Properties;
							var rightDP = rightEnv == null ? emptyProperties : rightEnv.Properties;
							var environmentFrame = UIServices.Comparer.GetPropertiesPartFrame(leftDP, rightDP, NotEqualInProperties);
							environmentFrame.Title = leftEnv.Description;
							environmentFrame.Icon = EnvironmentDefinitionFactory.GetIcon(leftEnv);
							partFrames.Add(environmentFrame);
						}

						foreach (var rightEnv in rightEnvironments.Environments)
						{
							var leftEnv = leftEnvironments.Environments.Any(env => env.EnvironmentCategory == rightEnv.EnvironmentCategory);
							if (!leftEnv)
							{
								var leftDP = emptyProperties;
								var rightDP = rightEnv.Properties;
								var environmentFrame = UIServices.Comparer.GetPropertiesPartFrame(leftDP, rightDP, NotEqualInProperties);
								environmentFrame.Title = rightEnv.Description;
								environmentFrame.Icon = EnvironmentDefinitionFactory.GetIcon(rightEnv);
								partFrames.Add(environmentFrame);
							}
						}
						continue;
					}

					// Any other part is paired with the right model's part of the same Type and
					// titled with the left part's name.
					var otherPart = rightModel.Parts.First<KBModelPart>(p => p.Type == part.Type);
					var partFrame = UIServices.Comparer.GetPropertiesPartFrame(part, otherPart, NotEqualInProperties);
					partFrame.Title = part.Name;
					partFrames.Add(partFrame);
				}
			}

			return partFrames;
		}

		/// <summary>
		/// Difference callback for properties frames: true when the two property sets are not
		/// equal.
		/// </summary>
		private static bool NotEqualInProperties(PropertiesObject l, PropertiesObject r)
		{
			return !BLServices.Comparer.AreEqualInProperties(l, r);
		}
	}
	#endregion
}
