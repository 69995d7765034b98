/*
 * Keeps the stored theme class and theme transformation entities of a knowledge base model in step
 * with two sources: predefined theme style definitions (embedded engine documents for idSD and
 * idWeb plus user control extensions) and the style tree held in a ThemeStylesPart.
 * UpdateFromSchema syncs a model once, under a static lock and a model flag. It first deletes
 * predefined classes no longer declared anywhere, then creates or reconciles classes by walking
 * nested ThemeStyle nodes. LoadThemeStylesPart runs that sync and then builds the part's style
 * tree from stored classes, loading parents before children. UpdateFromThemeStylesPart writes the
 * part back to entities, running FixConflicts first while the part's converting flag is set;
 * FixConflicts renames or merges clashing styles and records the renames in ThemeClassesInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Helpers;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common.Resources;
using System.Xml;
using System.Xml.Linq;
using CaldaTro.Common.Entities;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Objects.Themes.Engine;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Objects.Themes.Helpers
{
	public static class ThemeEntitiesHelper
	{
		/// <summary>
		/// Key under which FixConflicts stashes warnings on the part when they are not printed; a
		/// later call with showMessages true takes them, clears the key and prints them with its
		/// own.
		/// </summary>
		private const string WARNING_MSGS = "ConversionWarningMessages";
		/// <summary>
		/// CalculateNewThemeStyleName truncates to this length before any numeric suffix is
		/// appended.
		/// </summary>
		private const int ENTITY_NAME_MAX_LEN = 80;
		/// <summary>
		/// Model flag set when a schema sync completes; while it is true, UpdateFromSchema(KBModel)
		/// returns without doing anything.
		/// </summary>
		private const string FLAG_UPDATED_FROM_THEMES_SCHEMA = "UPDATED_FROM_THEMES_SCHEMA";
		/// <summary>
		/// Part flag read by IsConverting; UpdateFromThemeStylesPart clears it when it finishes.
		/// </summary>
		private const string FLAG_CONVERTING_THEMES = "CONVERTING_THEMES";

		/// <summary>
		/// One lock for every model in the process, so two threads cannot both read the updated
		/// flag as false and run the sync twice.
		/// </summary>
		private static object s_Lock = new object();

		/// <summary>
		/// Only versions that are both branches and visible are synced; all others returned by
		/// GetAll are skipped.
		/// </summary>
		public static void UpdateFromSchema(KnowledgeBase kb)
		{
			foreach (KBVersion version in KBVersion.GetAll(kb, true))
			{
				if (version.IsBranch && version.Visible)
					UpdateFromSchema(version.ModelVersion);
			}
		}

		public static void UpdateFromSchema(KBModel model)
		{
			// In these cases the updated flag is left unset, so a later call tries the sync again.
			if (!model.AllowSave ||
				model.IsReadOnly ||
				model.IsVirtual ||
				(BLServices.IsKnowledgeManagerAvailable && BLServices.KnowledgeManager.GetIsImporting(model.KB)))
				return;

			lock (s_Lock)
			{
				// Checked inside the lock, so a caller that waited for another thread's sync sees
				// the flag that thread set and returns.
				if (IsUpdatedFromSchema(model))
					return;

				// Stale predefined classes are deleted before the current definitions are applied.
				CleanFromSchema(model);
				OutputMessages output = new OutputMessages();

				foreach (var engineInfoDoc in GetEngineInfoDocuments())
				{
					string themeType = engineInfoDoc.Key;
					XmlDocument engineInfoDocument = engineInfoDoc.Value;

					// Only top-level nodes are selected here because UpdateFromThemeStyleNode
					// recurses into nested ThemeStyle nodes itself.
					foreach (XmlNode themeStyleNode in engineInfoDocument.DocumentElement.SelectNodes("PredefinedThemeStyles/ThemeStyle"))
					{
						UpdateFromThemeStyleNode(model, themeType, themeStyleNode, output);
					}
				}

				// Each extension's classes get the theme type of the list the extension comes
				// from.
				if (CalroRaServices.IsUserControlsManagerAvailable)
				{
					foreach (IUserControlThemeExtension ext in CalroRaServices.UserControlsManager.SDThemesExtensions)
					{
						UpdateFromUserControlDefinition(model, "idSD", ext, output);
					}
					foreach (IUserControlThemeExtension ext in CalroRaServices.UserControlsManager.WebThemeExtensions)
					{
						UpdateFromUserControlDefinition(model, "idWeb", ext, output);
					}
				}

				// Set only after every source is processed; if any step throws, the flag stays
				// false and the next call redoes the whole sync.
				SetUpdatedFromSchema(model, true);
			}
		}

		/// <summary>
		/// A top-level node of type UcClass starts a new class tree. Any other top-level node names
		/// an existing class. Its nested nodes are added beneath that class only when the class
		/// exists and is predefined. This works because UpdateFromThemeStyleNode resolves a child's
		/// parent by the enclosing node's name.
		/// </summary>
		private static void UpdateFromUserControlDefinition(KBModel model, string themeType, IUserControlThemeExtension extension, OutputMessages output)
		{
			foreach (XmlNode themeStyleNode in extension.ThemeDefinition.DocumentElement.SelectNodes("PredefinedThemeStyles/ThemeStyle"))
			{
				string type = themeStyleNode.Attributes["Type"].Value;
				if (type == "UcClass")
				{
					UpdateFromThemeStyleNode(model, themeType, themeStyleNode, output);
				}
				else
				{
					ThemeClass themeClassEntry = ThemeClass.Get(model, themeStyleNode.Attributes["Name"].Value);
					if (themeClassEntry != null && themeClassEntry.IsPredefined)
					{
						foreach (XmlNode childNode in themeStyleNode.SelectNodes("ThemeStyle"))
						{
							UpdateFromThemeStyleNode(model, themeType, childNode, output);
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks the class up by name first, then by guid. If no class has the name, the class
		/// found by guid is renamed, or a predefined class with that guid is created. If the named
		/// class has the same guid, its predefined flag, parent and theme type are brought in line.
		/// If the name belongs to a class with another guid, this node and its whole subtree are
		/// left alone. A node whose type is not referenceable is skipped together with its
		/// children.
		/// </summary>
		private static void UpdateFromThemeStyleNode(KBModel model, string themeType, XmlNode themeStyleNode, OutputMessages output)
		{
			string type = themeStyleNode.Attributes["Type"].Value;
			if (!ThemeStyle.IsReferenceable(type))
				return;

			string name = themeStyleNode.Attributes["Name"].Value;
			Guid guid = GetPredefinedThemeStyleGuid(themeStyleNode);

			ThemeClass tc = ThemeClass.Get(model, name);
			if (tc == null)
			{
				tc = ThemeClass.Get(model, guid);
				if (tc == null)
				{
					tc = ThemeClass.Create(model, themeType, type, name);
					tc.IsPredefined = true;
					tc.Guid = guid;
				}
				else
					tc.Name = name;

				// Recursion processes a node before its children, so an enclosing ThemeStyle
				// node's class has normally been saved already and can be found by name.
				ThemeClass parentTc = null;
				XmlNode parentTcNode = themeStyleNode.ParentNode;
				if (parentTcNode != null && parentTcNode.LocalName == "ThemeStyle")
				{
					string parentTcName = parentTcNode.Attributes["Name"].Value;
					parentTc = ThemeClass.Get(model, parentTcName);
				}

				if (parentTc != null)
					tc.Parent = parentTc;
				tc.InternalSave();
			}
			else if (tc.Guid == guid)
			{
				if (!tc.IsPredefined)
					tc.IsPredefined = true;

				XmlNode parentTcNode = themeStyleNode.ParentNode;
				ThemeClass parentTc = null;
				if (parentTcNode != null && parentTcNode.LocalName == "ThemeStyle")
				{
					string parentTcName = parentTcNode.Attributes["Name"].Value;
					parentTc = ThemeClass.Get(model, parentTcName);
				}
				// A reparented class keeps only the theme type now being processed, because
				// ClearThemeTypes drops the others before the add below.
				if (parentTc != tc.Parent)
				{
					tc.Parent = parentTc;
					tc.ClearThemeTypes();
				}

				if (!tc.HasThemeType(themeType))
					tc.AddThemeType(themeType);

				// Classes with no changes are not saved again, so repeated syncs add no writes.
				if (tc.Dirty)
					tc.InternalSave();
			}
			else
				return;

			// Children are reached only through the two branches above; the final else returns
			// before this loop.
			foreach (XmlNode styleNode in themeStyleNode.SelectNodes("ThemeStyle"))
			{
				UpdateFromThemeStyleNode(model, themeType, styleNode, output);
			}
		}

		/// <summary>
		/// Maps every predefined class by guid and strikes out each guid still declared by a
		/// referenceable node at any depth (the // path) in any engine document or extension.
		/// Whatever remains is deleted together with its descendants, but only where nothing
		/// references it.
		/// </summary>
		private static void CleanFromSchema(KBModel model)
		{
			Dictionary<Guid, EntityKey> predefinedClasses = new Dictionary<Guid, EntityKey>();
			foreach (ThemeClass tc in ThemeClass.GetAll(model).Where(t => t.IsPredefined))
			{
				// Uses the indexer, so a duplicate guid keeps the last key instead of throwing.
				predefinedClasses[tc.Guid] = tc.Key;
			}

			foreach (var engineInfoDoc in GetEngineInfoDocuments())
			{
				XmlDocument engineInfoDocument = engineInfoDoc.Value;

				foreach (XmlNode themeStyleNode in engineInfoDocument.DocumentElement.SelectNodes("PredefinedThemeStyles//ThemeStyle"))
				{
					if (ThemeStyle.IsReferenceable(themeStyleNode.Attributes["Type"].Value))
						predefinedClasses.Remove(GetPredefinedThemeStyleGuid(themeStyleNode));
				}
			}

			List<IUserControlThemeExtension> extensions;
			if (CalroRaServices.IsUserControlsManagerAvailable)
			{
				extensions = new List<IUserControlThemeExtension>();
				extensions.AddRange(CalroRaServices.UserControlsManager.SDThemesExtensions);
				extensions.AddRange(CalroRaServices.UserControlsManager.WebThemeExtensions);

				foreach (IUserControlThemeExtension ext in extensions)
				{
					foreach (XmlNode themeStyleNode in ext.ThemeDefinition.DocumentElement.SelectNodes(string.Format("PredefinedThemeStyles//ThemeStyle")))
					{
						if (ThemeStyle.IsReferenceable(themeStyleNode.Attributes["Type"].Value))
							predefinedClasses.Remove(GetPredefinedThemeStyleGuid(themeStyleNode));
					}
				}
			}

			if (predefinedClasses.Any())
			{
				TryDeleteThemeClassEntities(model, predefinedClasses.Values, true);
			}
		}

		/// <summary>
		/// An explicit Guid attribute wins; otherwise the guid is built from the class kind and the
		/// node's Name. CleanFromSchema and UpdateFromThemeStyleNode both call this, so they
		/// compute the same guid for a node. A malformed attribute makes the Guid constructor throw
		/// FormatException.
		/// </summary>
		private static Guid GetPredefinedThemeStyleGuid(XmlNode themeStyleNode)
		{
			XmlAttribute guidAtt = themeStyleNode.Attributes["Guid"];
			if (guidAtt != null)
			{
				return new Guid(guidAtt.Value);
			}
			else
			{
				return GuidHelper.Create(ObjClass.ThemeClass, themeStyleNode.Attributes["Name"].Value, false);
			}
		}

		/// <summary>
		/// A lazy iterator, so each caller that enumerates it calls GetEngineInfoDocument again for
		/// both documents.
		/// </summary>
		private static IEnumerable<KeyValuePair<string, XmlDocument>> GetEngineInfoDocuments()
		{
			yield return new KeyValuePair<string, XmlDocument>("idSD", ThemesEngineInfo.GetEngineInfoDocument("CaldaTro.Common.Objects.Themes.Engine.EngineInfo_SD.xml"));
			yield return new KeyValuePair<string, XmlDocument>("idWeb", ThemesEngineInfo.GetEngineInfoDocument("CaldaTro.Common.Objects.Themes.Engine.EngineInfo.xml"));
		}

		/// <summary>
		/// The model sync runs first so the loaded styles include the current predefined classes.
		/// </summary>
		public static void LoadThemeStylesPart(ThemeStylesPart part)
		{
			UpdateFromSchema(part.Model);
			LoadThemeStyles(part);
			LoadThemeTransformations(part);
		}

		private static void LoadThemeStyles(ThemeStylesPart part)
		{
			// One dictionary shared across all classes, so a class reached both directly and as an
			// ancestor gets a single style.
			Dictionary<EntityKey, ThemeStyle> themeStylesByClassKey = new Dictionary<EntityKey, ThemeStyle>();

			foreach (ThemeClass tc in ThemeClass.GetAll(part.Model))
			{
				LoadThemeStyles(part, themeStylesByClassKey, tc);
			}
		}

		/// <summary>
		/// A class is skipped unless it has the part's theme type and has not been handled yet. Its
		/// parent is loaded first. If the parent produced no style, the class and its subtree get
		/// none. For example, when B's parent is A and B comes first, A is loaded, and then B's
		/// style is created under A's style.
		/// </summary>
		private static void LoadThemeStyles(ThemeStylesPart part, IDictionary<EntityKey, ThemeStyle> themeStylesByClassKey, ThemeClass themeClass)
		{
			string idTheme = part.KBObject.GetPropertyValue<string>("ThemeType");
			if (!themeClass.HasThemeType(idTheme) || themeStylesByClassKey.ContainsKey(themeClass.Key))
				return;
			ThemeClass parentTc = themeClass.Parent;
			if (parentTc != null)
			{
				if (!themeStylesByClassKey.ContainsKey(parentTc.Key))
				{
					LoadThemeStyles(part, themeStylesByClassKey, parentTc);
				}

				ThemeStyle parentStyle;
				if (themeStylesByClassKey.TryGetValue(parentTc.Key, out parentStyle))
				{
					ThemeStyle newStyle = AddThemeStyle(part, parentStyle, themeClass);
					if (newStyle != null)
						themeStylesByClassKey.Add(themeClass.Key, newStyle);
				}
			}
			else
			{
				// Root classes become top-level styles of the part.
				themeStylesByClassKey.Add(themeClass.Key, AddThemeStyle(part, null, themeClass));
			}
		}

		private static ThemeStyle AddThemeStyle(ThemeStylesPart part, ThemeStyle parentStyle, ThemeClass themeClass)
		{
			// Every style in a subtree takes the root class's name as its base class name. For
			// example, a "Title" child under root "Attribute" gets "Attribute", and the root gets
			// its own name.
			string baseTcName = parentStyle != null ? parentStyle.BaseClassName : themeClass.Name;

			ThemeStyle ts;
			try
			{
				ts = ThemeStyle.GetFromInternalType(themeClass.InternalType, part, parentStyle, baseTcName);
			}
			catch (Exception ex)
			{
				// The failure is logged and null returned, so LoadThemeStyles skips this class and
				// its descendants.
				ExceptionManager.LogException(ex);
				return null;
			}

			ts.Entity = themeClass;

			if (parentStyle != null)
			{
				ts.Parent = parentStyle;
				parentStyle.Styles.Add(ts);
			}
			else
				part.Styles.Add(ts);

			return ts;
		}

		private static void LoadThemeTransformations(ThemeStylesPart part)
		{
			string idTheme = part.KBObject.GetPropertyValue<string>("ThemeType");
			// Transforms are loaded only into idSD parts; each ThemeTransformation of the model
			// gets one ThemeTransform bound to it.
			if (idTheme != "idSD")
				return;

			foreach (ThemeTransformation tt in ThemeTransformation.GetAll(part.Model))
			{
				ThemeTransform transform = new ThemeTransform(part);
				transform.Entity = tt;
				part.Transforms.Add(transform);
			}
		}

		public static void UpdateFromThemeStylesPart(ThemeStylesPart part)
		{
			bool converting = IsConverting(part);
			bool importing = BLServices.KnowledgeManager.GetIsImporting(part.KBObject.KB);
			bool hostedKB = part.Model.KB.Properties.GetPropertyValue<bool>("HostedKB");

			// In a hosted KB or during import, nothing is written back unless the part is
			// converting.
			if (!part.Model.AllowSave || ((hostedKB || importing) && !converting))
				return;

			if (converting)
				FixConflicts(part, true);

			foreach (ThemeStyle ts in part.GetAllStyles().Where(t => t.IsReferenceable()))
			{
				UpdateThemeStyleEntity(part, ts, converting);
			}
			foreach (ThemeTransform transform in part.Transforms)
			{
				UpdateThemeTransformEntity(part, transform, converting);
			}

			// Cleared at the end, so the conflict fixing above runs only on the first save after
			// the flag was set.
			SetConvertingTheme(part, false);
		}

		/// <summary>
		/// Uses the style's bound entity if there is one. Otherwise it looks the class up by name,
		/// and failing that creates one; during conversion the new class gets a guid built from the
		/// style name. Predefined classes are not changed here. Other classes get the style's name,
		/// external-class flag, theme type and parent entity. Finally the style is bound to the
		/// class, so later calls skip the lookup.
		/// </summary>
		private static void UpdateThemeStyleEntity(ThemeStylesPart part, ThemeStyle themeStyle, bool converting)
		{
			KBModel model = part.Model;
			string idTheme = part.KBObject.GetPropertyValue<string>("ThemeType");

			ThemeClass tc = themeStyle.Entity;

			if (tc == null)
			{
				tc = ThemeClass.Get(model, themeStyle.Name);
				if (tc == null)
				{
					tc = ThemeClass.Create(model, idTheme, themeStyle.GetInternalType(), themeStyle.Name);
					if (converting)
						tc.Guid = GuidHelper.Create(ObjClass.ThemeClass, themeStyle.Name, false);
				}
			}

			if (!tc.IsPredefined)
			{
				// Compared ignoring case, so a change of letter case alone does not rename the
				// class.
				if (!String.Equals(tc.Name, themeStyle.Name, StringComparison.InvariantCultureIgnoreCase))
					tc.Name = themeStyle.Name;
				if (tc.ExternalClass != themeStyle.GetPropertyValue<bool>("ThemeStyleExternalClass"))
					tc.ExternalClass = themeStyle.GetPropertyValue<bool>("ThemeStyleExternalClass");
				if (!tc.HasThemeType(idTheme))
					tc.AddThemeType(idTheme);

				ThemeStyle parentStyle = themeStyle.Parent;
				// If the parent style has no entity yet, the class keeps its current parent.
				if (parentStyle != null)
				{
					ThemeClass parentTc = parentStyle.Entity;
					if (parentTc != null)
						tc.Parent = parentTc;
				}

				if (tc.Dirty)
					tc.Save();
			}

			if (themeStyle.Entity == null)
				themeStyle.Entity = tc;
		}

		/// <summary>
		/// Follows the same pattern as UpdateThemeStyleEntity: bound entity, else lookup by name,
		/// else creation. A bound entity is renamed only when its name differs ignoring case.
		/// </summary>
		private static void UpdateThemeTransformEntity(ThemeStylesPart part, ThemeTransform transform, bool converting)
		{
			KBModel model = part.Model;
			string idTheme = part.KBObject.GetPropertyValue<string>("ThemeType");

			ThemeTransformation tt = transform.Entity;

			if (tt == null)
			{
				tt = ThemeTransformation.Get(part.Model, transform.Name);
				if (tt == null)
				{
					tt = ThemeTransformation.Create(model, idTheme, transform.Name);
					if (converting)
						tt.Guid = GuidHelper.Create(ObjClass.ThemeTransformation, transform.Name, false);
				}
				transform.Entity = tt;
			}
			else if (!String.Equals(tt.Name, transform.Name, StringComparison.InvariantCultureIgnoreCase))
				tt.Name = transform.Name;

			if (tt.Dirty)
				tt.Save();
		}

		/// <summary>
		/// Compares the styles and transforms loaded earlier with those now in the part. Classes of
		/// loaded non-predefined styles whose keys no longer appear are deleted with their
		/// descendants even if still referenced. Transforms that are gone are deleted one by one,
		/// and failures are logged.
		/// </summary>
		public static void TryDeleteEntitiesFromRemovedThemeElements(ThemeStylesPart part)
		{
			bool importing = BLServices.KnowledgeManager.GetIsImporting(part.KBObject.KB);
			bool hostedKB = part.Model.KB.Properties.GetPropertyValue<bool>("HostedKB");
			if (hostedKB || importing)
				return;

			List<EntityKey> classesToDelete = new List<EntityKey>();
			HashSet<EntityKey> themeStyleKeys = new HashSet<EntityKey>(
				part.GetAllStyles()
					.Where(t => t.Entity != null)
					.Select(t => t.Entity.Key));
			HashSet<EntityKey> transformKeys = new HashSet<EntityKey>(part.Transforms.Where(t => t.Entity != null).Select(t => t.Entity.Key));

			foreach (ThemeStyle ts in part.LoadedThemeStyles)
			{
				ThemeClass tc = ts.Entity;
				// Predefined styles are left to CleanFromSchema.
				if (tc != null && !ts.IsPredefined && !themeStyleKeys.Contains(tc.Key))
				{
					classesToDelete.Add(tc.Key);
				}
			}

			TryDeleteThemeClassEntities(part.Model, classesToDelete, false);

			foreach (ThemeTransform transform in part.LoadedThemeTransforms)
			{
				ThemeTransformation tt = transform.Entity;
				if (tt != null && !transformKeys.Contains(tt.Key))
				{
					try { tt.Delete(); }
					catch (Exception ex) { ExceptionManager.LogException(ex); }
				}
			}
		}

		/// <summary>
		/// visitedKeys is shared by the whole loop, so a key already handled as a descendant of an
		/// earlier key is not processed again.
		/// </summary>
		private static void TryDeleteThemeClassEntities(KBModel model, IEnumerable<EntityKey> keys, bool onlyNotReferenced)
		{
			HashSet<EntityKey> visitedKeys = new HashSet<EntityKey>();
			foreach (EntityKey key in keys)
			{
				if (!visitedKeys.Contains(key))
					TryDeleteThemeClassEntityAndDescendants(model, key, visitedKeys, onlyNotReferenced);
			}
		}

		/// <summary>
		/// Depth first: classes whose EntityParent reference points here are handled before this
		/// class, so subclasses go before their parent. With onlyIfNotReferenced, a class with any
		/// remaining reference, including a surviving subclass, is kept. A failed delete is logged
		/// and does not stop its siblings.
		/// </summary>
		private static void TryDeleteThemeClassEntityAndDescendants(KBModel model, EntityKey key, HashSet<EntityKey> visitedKeys, bool onlyIfNotReferenced)
		{
			// Marked before recursing, so a cycle of parent references cannot recurse without end.
			visitedKeys.Add(key);

			ThemeClass tc = KBObject.Get(model, key) as ThemeClass;
			if (tc != null)
			{
				foreach (EntityReference r in tc.GetReferencesTo(Jalnora.Udm.Framework.References.CrossKinds.EntityParent))
				{
					TryDeleteThemeClassEntityAndDescendants(model, r.From, visitedKeys, onlyIfNotReferenced);
				}

				try
				{
					if (!onlyIfNotReferenced || !tc.GetReferencesTo().Any())
						tc.InternalDelete();
				}
				catch (Exception ex) { ExceptionManager.LogException(ex); }
			}
		}

		/// <summary>
		/// With showMessages, stashed warnings are taken, cleared and printed along with new ones.
		/// Without it, only the new warnings are stored, replacing any stash, and only when there
		/// is at least one.
		/// </summary>
		public static void FixConflicts(ThemeStylesPart part, bool showMessages)
		{
			List<string> conversionWarnings = new List<string>();
			if (showMessages)
			{
				conversionWarnings = part[WARNING_MSGS] as List<string> ?? new List<string>();
				part[WARNING_MSGS] = null;
			}

			ThemeClassesInfo info = ThemeClassesInfo.GetInstance(part.Model);
			// Both are iterators; AddRange drains them here, so their renames and merges happen at
			// this point, with clashes between theme types handled first.
			conversionWarnings.AddRange(FixConflictsBetweenThemeTypes(info, part));
			conversionWarnings.AddRange(FixConflictsInTheme(info, part));

			if (showMessages)
			{
				foreach (string msg in conversionWarnings)
				{
					CommonServices.Output.AddWarningLine(msg);
				}
			}
			else
			{
				if (conversionWarnings.Count > 0)
					part[WARNING_MSGS] = conversionWarnings;
			}

			// Renames recorded through AddClassRename are saved only when info changed.
			if (info.Dirty)
				info.Save();
		}

		private static IEnumerable<string> FixConflictsBetweenThemeTypes(ThemeClassesInfo info, ThemeStylesPart part)
		{
			string idTheme = part.KBObject.GetPropertyValue<string>("ThemeType");
			// ToList materialises the traversal before the loop renames and moves styles.
			List<ThemeStyle> conflicts = GetAllStylesDeepFirst(part).Where(t => t.IsReferenceable()).ToList();
			List<ThemeStyle> stylesToRemove = new List<ThemeStyle>();
			foreach (ThemeStyle themeStyle in conflicts)
			{
				ThemeClass entity = ThemeClass.Get(part.Model, themeStyle.Name);

				// We only check names for styles already created or if the theme style is not inheriting the same name
				if (entity != null)
				{
					ThemeClass baseEntity = GetBaseThemeClass(entity);
					ThemeStyle baseStyle = GetBaseThemeStyle(themeStyle);

					// Example: a style "Title" under root "Attribute", where class "Title" has
					// root "TextBlock", fails the name check and is renamed. The same happens when
					// "Title" is predefined only for the other theme type.
					if (	(entity.IsPredefined && !entity.HasThemeType(idTheme)) ||
							!String.Equals(baseEntity.Name, baseStyle.Name, StringComparison.InvariantCultureIgnoreCase))
					{
						string newName = info.GetNewClassName(themeStyle.BaseClassName, themeStyle.Name);
						bool needsNewName = true;
						if (newName != null)
						{
							ThemeStyle parent = themeStyle.Parent;
							// Root styles use the part's styles as siblings. If a sibling already
							// carries the planned new name under the same base class, it is merged
							// into this style instead of creating another rename.
							ThemeStyleCollection siblings = parent != null ? parent.Styles : part.Styles;
							ThemeStyle styleWithNewName = siblings.FirstOrDefault(s => s.Name == newName && s.BaseClassName == themeStyle.BaseClassName);
							if (styleWithNewName != null)
							{
								// There's an existent style with the same name 
								stylesToRemove.Add(styleWithNewName);
								themeStyle.Name = styleWithNewName.Name;
								themeStyle.Entity = styleWithNewName.Entity;

								// The children are copied first because the loop removes them from
								// styleWithNewName.Styles.
								List<ThemeStyle> styles = new List<ThemeStyle>(styleWithNewName.Styles);
								foreach (ThemeStyle child in styles)
								{
									styleWithNewName.Styles.Remove(child);
									themeStyle.Styles.Add(child);
									child.Parent = themeStyle;
								}
								needsNewName = false;
							}
						}
						if (needsNewName)
						{
							// There may be a conflict because of the algorithm used to calculate new names
							newName = CalculateNewThemeStyleName(themeStyle);
							info.AddClassRename(themeStyle.BaseClassName, themeStyle.Name, newName);
							string currentOtherTheme = idTheme == "idWeb" ? GetThemeTypeDisplayName("idSD") : GetThemeTypeDisplayName("idWeb");
							// Yielded before the rename, so the message carries the old name and
							// the new one.
							yield return Messages.FormatDuplicateThemeClassBetweenThemeTypesRenamedTo(themeStyle.Name, newName, currentOtherTheme);
							themeStyle.Name = newName;
						}
					}
				}
			}

			// Removal waits until after the loop because the conflicts list still holds these
			// styles. Their children were already moved, so none are reattached.
			RemoveThemeStylesFromParents(stylesToRemove);
		}

		/// <summary>
		/// First pass: for a name seen again ignoring case (autodefined styles are skipped), a
		/// non-predefined duplicate is renamed and unbound from its entity. If the duplicate is
		/// predefined, the earlier style is renamed instead. The second pass compares names after
		/// these renames and includes the autodefined styles. A style is detached from its parent
		/// there: the earlier one if all its properties are default, otherwise the later one; root
		/// styles are not detached. Duplicate transforms are then removed.
		/// </summary>
		private static IEnumerable<string> FixConflictsInTheme(ThemeClassesInfo info, ThemeStylesPart part)
		{
			List<ThemeStyle> styles = GetAllStylesDeepFirst(part).Where(t => t.IsReferenceable()).ToList();
			Dictionary<string, ThemeStyle> visitedStylesByName = new Dictionary<string, ThemeStyle>(StringComparer.InvariantCultureIgnoreCase);
			foreach (ThemeStyle themeStyle in styles)
			{
				if (IsAutodefinedStyle(themeStyle))
					continue;

				ThemeStyle visitedStyle;
				if (visitedStylesByName.TryGetValue(themeStyle.Name, out visitedStyle))
				{
					if (!themeStyle.IsPredefined)
					{
						string newName = CalculateNewThemeStyleName(themeStyle);
						info.AddClassRename(themeStyle.BaseClassName, themeStyle.Name, newName);
						themeStyle.Name = newName;
						themeStyle.Entity = null;
						yield return Messages.FormatDuplicateThemeClassRenamedTo(visitedStyle.Name, themeStyle.Name);
					}
					else
					{
						string newName = CalculateNewThemeStyleName(visitedStyle);
						info.AddClassRename(visitedStyle.BaseClassName, visitedStyle.Name, newName);
						visitedStyle.Name = newName;
						// The shared name now points at the predefined style, so any further
						// duplicate is compared against it.
						visitedStylesByName[themeStyle.Name] = themeStyle;
						yield return Messages.FormatDuplicateThemeClassRenamedTo(themeStyle.Name, visitedStyle.Name);
					}
				}
				else
				{
					visitedStylesByName.Add(themeStyle.Name, themeStyle);
				}
			}

			//  Delete StyleClasses originados en directamente por el atributo
			visitedStylesByName = new Dictionary<string, ThemeStyle>(StringComparer.InvariantCultureIgnoreCase);
			foreach (ThemeStyle themeStyle in styles)
			{
				ThemeStyle visitedStyle;
				if (visitedStylesByName.TryGetValue(themeStyle.Name, out visitedStyle))
				{
					ThemeStyle themeStyleToDelete = visitedStyle.HasAllPropertiesDefault() ? visitedStyle : themeStyle;
					if (themeStyleToDelete.Parent != null)
					{
						themeStyleToDelete.Parent.Styles.Remove(themeStyleToDelete);
						themeStyleToDelete.Parent = null;
					}
				}
				else
				{
					visitedStylesByName[themeStyle.Name] = themeStyle;
				}
			}

			DeleteDuplicateTransforms(part);
		}

		/// <summary>
		/// A style counts as autodefined when its base class is Attribute and its name is
		/// BlobContent, BlobInput or Readonly plus its parent's name. The parent must not be the
		/// root "Attribute" itself. For example, under parent "Name", "ReadonlyName" qualifies;
		/// under the root, "ReadonlyAttribute" does not.
		/// </summary>
		private static bool IsAutodefinedStyle(ThemeStyle themeStyle)
		{
			if (themeStyle.Parent != null && themeStyle.BaseClassName == "Attribute")
			{
				string attName = themeStyle.Parent.Name;
				return ((attName != "Attribute" || themeStyle.Parent.Parent != null) &&
						(themeStyle.Name == string.Format("BlobContent{0}", attName) ||
						 themeStyle.Name == string.Format("BlobInput{0}", attName) ||
						 themeStyle.Name == string.Format("Readonly{0}", attName)));
			}

			return false;
		}

		private static void DeleteDuplicateTransforms(ThemeStylesPart part)
		{
			// Distinct keeps the first transform of each name ignoring case, in the original
			// order.
			List<ThemeTransform> newList = part.Transforms.Distinct(new ThemeTransformEqualityComparer()).ToList();
			part.Transforms.Clear();
			part.Transforms.AddRange(newList);
		}

		private class ThemeTransformEqualityComparer : IEqualityComparer<ThemeTransform>
		{
			public bool Equals(ThemeTransform x, ThemeTransform y)
			{
				return String.Equals(x.Name, y.Name, StringComparison.InvariantCultureIgnoreCase);
			}

			public int GetHashCode(ThemeTransform obj)
			{
				// Hashes with the same case-insensitive comparer as Equals, so names equal
				// ignoring case land in the same bucket.
				return StringComparer.InvariantCultureIgnoreCase.GetHashCode(obj.Name);
			}
		}

		/// <summary>
		/// Prefixes the base class name unless the name already contains it, for example "Title"
		/// with base "Attribute" becomes "AttributeTitle". A candidate is rejected if any style in
		/// the part has that name ignoring case. It is also rejected if a class has that name and
		/// its root name is not exactly the base class name. Rejected candidates become
		/// "AttributeTitle_2", "_3" and so on. The style itself is in the part, so a name that
		/// already contains the base class, such as "AttributeBig", ends up as "AttributeBig_2" or
		/// later.
		/// </summary>
		private static string CalculateNewThemeStyleName(ThemeStyle themeStyle)
		{
			string newName = themeStyle.Name;
			string baseClassName = themeStyle.BaseClassName;
			if (newName.IndexOf(baseClassName, StringComparison.InvariantCultureIgnoreCase) < 0)
				newName = baseClassName + newName;

			if (newName.Length > ENTITY_NAME_MAX_LEN)
				newName = newName.Substring(0, ENTITY_NAME_MAX_LEN);

			int num = 2;
			string currentNewName = newName;
			bool isValidName = false;
			while (!isValidName)
			{
				if (!ContainsThemeStyle(themeStyle.Part, currentNewName, true, false))
				{
					ThemeClass tc = ThemeClass.Get(themeStyle.Part.Model, currentNewName);
					if (tc == null || tc.Root.Name.Equals(themeStyle.BaseClassName))
						isValidName = true;
				}

				if (!isValidName)
				{
					currentNewName = newName + "_" + num;
					++num;
				}
			}

			return currentNewName;
		}

		/// <summary>
		/// Walks up the parents to the root; a class with no parent is its own root.
		/// </summary>
		private static ThemeClass GetBaseThemeClass(ThemeClass entity)
		{
			ThemeClass result = entity;
			for (ThemeClass parent = entity.Parent; parent != null; parent = parent.Parent)
			{
				result = parent;
			}
			return result;
		}

		/// <summary>
		/// Same walk for styles; the root's name is compared with the root class name in
		/// FixConflictsBetweenThemeTypes.
		/// </summary>
		private static ThemeStyle GetBaseThemeStyle(ThemeStyle themeStyle)
		{
			ThemeStyle result = themeStyle;
			for (ThemeStyle parent = themeStyle.Parent; parent != null; parent = parent.Parent)
			{
				result = parent;
			}
			return result;
		}

		/// <summary>
		/// With searchAllDescendants, the whole tree is searched; otherwise only the container's
		/// direct styles.
		/// </summary>
		private static bool ContainsThemeStyle(IStylesContainer container, string name, bool searchAllDescendants, bool caseSensitive)
		{
			IEnumerable<ThemeStyle> enumerable = searchAllDescendants
				? container.GetAllStyles()
				: container.Styles;
			foreach (ThemeStyle style in enumerable)
			{
				if (string.Equals(style.Name, name, caseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase))
					return true;
			}
			return false;
		}

		public static void SetConvertingTheme(ThemeStylesPart part, bool converting)
		{
			part.SilentSetPropertyValue(FLAG_CONVERTING_THEMES, converting);
		}

		public static bool IsConverting(ThemeStylesPart part)
		{
			return part.GetPropertyValue<bool>(FLAG_CONVERTING_THEMES);
		}

		private static void SetUpdatedFromSchema(KBModel model, bool updated)
		{
			model.SilentSetPropertyValue(FLAG_UPDATED_FROM_THEMES_SCHEMA, updated);
		}

		private static bool IsUpdatedFromSchema(KBModel model)
		{
			return model.GetPropertyValue<bool>(FLAG_UPDATED_FROM_THEMES_SCHEMA);
		}

		/// <summary>
		/// Pre-order, lazy traversal. Siblings are pushed in descending name order, so they pop in
		/// ascending order. Each style is yielded before its subtree, and a whole subtree comes
		/// before the next sibling. For example, with roots "B" and "A", the result is A, A's
		/// subtree, then B. Callers materialise the result before changing the tree.
		/// </summary>
		public static IEnumerable<ThemeStyle> GetAllStylesDeepFirst(ThemeStylesPart part)
		{
			Stack<ThemeStyle> stack = new Stack<ThemeStyle>(part.Styles.OrderByDescending(s => s.Name));
			while (stack.Any())
			{
				ThemeStyle next = stack.Pop();
				foreach (ThemeStyle child in next.Styles.OrderByDescending(s => s.Name))
				{
					stack.Push(child);
				}
				yield return next;
			}
		}

		/// <summary>
		/// A removed style's children are moved to its parent; a top-level style is only removed
		/// from the part's styles.
		/// </summary>
		private static void RemoveThemeStylesFromParents(IEnumerable<ThemeStyle> styles)
		{
			foreach (ThemeStyle styleToRemove in styles)
			{
				ThemeStyle parentStyle = styleToRemove.Parent;
				if (parentStyle != null)
				{
					parentStyle.Styles.Remove(styleToRemove);
					foreach (ThemeStyle child in styleToRemove.Styles)
					{
						child.Parent = parentStyle;
						parentStyle.Styles.Add(child);
					}
				}
				else
				{
					styleToRemove.Part.Styles.Remove(styleToRemove);
				}
			}
		}

		/// <summary>
		/// Unknown theme type ids give an empty string.
		/// </summary>
		private static string GetThemeTypeDisplayName(string themeType)
		{
			if (themeType == "idSD")
				return Messages.Smartdevice;
			if (themeType == "idWeb")
				return Messages.Web;
			return string.Empty;
		}
	}

}
