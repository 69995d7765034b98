/*
 * Defines knowledge-base conversion steps. Each is an IConversion with an Id, a display Message,
 * an IsNeededFrom90 flag and an Execute method. Execute walks the models of a KnowledgeBase and
 * rewrites properties, parts or object names. Most steps act only on design models (a model equal
 * to its own GetDesignModel()) or on models of type ModelType.GX. Several steps set
 * AllowSaveInReadOnly for the walk and clear it in a finally block. Steps that can meet the same
 * entity in more than one model share a dictionary from EntityKey to the VersionIds already
 * handled. Caught failures are logged, written to the output and reported by returning false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Application;
using Jalnora.Common.Helpers.Help;
using Jalnora.Common.Language;
using Jalnora.Common.Properties;
using Jalnora.Common.Tracing;
using CaldaTro.Common;
using CaldaTro.Common.Collections;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Flow;
using CaldaTro.Common.Objects.Reorganization;
using CaldaTro.Common.Parts;
using static CaldaTro.Common.Properties;
using Theme = CaldaTro.Common.Objects.Theme;
using CaldaTro.Common.Wiki;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Navigation;
using Jalnora.Udm.Support.ObjectSet;

namespace Jalnora.Packages.CalroRa.Conversion
{
	/// <summary>
	/// For each design model whose Theme property is still at its default, stores an explicit theme
	/// and saves the model. It uses the theme named "Modern" if present, otherwise a second named
	/// theme, otherwise null.
	/// </summary>
	internal class FixSetVersionTheme : IConversion
	{
		public string Id { get { return "FixSetVersionTheme"; }}
		public string Message { get { return Packages.CalroRa.Resources.Messages.FixSetVersionTheme; } }

		public bool Execute (KnowledgeBase kb)
		{
			bool result = true;
			try
			{
				// #SD17921 - variable Theme is not reset by conversion
				// save Theme again to avoid error when this property is reset
				List<KBModel> models = new List<KBModel>(kb.Models);
				foreach (KBModel model in models)
				{
					// Only design models whose Theme was never set are touched; a theme chosen by
					// the user is left as it is.
					if (model == model.GetDesignModel () && model.IsPropertyDefault ("Theme"))
					{
						KBObject theme = Theme.Get (model, "Modern");
						if (theme == null)
						{
							theme = Theme.Get (model, "GeneXusX");
						}
						if (theme != null)
						{
							// The property receives a ThemeWebReference built from the found
							// theme, not the KBObject itself.
							model.SetPropertyValue ("Theme", new ThemeWebReference (theme));
						}
						else
						{
							// When neither theme exists, the property is still written explicitly
							// as null and the model is still saved.
							model.SetPropertyValue ("Theme", null);
						}
						model.Save ();
					}
				}
			}
			catch (Exception e)
			{
				// Any exception ends the whole loop. Models saved before it keep their change, and
				// Execute returns false.
				ExceptionManager.LogException (e);
				CommonServices.Output.AddErrorLine (e);
				result = false;
			}

			return result;
		}

		public bool IsNeededFrom90 { get { return false; } }
	}

	/// <summary>
	/// Acts only when Package.LastOpenGXVersionID is 2 or less. It then sets STOP_ON_ERROR to "Yes"
	/// and VALIDATION_MESSAGE_POSITION to "top" on every model of type ModelType.GX and saves each
	/// one. For example, a value of 2 runs the update, while 3 skips it and still returns true.
	/// </summary>
	internal class VersionCompatibilityClientSideValidation : IConversion
	{
		public string Id { get { return "VERSION_COMPATIBILITY_CLIENT_VALIDATION"; } }
		public string Message { get { return Packages.CalroRa.Resources.Messages.ProcessingVersionCompatibilityCliendSideValidation; } }
		
		public bool Execute(KnowledgeBase kb)
		{
			bool result = true;
			try
			{
				if (Package.LastOpenGXVersionID <= 2)
				{
					// Version 1 and 2 APIs valid, update setting for client control invokation
					List<KBModel> models = new List<KBModel>(kb.Models);
					foreach (KBModel model in models)
					{
						if (model.Type == ModelType.GX)
						{
							model.SetPropertyValue("STOP_ON_ERROR", "Yes");
							model.SetPropertyValue("VALIDATION_MESSAGE_POSITION", "top");
							model.Save();
						}
					}
				}
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				CommonServices.Output.AddErrorLine(e);
				result = false;
			}

			return result;
		}

		public bool IsNeededFrom90 { get { return false; } }
	}

	#region ThemePartFix

	/// <summary>
	/// Base for steps that re-save themes. Execute walks every theme of every design model, and the
	/// subclass picks a part through NewPart. A theme version is saved with
	/// SavePropertiesSameVersion only when that part's Mode is Common.Mode.Edit. The map from theme
	/// Key to saved VersionIds stops a version met again in another design model from being saved
	/// twice.
	/// </summary>
	internal abstract class FixTheme : IConversion
	{
		public abstract string Id { get; }
		public abstract string Message { get; }

		/// <summary>
		/// Returns the theme part whose Mode decides whether the theme is re-saved; each subclass
		/// returns a different part.
		/// </summary>
		protected abstract Entity NewPart (Theme thm);

		public bool Execute (KnowledgeBase kb)
		{
			IDictionary<EntityKey, IList<int>> processedEntries = new Dictionary<EntityKey, IList<int>> ();
			IList<int> processedVersions;
			foreach (KBModel model in kb.Models)
			{
				if (model != model.GetDesignModel ())
				{
					continue;
				}
				// The flag is reset in the finally block even when a save throws. Exceptions are
				// not caught here, so they leave Execute without a false result.
				model.AllowSaveInReadOnly = true;
				try
				{
					foreach (Theme theme in Theme.GetAll (model))
					{
						if (!processedEntries.TryGetValue (theme.Key, out processedVersions))
						{
							processedVersions = new List<int> ();
							processedEntries.Add (theme.Key, processedVersions);
						}

						// The Contains test runs first, so NewPart is not evaluated for a version
						// already saved. A version is recorded only after it is saved, so one
						// whose part was not in Edit mode is tested again if it is met again.
						if (!processedVersions.Contains (theme.VersionId) && NewPart (theme).Mode == Common.Mode.Edit)
						{
							ConversionManager.SavePropertiesSameVersion (theme, false);
							processedVersions.Add (theme.VersionId);
						}
					}
				}
				finally
				{
					model.AllowSaveInReadOnly = false;
				}
			}

			return true;
		}

		public bool IsNeededFrom90 { get { return false; } }
	}

	internal class FixThemeColorsPart : FixTheme
	{
		public override string Id { get { return "FixThemeColorsPart"; } }
		public override string Message { get { return Packages.CalroRa.Resources.Messages.ProcessingThemeColors; } }

		protected override Entity NewPart (Theme thm)
		{
			return thm.ThemeColors;
		}
	}

	internal class FixThemeFontsPart : FixTheme
	{
		public override string Id { get { return "FixThemeFontsPart"; } }
		public override string Message { get { return Packages.CalroRa.Resources.Messages.ProcessingThemeFonts; } }

		protected override Entity NewPart (Theme thm)
		{
			return thm.ThemeFonts;
		}
	}

	#endregion

	/// <summary>
	/// Walks the transactions of each design model and gives the levels of each transaction
	/// structure distinct GUIDs. Each structure version is handled once across models, keyed by
	/// Structure.Key and VersionId.
	/// </summary>
	internal class FixTransactionStructure : IConversion
	{
		public string Id { get { return "FixTransactionStructure"; } }
		public string Message { get { return Packages.CalroRa.Resources.Messages.FixTransactionStructureSection; } }

		public bool Execute (KnowledgeBase kb)
		{
			IDictionary<EntityKey, IList<int>> processedEntries = new Dictionary<EntityKey, IList<int>> ();
			IList<int> processedVersions;
			try
			{
				foreach (KBModel model in System.Linq.Enumerable.Where (kb.Models, (mdl) => mdl == mdl.GetDesignModel ()))
				{
					CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (model.GetFullName ()));
					model.AllowSaveInReadOnly = true;
					try
					{
						foreach (Transaction transaction in Transaction.GetAll (model))
						{
							if (!processedEntries.TryGetValue (transaction.Structure.Key, out processedVersions))
							{
								processedVersions = new List<int> ();
								processedEntries.Add (transaction.Structure.Key, processedVersions);
							}
							// The version is recorded whether or not a GUID changed, so an
							// unchanged structure is not scanned again.
							if (!(processedVersions.Contains (transaction.Structure.VersionId)))
							{
								FixTransactionStructureLevelGuids (transaction.Structure);
								CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (transaction.GetFullName ()));
								processedVersions.Add (transaction.Structure.VersionId);
							}
						}
					}
					finally
					{
						model.AllowSaveInReadOnly = false;
					}
				}
				
				return true;
			}
			catch (Exception e)
			{
				ExceptionManager.LogException (e);
				CommonServices.Output.AddErrorLine (e);
				return false;
			}
		}
		
		public bool IsNeededFrom90 { get { return false; } }
		
		/// <summary>
		/// Keeps the levels' GUIDs in a HashSet in level order. The first level with a given GUID
		/// keeps it, and each later duplicate gets a fresh GUID. For example, levels A, B, C with
		/// g1, g1, g2 become g1, new, g2. The structure is saved only when at least one GUID
		/// changed.
		/// </summary>
		private static void FixTransactionStructureLevelGuids (StructurePart structure)
		{
			HashSet<Guid> levelGuids = new HashSet<Guid> ();
			bool structureDirty = false;
			foreach (TransactionLevel level in structure.GetLevels ())
			{
				if (!levelGuids.Add (level.Guid))
				{
					level.Guid = Guid.NewGuid ();
					// Adding the new GUID keeps the set complete, so later levels are compared
					// against it too.
					levelGuids.Add (level.Guid);
					structureDirty = true;
				}
			}
			
			if (structureDirty)
			{
				ConversionManager.SavePropertiesSameVersion (structure, false);
			}
		}
	}

	/// <summary>
	/// In each design model, finds every object whose IsMain is false and CALL_PROTOCOL was set
	/// explicitly. It resets that property and saves the object's properties in the same version. A
	/// failure on one object is logged and the loop moves on. An error outside that inner block
	/// makes Execute return false.
	/// </summary>
	internal class FixObjectCallprotocolProperty : IConversion
	{
		public string Id { get { return "FixObjectCallprotocolProperty"; } }
		public string Message { get { return Packages.CalroRa.Resources.Messages.FixObjectCallProtocolProperty; } }

		public bool Execute (KnowledgeBase kb)
		{
			try
			{
				foreach (KBModel model in System.Linq.Enumerable.Where (kb.Models, (mdl) => mdl == mdl.GetDesignModel ()))
				{
					CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (model.GetFullName ()));
					model.AllowSaveInReadOnly = true;
					try
					{
						foreach (KBObject obj in model.Objects.GetByPropertyValue ("IsMain", false))
						{
							// Objects already at the default have nothing to reset, so they are
							// not saved.
							if (obj.IsPropertyDefault ("CALL_PROTOCOL"))
							{
								continue;
							}
							try
							{
								CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (obj.GetFullName ()));
								obj.ResetProperty ("CALL_PROTOCOL");
								ConversionManager.SavePropertiesSameVersion (obj, false);
							}
							catch (Exception ex)
							{
								// The inner catch writes only the exception message to the output,
								// while the outer one writes the exception itself.
								ExceptionManager.LogException (ex);
								CommonServices.Output.AddErrorLine (ex.Message);
							}
						}
					}
					finally
					{
						model.AllowSaveInReadOnly = false;
					}
				}

				return true;
			}
			catch (Exception e)
			{
				ExceptionManager.LogException (e);
				CommonServices.Output.AddErrorLine (e);
				return false;
			}
		}

		public bool IsNeededFrom90 { get { return false; } }
	}

	#region Spec #23014. Fix CheckoutHistory TimeStamp

	/// <summary>
	/// Conversion class to fix the TimeStamp of the CheckoutHistory of all the KBVersion children
	/// </summary>
	internal class FixCheckoutHistoryTimestamp : IConversion
	{
		public string Id { get { return "CHECKOUT_HISTORY_TIMESTAMP_CONVERSION"; } }

		public string Message { get { return Packages.CalroRa.Resources.Messages.FixCheckoutHistoryTimestamp; } }

		/// <summary>
		/// Acts only on a KB whose HostedKB or LinkedKB property is true. The trunk's model version
		/// must also have a CheckoutDate other than DateTime.MinValue. The work is then delegated
		/// to KBVersionHelper.FixCheckoutHistoryTimestamp. Returns true, and exceptions propagate
		/// to the caller.
		/// </summary>
		public bool Execute (KnowledgeBase kb)
		{
			if (kb.Properties.GetPropertyValue<bool> ("HostedKB") || kb.Properties.GetPropertyValue<bool> ("LinkedKB"))
			{
				if (KBVersion.GetTrunk (kb).ModelVersion.CheckoutDate != DateTime.MinValue)
				{
					KBVersionHelper.FixCheckoutHistoryTimestamp (kb);
				}
			}

			return true;
		}

		public bool IsNeededFrom90 { get { return false; } }
	}

	#endregion

	#region Spec #23751
	/// <summary>
	/// Add specific version for talk related to the document that are inside the model version
	/// instead of actual specific version.
	/// </summary>
	internal class LinkTalkDocumentFromParent : IConversion
	{
		public string Id { get { return "LINK_TALK_DOCUMENT_FROM_PARENT"; } }
		public string Message { get { return Packages.CalroRa.Resources.Messages.LinkingDocumentToTalk; } }

		/// <summary>
		/// In each GX model, passes the name of every wiki page object starting with "Talk:" to
		/// UpdateTalkParent. An exception stops the remaining pages of that model and sets the
		/// result to false, but the next model is still processed.
		/// </summary>
		public bool Execute (KnowledgeBase kb)
		{
			bool result = true;
			foreach (KBModel model in kb.Models.Where (m => m.Type == ModelType.GX))
			{
				try
				{
					CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (model.GetFullName ()));
					// The "Talk:" prefix filter guarantees the name is long enough for the
					// Substring in UpdateTalkParent that strips it.
					foreach (KBObject talk in model.Objects.GetAll (typeof (WikiPageKBObject).GUID).Where (o => o.Name.StartsWith ("Talk:")))
					{
						UpdateTalkParent (model, talk.Name);
					}
				}
				catch (Exception e)
				{
					ExceptionManager.LogException (e);
					CommonServices.Output.AddErrorLine (e);
					result = false;
				}
			}

			return result;
		}

		public bool IsNeededFrom90 { get { return false; } }

		/// <summary>
		/// Resolves the object a talk page is about and appends to its documentation a horizontal
		/// rule and a wiki link back to the talk page. It then marks the part dirty and saves the
		/// parent object.
		/// </summary>
		private void UpdateTalkParent (KBModel model, string objName)
		{
			int firstUnderScore = objName.IndexOf ('_');
			// Turns "Talk:A_B" into "A.B" by replacing only the first underscore with a dot, then
			// drops the "Talk:" prefix. A name with no underscore is taken as it is (a link with
			// no dot names no object, and then nothing is changed).
			string noUquestion = firstUnderScore < 0 ? objName : String.Format ("{0}.{1}", objName.Substring (0, firstUnderScore), objName.Substring (firstUnderScore + 1));
			noUquestion = noUquestion.Substring ("Talk:".Length);
			Guid objGuid;
			QualifiedName objQname;
			// ParseLink gives both a GUID and a qualified name, and Objects.Get looks the object
			// up with both. When no object is found, or it has no DocumentationPart, nothing is
			// changed.
			WikiPageProvider.ParseLink (model, noUquestion, out objGuid, out objQname);
			KBObject parent = model.Objects.Get (objGuid, objQname);
			DocumentationPart doc = null;
			if (parent != null)
			{
				if ((doc = parent.Parts.Get<DocumentationPart> ()) != null)
				{
					CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (parent.GetFullName ()));
					// The link uses objName, the talk page's own name with its "Talk:" prefix and
					// underscore, not the converted name.
					doc.Page.EditableContent += String.Format ("<hr><p>See [[{0}]]</p>", objName);
					doc.Dirty = true;
					parent.Save ();
				}
			}
		}
	}
	#endregion

	/// <summary>
	/// For each design model, gives every KBVersionRevision whose Operation is Guid.Empty a fixed
	/// operation GUID. The revision is then saved in the same version.
	/// </summary>
	internal class FixKBVersionRevisionCommitOperation : IConversion
	{
		public string Id { get { return "FixKBVersionRevisionCommitOperation"; } }
		public string Message { get { return Packages.CalroRa.Resources.Messages.ProcessingCommitRevisions; } }

		public bool Execute (KnowledgeBase kb)
		{
			IDictionary<EntityKey, IList<int>> processedEntries = new Dictionary<EntityKey, IList<int>> ();
			IList<int> processedVersions;
			foreach (KBModel model in kb.Models)
			{
				if (model != model.GetDesignModel ())
				{
					continue;
				}

				CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (model.GetFullName ()));
				foreach (KBVersionRevision revision in KBVersionRevision.GetAll (model))
				{
					// Revisions that already have an operation are skipped, so a second run
					// changes nothing already set.
					if (revision.Operation != Guid.Empty)
					{
						continue;
					}
					if (!processedEntries.TryGetValue (revision.Key, out processedVersions))
					{
						processedVersions = new List<int> ();
						processedEntries.Add (revision.Key, processedVersions);
					}

					// Bug #27353.
					// There are missing KBVersionRevisions for history evolution.
					// We establish by force its operation to commit in order to see
					// the history evolution for objects with malformed historial revisions.
					revision.Operation = new Guid ("EC538CE4-BA4B-40e2-A7CF-C92D2493DF8E");
					ConversionManager.SavePropertiesSameVersion (revision, true);
					CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (revision.GetFullName ()));
					processedVersions.Add (revision.VersionId);
				}
			}

			return true;
		}

		public bool IsNeededFrom90 { get { return false; } }
	}

	/// <summary>
	/// Re-saves every revision of every design model. The first time a revision version is met,
	/// ForceSaveComposition is set silently before the save and reset after it. Later encounters of
	/// the same Key and VersionId are saved without the flag. For example, version 3 of one
	/// revision met in two design models is forced only the first time.
	/// </summary>
	internal class FixKBVersionRevisionsInfo : IConversion
	{
		public string Id { get { return "FixKBVersionRevisionsInfo"; } }
		public string Message { get { return Packages.CalroRa.Resources.Messages.ProcessingRevisionsSection; } }

		public bool Execute (KnowledgeBase kb)
		{
			IDictionary<EntityKey, IList<int>> processedEntries = new Dictionary<EntityKey, IList<int>> ();
			IList<int> processedVersions;
			foreach (KBModel model in kb.Models)
			{
				if (model != model.GetDesignModel ())
				{
					continue;
				}

				CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (model.GetFullName ()));
				foreach (KBVersionRevision revision in KBVersionRevision.GetAll (model))
				{
					if (!processedEntries.TryGetValue (revision.Key, out processedVersions))
					{
						processedVersions = new List<int> ();
						processedEntries.Add (revision.Key, processedVersions);
					}

					bool needForce = !processedVersions.Contains (revision.VersionId);
					if (needForce)
					{
						// lets guarantee that new composition is available
						revision.SilentSetPropertyValue ("ForceSaveComposition", true);
					}
					ConversionManager.SavePropertiesSameVersion (revision, true);
					CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (revision.GetFullName ()));
					if (needForce)
					{
						processedVersions.Add (revision.VersionId);
						// The flag is reset right after the forced save, so it does not stay set
						// on the revision for later saves.
						revision.SilentResetProperty ("ForceSaveComposition");
					}
				}
			}

			return true;
		}

		public bool IsNeededFrom90 { get { return false; } }
	}

	#region Spec #23783

	/// <summary>
	/// Fixes the miss-conversion of web panels renaming GXC... prompts to GECO...
	/// </summary>
	internal class RenameWrongPromptName : IConversion
	{
		public string Id { get { return "RENAME_WRONG_PROMPT_NAME"; } }
		public string Message { get { return Packages.CalroRa.Resources.Messages.ProcessingPromptNames; } }

		/// <summary>
		/// In each GX model, collects web panels and work panels found by the partial name "GX".
		/// Those that are both prompts and user prompts are passed to FixPromptName. An exception
		/// sets the result to false for that model only.
		/// </summary>
		public bool Execute (KnowledgeBase kb)
		{
			bool result = true;
			foreach (KBModel model in kb.Models.Where (m => m.Type == ModelType.GX))
			{
				try
				{
					CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (model.GetFullName ()));
					foreach (KBObject wp in model.Objects.GetByPartialName (ObjClass.WebPanel, "GX"))
					{
						if (wp.IsPrompt () && wp.IsUserPrompt ())
						{
							CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (wp.GetFullName ()));
							FixPromptName (wp);
						}
					}

					foreach (KBObject wp in model.Objects.GetByPartialName (ObjClass.WorkPanel, "GX"))
					{
						if (wp.IsPrompt () && wp.IsUserPrompt ())
						{
							CommonServices.Output.AddLine (Packages.CalroRa.Resources.Messages.FormatProcessingEntity (wp.GetFullName ()));
							FixPromptName (wp);
						}
					}
				}
				catch (Exception e)
				{
					ExceptionManager.LogException (e);
					CommonServices.Output.AddErrorLine (e);
					result = false;
				}
			}

			return result;
		}

		public bool IsNeededFrom90 { get { return false; } }

		/// <summary>
		/// Builds the expected name by dropping the character at index 5. A web panel whose name is
		/// as long as "GX0000" is left alone, and so is a work panel one character longer. For
		/// example, "GX00012" becomes "GX000" + "2" = "GX0002". If no prompt has that name, the
		/// object is renamed. If a generated prompt has it, that prompt is deleted and the object
		/// renamed. If that deletion fails, or the holder is a user prompt, the misnamed object is
		/// deleted instead.
		/// </summary>
		private void FixPromptName (KBObject kbObj)
		{
			bool isWebPanel = kbObj.Type == ObjClass.WebPanel;
			if (kbObj.Name.Length == "GX0000".Length + (isWebPanel ? 0 : 1))
			{
				return;
			}
			string correctName = kbObj.Name.Substring (0, 5) + kbObj.Name.Substring (6);
			KBObject sameNameExpectedPromptPanel = PromptHelper.Get (kbObj.Model, kbObj.Type, correctName);
			if (sameNameExpectedPromptPanel != null)
			{
				if (!sameNameExpectedPromptPanel.IsUserPrompt ())
				{
					if (TryDeletePrompt (sameNameExpectedPromptPanel))
					{
						UpdatePromptName (kbObj, correctName);
					}
					else
					{
						DeleteBadNamedPrompt (kbObj, correctName);
					}
				}
				else
				{
					// This is suposed to be impossible but I have treated this bad named prompt deleteion situation.
					DeleteBadNamedPrompt (kbObj, correctName);
				}
			}
			else
			{
				UpdatePromptName (kbObj, correctName);
			}
		}

		private static void UpdatePromptName (KBObject kbObj, string correctName)
		{
			KBObjectSavePreferences opts = new KBObjectSavePreferences ();
			// AllowUpdateHeader lets SaveHeader write the changed name, and only the header is
			// saved.
			opts.AllowUpdateHeader = true;
			opts.CreateNewVersion = false; // preserve document version

			kbObj.Name = correctName;
			kbObj.SaveHeader (opts);
		}

		/// <summary>
		/// Swallows any exception from Delete and reports it as false, so the caller can choose
		/// another path.
		/// </summary>
		private bool TryDeletePrompt (KBObject prompt)
		{
			try
			{
				prompt.Delete ();
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// If the misnamed prompt cannot be deleted either, both objects remain and an error line
		/// asks for a manual fix.
		/// </summary>
		private void DeleteBadNamedPrompt (KBObject prompt, string correctName)
		{
			if (!(TryDeletePrompt (prompt)))
			{
				CommonServices.Output.AddErrorLine (String.Format ("Can't fix prompt name to correct name {0}. Must fix it by hand changing the references to one of them", correctName));
			}
		}
	}
	#endregion

	#region FixJavaPackageNameDefault

	/// <summary>
	/// Handles each KB version from KBVersion.GetAll(kb, true) that is not a backup and has at most
	/// one Module. In its models, environments whose Generator is 12 or 11 and whose PACKAGE is
	/// still at the default get an explicit empty PACKAGE, and the model is saved. Message is null,
	/// and errors are traced rather than written to the output. This is the only step here whose
	/// IsNeededFrom90 is true.
	/// </summary>
	internal class FixJavaPackageNameDefault : IConversion
	{
		public string Id { get { return "FixJavaPackageNameDefault"; } }
		public string Message { get { return null; } }

		public bool Execute (KnowledgeBase kb)
		{
			bool result = true;
			try
			{
				foreach (KBVersion kbTrunk in KBVersion.GetAll (kb, true))
				{
					if (!kbTrunk.IsBackup && Module.GetAll (kbTrunk.ModelVersion).Count () <= 1)
					{
						foreach (KBModel mdl in kbTrunk.GetEnvironment().Models)
						{
							// GetAs<GxModel> gives access to the model's environments, which
							// KBModel does not expose here.
							GxModel model = mdl.GetAs<GxModel> ();
							foreach (GxEnvironment environment in model.Environments.Where (e => e.Generator == 12 || e.Generator == 11))
							{
								Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor packageDescriptor = environment.Properties.GetPropertyDescriptor ("PACKAGE");
								// Only the default value is replaced. The model is saved once for
								// each environment changed, inside the loop.
								if (packageDescriptor.IsDefaultValue)
								{
									environment.Properties.SetPropertyValue ("PACKAGE", "");
									mdl.Save ();
								}
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				TraceManager.Error ("Could not fix Java Package name property", e);
				result = false;
			}
			return result;
		}

		public bool IsNeededFrom90 { get { return true; } }
	}

	#endregion
}
