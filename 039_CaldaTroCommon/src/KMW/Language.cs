/*
 * Merges language translations into a structure and round-trips them through a LanguageExport XML
 * file. ReadStructure walks a navigator over message entries and updates, adds or deletes the
 * structure's translations according to the import options. ExportTranslations writes a Messages
 * table of numeric message ids, then each language's translations keyed by those ids, then model
 * objects and optional object-to-message cross references. ImportTranslations reads that same
 * layout back: it first rebuilds id-to-text maps from Messages, then resolves each language's
 * translations through them and matches by message text. Both file operations report progress in
 * an output section and return false after logging any exception.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Objects.Translations;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using Jalnora.Common;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.KMW
{
	public class Language
	{

		/// <summary>
		/// The navigator must sit two element levels above the entries. Each entry holds Message,
		/// Type and Translation child elements, in any order. A null options value falls back to
		/// ImportOptions.Default.
		/// </summary>
		public static void ReadStructure(LNGStructurePart structure, XPathNavigator xPath, ImportOptions options)
		{

			if (options == null)
				options = ImportOptions.Default;

			// Existing translations are indexed by source text. Empty texts are skipped and the
			// first of any duplicates wins, so translations with empty text are never updated or
			// deleted here.
			Dictionary<string, Translation> list = new Dictionary<string, Translation>();

			foreach (Translation trans in structure.Translations)
			{
				if (string.IsNullOrEmpty(trans.Message) == false && !list.ContainsKey(trans.Message))
				{
					list[trans.Message] = trans;
				}
			}

			// Only under OverrideExisting does every existing message start as a deletion
			// candidate. Each message met in the input is struck off, so at the end only messages
			// absent from the input remain to be removed.
			HashSet<string> toDelete = options.LanguageTranslations == Jalnora.Architecture.Common.Services.ImportOptions.LanguageTranslationOptions.OverrideExisting
				? new HashSet<string>(list.Keys) : null;

			// The first move enters the root element and the second reaches the first entry, which
			// the outer loop then walks sibling by sibling.
			xPath.MoveToChild(XPathNodeType.Element);
			xPath.MoveToChild(XPathNodeType.Element);
			do
			{

				// The three values are reset for every entry, so a missing child element leaves an
				// empty string rather than the previous entry's value.
				xPath.MoveToChild(XPathNodeType.Element);
				string srcMsg = string.Empty;
				string msgType = string.Empty;
				string msgTrans = string.Empty;

				do
				{

					if (xPath.Name.Equals("Message"))
					{
						srcMsg = xPath.Value;
					}
					else if (xPath.Name.Equals("Type"))
					{
						msgType = xPath.Value;
					}
					else if (xPath.Name.Equals("Translation"))
					{
						msgTrans = xPath.Value.Trim();
					}

				}
				while (xPath.MoveToNext(XPathNodeType.Element));

				// Entries without a Message are ignored entirely.
				if (!string.IsNullOrEmpty(srcMsg))
				{

					Translation t;

					if (list.TryGetValue(srcMsg, out t))
					{

						// KeepExisting leaves matched translations untouched. Every other option
						// overwrites the text, even with an empty string when the entry had no
						// Translation element.
						if (options.LanguageTranslations != ImportOptions.LanguageTranslationOptions.KeepExisting)
						{

							t.TranslatedMsg = msgTrans;
							if (toDelete != null)
								toDelete.Remove(srcMsg);

						}

					}
					else
					{

						// Adding the new translation to the index means a later entry with the
						// same text updates it instead of adding a second translation.
						t = new Translation(structure, srcMsg, msgTrans, msgType);
						t.Mode = Jalnora.Common.Mode.Imported;
						structure.Translations.Add(t);
						list.Add(srcMsg, t);

					}

				}

				// Returning to the entry element lets MoveToNext advance to the next entry rather
				// than to a sibling of its children.
				xPath.MoveToParent();
			}
			while (xPath.MoveToNext(XPathNodeType.Element));

			// For example, if the structure holds "A" and "B" and the input holds only "A", then
			// "B" is removed, including every duplicate translation of "B".
			if (toDelete != null)
				structure.Translations.RemoveAll(trans => toDelete.Contains(trans.Message));
		}

		private const string OUTPUT_IMPORT_TRANSLATIONS_SECTION_ID = "Import Translations";
		private const string OUTPUT_EXPORT_TRANSLATIONS_SECTION_ID = "Export Translations";


		/// <summary>
		/// A missing sub-node yields null, which the callers' TryParse and IsNullOrEmpty checks
		/// treat as invalid, so that element is skipped.
		/// </summary>
		private static string GetText(XmlNode node, string subNode)
		{
			XmlNode sub = node.SelectSingleNode(subNode);
			if (sub == null)
				return null;
			return sub.InnerText;
		}

		public static bool ImportTranslations(ImportFromFileOptions options)
		{
			try
			{
				CommonServices.Output.StartSection(OUTPUT_IMPORT_TRANSLATIONS_SECTION_ID, Messages.ImportTranslations);

				CommonServices.Output.AddText(Messages.ImportTranslationsStarting);

				// Message texts are keyed by their exported id. A type of "user", after trimming
				// and ignoring case, goes to the user map, and any other type goes to the internal
				// map. For a repeated id, the last one wins.
				Dictionary<int, string> msgUser = new Dictionary<int, string>();
				Dictionary<int, string> msgInternal = new Dictionary<int, string>();

				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the file are not
				// fetched.
				doc.XmlResolver = null;
				doc.Load(options.FileName);

				foreach (XmlNode n in doc.SelectNodes("LanguageExport/Messages/Message"))
				{
					string msgIdAux = GetText(n, "MsgId");
					string msgTypeAux = GetText(n, "MsgType");
					string msgTextAux = GetText(n, "MsgText");
					int msgId;

					if (int.TryParse(msgIdAux, out msgId) && !string.IsNullOrEmpty(msgTypeAux) && !string.IsNullOrEmpty(msgTextAux))
					{
						if (msgTypeAux.Trim().ToLower() == "user")
						{
							msgUser[msgId] = msgTextAux;
						}
						else
						{
							msgInternal[msgId] = msgTextAux;
						}
					}
				}

				CommonServices.Output.AddLine(Messages.Success);

				// Each exported language is found by name in the design model. Unknown names are
				// reported and skipped, and the remaining languages are still imported.
				foreach (XmlNode tool in doc.SelectNodes("LanguageExport/Languages/Language"))
				{

					string langName = GetText(tool, "Name");
					CaldaTro.Common.Objects.Language tLang = CaldaTro.Common.Objects.Language.Get(options.Model.GetDesignModel(), langName);

					if (tLang == null)
					{
						CommonServices.Output.AddErrorLine(Messages.FormatImportTranslationsNoLanguage(langName));
						continue;
					}

					// Existing translations are indexed by source text. The indexer lets the last
					// of any duplicates win.
					Dictionary<string, Translation> messages =
						new Dictionary<string, Translation>();

					foreach (Translation t in tLang.LNGStructure.Translations)
					{
						messages[t.Message] = t;
					}

					CommonServices.Output.AddText(Messages.FormatImportTranslationsDefiningLanguage(langName));
					foreach (XmlNode n in tool.SelectNodes("Translations/Translation"))
					{

						string msgIdAux = GetText(n, "MsgId");
						string msgTextAux = GetText(n, "TranslationText");
						int msgId;

						if (int.TryParse(msgIdAux, out msgId) && !string.IsNullOrEmpty(msgTextAux))
						{

							// Translation entries whose MsgId was not listed under Messages are
							// dropped. If an id is in both maps, the user entry takes precedence.
							if (msgUser.ContainsKey(msgId) || msgInternal.ContainsKey(msgId))
							{
								Translation.MessageType msgType = msgUser.ContainsKey(msgId) ? Translation.MessageType.User : Translation.MessageType.Internal;
								string msgText = msgUser.ContainsKey(msgId) ? msgUser[msgId] : msgInternal[msgId];
								// The knowledge base's message entity is looked up by text. When
								// it is missing, a new one is created and saved only if AddNewMsg
								// is set; otherwise the translation is skipped.
								ITranslationMessage translationMessage = MessageCache.GetMessage(options.Model.KB, msgText);
								int id;

								if (translationMessage == null)
								{
									if (!options.AddNewMsg)
										continue;
									TranslationMessage newTranslationMessage = CaldaTro.Common.Entities.TranslationMessage.Create(options.Model.KB, msgText);
									newTranslationMessage.Save();
									id = newTranslationMessage.Id;
								}
								else
								{
									id = translationMessage.Id;
								}

								// Text is written when the language has no translation for the
								// message, when its current translation is blank after trimming,
								// or when Override is set. For example, an existing "Hola" is kept
								// unless Override is set, while "  " is replaced.
								if (!messages.ContainsKey(msgText) || string.IsNullOrEmpty(messages[msgText].TranslatedMsg.Trim()) || options.Override)
								{

									if (messages.ContainsKey(msgText))
									{
										messages[msgText].TranslatedMsg = msgTextAux;
									}
									else
									{
										Translation newTranslation = new Translation(tLang.LNGStructure, id, msgText, msgTextAux, msgType);
										tLang.LNGStructure.Translations.Add(newTranslation);
									}
								}
							}
						}
					}

					// Each language is saved as soon as it is done, so languages handled before a
					// later exception keep their changes.
					tLang.Save();
					CommonServices.Output.AddLine(Messages.Success);
				}

				CommonServices.Output.EndSection(OUTPUT_IMPORT_TRANSLATIONS_SECTION_ID, Messages.ImportTranslations, true);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				CommonServices.Output.EndSection(OUTPUT_IMPORT_TRANSLATIONS_SECTION_ID, Messages.ImportTranslations, false);
				return false;
			}

			return true;

		}

		/// <summary>
		/// Holds the entity type GUID used to pick out references that point at translation
		/// messages.
		/// </summary>
		static Guid m_messageGuid = typeof(TranslationMessage).GUID;

		public static bool ExportTranslations(TranslationsExportToFileOptions options)
		{

			XmlWriter writer = null;
			try
			{
				CommonServices.Output.StartSection(OUTPUT_EXPORT_TRANSLATIONS_SECTION_ID, Messages.ExportTranslations);

				writer = XmlWriter.Create(options.FileName);
				writer.WriteStartDocument();
				writer.WriteStartElement("LanguageExport");

				writer.WriteElementString("ExportKB", options.Model.KB.Location);
				writer.WriteElementString("ExportModel", options.Model.Id.ToString());

				CommonServices.Output.AddText(Messages.ExportTranslationsStarting);

				writer.WriteStartElement("Messages");

				// This maps trimmed message text to the first id seen for it. Every entity still
				// gets its own Message element, but translations are always written against that
				// first id.
				Dictionary<string, int> messages = new Dictionary<string, int>();

				IEnumerable<Entity> messageEntities = options.Model.KB.GetEntitiesByType(typeof(TranslationMessage).GUID);
				foreach (Entity translationMessageEntity in messageEntities)
				{

					TranslationMessage translationMessage = new TranslationMessage(options.Model.KB.ModelNone);
					Entity.LoadFrom<TranslationMessage>(translationMessage, translationMessageEntity);

					if (!messages.ContainsKey(translationMessage.FullName.Trim()))
					{
						messages.Add(translationMessage.FullName.Trim(), translationMessage.Id);
					}
					writer.WriteStartElement("Message");
					writer.WriteElementString("MsgId", translationMessage.Id.ToString());
					// Only User is written as such and every other type becomes "Internal", which
					// matches how ImportTranslations splits its maps.
					writer.WriteElementString("MsgType", translationMessage.MessageType == CaldaTro.Common.Parts.Translation.MessageType.User ? "User" : "Internal");
					writer.WriteElementString("MsgText", translationMessage.FullName);
					writer.WriteEndElement();
				}

				writer.WriteEndElement();

				CommonServices.Output.AddLine(Messages.Success);

				writer.WriteStartElement("Languages");

				foreach (CaldaTro.Common.Objects.Language lang in options.Languages)
				{
					CommonServices.Output.AddText(Messages.FormatExportTranslationsDefiningLanguage(lang.Name));

					writer.WriteStartElement("Language");

					writer.WriteElementString("Id", lang.Id.ToString());
					writer.WriteElementString("Name", lang.Name);
					writer.WriteElementString("Description", lang.Description);

					writer.WriteStartElement("Translations");

					foreach (Translation translation in lang.LNGStructure.Translations)
					{

						// Translations whose trimmed text matches no message entity are left out
						// of the file.
						if (messages.ContainsKey(translation.Message.Trim()))
						{

							writer.WriteStartElement("Translation");

							writer.WriteElementString("MsgId", messages[translation.Message.Trim()].ToString());
							writer.WriteElementString("TranslationText", translation.TranslatedMsg);

							writer.WriteEndElement();

						}
					}
					writer.WriteEndElement();

					writer.WriteEndElement();
					CommonServices.Output.AddLine(Messages.Success);
				}

				writer.WriteEndElement();

				CommonServices.Output.AddText(Messages.ExportTranslationsObjectsDataStarting);

				// Cross references are collected during the object pass but written later, because
				// the CrossReference element follows Objects in the output.
				List<Xref> xref = new List<Xref>();

				writer.WriteStartElement("Objects");
				foreach (KBObject kbObject in GetObjects(options))
				{

					// The short class number is written for each object and reused in its cross
					// references, so the two can be joined on ObjCls and ObjId.
					int objCls = ObjClass.ToShortObjClass(kbObject.Type);

					writer.WriteStartElement("Object");

					writer.WriteElementString("ObjCls", objCls.ToString());
					writer.WriteElementString("ObjId", kbObject.Id.ToString());
					writer.WriteElementString("ObjName", kbObject.Name);
					writer.WriteElementString("ObjDesc", kbObject.Description);

					writer.WriteEndElement();

					if (options.IncludeXRef)
					{
						foreach (Jalnora.Udm.Framework.References.EntityReference obj in kbObject.GetReferences())
						{
							if (obj.To.Type == m_messageGuid)
							{
								xref.Add(new Xref(objCls, kbObject.Id, obj.To.Id));
							}
						}
					}
				}
				writer.WriteEndElement();

				CommonServices.Output.AddLine(Messages.Success);

				// The CrossReference element is always written, and it stays empty when
				// IncludeXRef is off.
				writer.WriteStartElement("CrossReference");

				if (options.IncludeXRef)
				{

					CommonServices.Output.AddText(Messages.ExportTranslationsCrossReferenceStarting);

					foreach (Xref x in xref)
					{
						writer.WriteStartElement("XRef");
						writer.WriteElementString("ObjCls", x.ObjCls.ToString());
						writer.WriteElementString("ObjId", x.ObjId.ToString());
						writer.WriteElementString("MsgId", x.MsgId.ToString());
						writer.WriteEndElement();
					}

					CommonServices.Output.AddLine(Messages.Success);
				}

				writer.WriteEndElement();

				writer.WriteEndElement();

				CommonServices.Output.EndSection(OUTPUT_EXPORT_TRANSLATIONS_SECTION_ID, Messages.ExportTranslations, true);

			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				CommonServices.Output.EndSection(OUTPUT_EXPORT_TRANSLATIONS_SECTION_ID, Messages.ExportTranslations, false);
				return false;
			}
			finally
			{
				if (writer != null)
					writer.Close();

			}

			return true;

		}

		/// <summary>
		/// Holds one object-to-message reference, identified by short object class, object id and
		/// message id.
		/// </summary>
		class Xref
		{
			internal int ObjCls, ObjId, MsgId;

			internal Xref(int objCls, int objId, int msgId)
			{
				this.ObjCls = objCls;
				this.ObjId = objId;
				this.MsgId = msgId;
			}
		}


		/// <summary>
		/// Yields objects lazily, in a fixed class order: transactions, web panels, work panels,
		/// reports, then procedures. The Objects section of the export follows this order.
		/// </summary>
		static IEnumerable<KBObject> GetObjects(TranslationsExportToFileOptions options)
		{

			foreach (KBObject obj in options.Model.Objects.GetAll(ObjClass.Transaction))
				yield return obj;

			foreach (KBObject obj in options.Model.Objects.GetAll(ObjClass.WebPanel))
				yield return obj;

			foreach (KBObject obj in options.Model.Objects.GetAll(ObjClass.WorkPanel))
				yield return obj;

			foreach (KBObject obj in options.Model.Objects.GetAll(ObjClass.Report))
				yield return obj;

			foreach (KBObject obj in options.Model.Objects.GetAll(ObjClass.Procedure))
				yield return obj;

		}

	}
}
