/*
 * Writes one language's help pages for a KB model, together with a list of those pages. Generate
 * first scans every object and keeps those whose help part has non-empty content under the
 * language key, recording each one's target page in ObjectsWithHelp. A second pass converts that
 * content, writes each page as UTF-8 HTML and adds a node for it to the list document, which is
 * saved at the end. Failures go to the output as errors rather than being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Packages.HelpGenerator.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.HelpGenerator
{
	/// <summary>
	/// Generates the help of one KB language: a page (topic.htm) for each object whose help part holds
	/// content in that language, and the help list Help.gxl that names them (the list ImportHelp reads back).
	/// The pages go to the folder Help\language beside the KB.
	/// </summary>
	class HelpGenerator : IDisposable
	{
		public const string HelpListFileName = "Help.gxl";

		KBModel m_Model;
		Language m_Language;
		ApplicationHelpGeneratorOptions m_Options;
		IProgressListener m_Listener;
		/// <summary>
		/// Generate's first pass fills this for every selected object before any page is written,
		/// so anything reading ObjectsWithHelp during conversion already sees every page of the
		/// run.
		/// </summary>
		readonly Dictionary<EntityKey, HelpWeakReference> m_ObjectsWithHelp = new Dictionary<EntityKey, HelpWeakReference>();

		public HelpGenerator(KBModel model, Language language, ApplicationHelpGeneratorOptions options, IProgressListener listener)
		{
			m_Model = model;
			m_Language = language;
			m_Options = options;
			m_Listener = listener;
		}

		public event EventHandler<KBObjectStatusArgs> KBObjectRequest;

		public Language Language { get { return m_Language; } }

		public Dictionary<EntityKey, HelpWeakReference> ObjectsWithHelp { get { return m_ObjectsWithHelp; } }

		public bool Generate(string revision)
		{
			if (m_Model == null || m_Model.KB == null)
			{
				CommonServices.Output.AddErrorLine(Messages.GenerationInvalidModel);
				return false;
			}
			string kbPath = m_Model.KB.Location;
			if (string.IsNullOrEmpty(kbPath))
			{
				CommonServices.Output.AddErrorLine(Messages.GenerationInvalidKBPath);
				return false;
			}

			// For a language named English the pages go to kbPath\Help\English; CreateDirectory
			// leaves an existing folder as it is.
			string helpPath = Path.Combine(Path.Combine(kbPath, "Help"), Language.Name);
			Directory.CreateDirectory(helpPath);
			CommonServices.Output.AddLine(Messages.FormatStartGenerationInPath(helpPath));

			string languageKey = Language.Key.ToString();
			m_Listener.NotifyMessage(Messages.StatusLookingForObjects);
			List<KBObject> objects = new List<KBObject>();
			foreach (KBObject obj in m_Model.Objects.GetAll())
			{
				string content = GetHelpContent(obj, languageKey);
				// A missing help part, a missing language item and empty content all skip the
				// object, so it gets neither a page nor a list node.
				if (string.IsNullOrEmpty(content))
					continue;
				objects.Add(obj);
				string topicId = GetTopicId(obj);
				// The page is named after the topic id (type name, underscore, object name), so an
				// object Customer of a type named Transaction is written to
				// Transaction_Customer.htm.
				m_ObjectsWithHelp[obj.Key] = new HelpWeakReference(obj, obj.Name, Path.Combine(helpPath, topicId + ".htm"));
			}

			bool ok = true;
			// The range counts only objects with help, which matches the single IncrementProgress
			// made on each pass of the loop below.
			m_Listener.ProgressRange(objects.Count);
			using (GxlDocumentHelper gxl = new GxlDocumentHelper(Path.Combine(helpPath, HelpListFileName), true))
			{
				foreach (KBObject obj in objects)
				{
					m_Listener.IncrementProgress();
					OnKBObjectRequest(new KBObjectStatusArgs(KBObjectStatus.Exporting, obj));
					HelpWeakReference helpRef = m_ObjectsWithHelp[obj.Key];
					string fileName = helpRef.Link.Url;
					m_Listener.NotifyMessage(Messages.FormatProcessingObject(obj.Name));
					CommonServices.Output.AddLine(Messages.FormatGeneratingFilename(fileName));
					// A failure on one object is reported and turns the result false, but the loop
					// goes on with the next object.
					try
					{
						HelpContentConverter converter = new HelpContentConverter(obj.Module, this, helpPath);
						StringBuilder page = new StringBuilder();
						page.AppendFormat("<html><head><meta name='revision' content='{0}'/><title>{1}</title></head><body>", revision, helpRef.Link.Title);
						page.AppendFormat("<h1>{0}</h1>", helpRef.Link.Title);
						page.Append(converter.ToBrowsable(GetHelpContent(obj, languageKey)));
						page.Append("</body></html>");
						File.WriteAllText(fileName, page.ToString(), Encoding.UTF8);
						// The list node is added only after the page file was written, so an
						// object whose page failed is left out of the list.
						gxl.AddNode(obj, helpRef.Link.Title, GetTopicId(obj), 0, true);
					}
					catch (Exception ex)
					{
						CommonServices.Output.AddErrorLine(string.Format(Messages.ErrorSavingHelpFile, obj.Name, fileName, ex.Message));
						ok = false;
					}
				}
				// The list is saved even when some pages failed, and then holds only the pages
				// that succeeded.
				gxl.Save();
			}
			return ok;
		}

		static string GetHelpContent(KBObject obj, string languageKey)
		{
			// Returns null when the object has no help part or no item for this language key;
			// Generate calls this once to select objects and again when writing each page.
			HelpPart helpPart = obj.Parts.Get<HelpPart>();
			if (helpPart == null || !helpPart.Items.ContainsKey(languageKey))
				return null;
			return helpPart.Items[languageKey].Content;
		}

		static string GetTopicId(KBObject obj)
		{
			return obj.TypeDescriptor.Name + "_" + obj.Name;
		}

		void OnKBObjectRequest(KBObjectStatusArgs args)
		{
			if (KBObjectRequest != null)
				KBObjectRequest(this, args);
		}

		public void Dispose()
		{
			m_Model = null;
			m_Language = null;
			m_Options = null;
		}
	}
}
