/*
 * Keeps a web form as an XmlDocument for a knowledge-base object part and moves it between an
 * editable form, the stored form and a byte array. Editing goes through the EditableContent
 * setter, which loads the XML into Document and flags that EditableToStored must convert it before
 * use. Reading goes through DeserializeData, which upgrades older data by TypeVersionId (renaming
 * controls, moving class attributes, rewriting properties) and then applies the per-tag fixups; a
 * later Document assignment defers those fixups to OnAfterPartRead. ValidateData walks every web
 * tag, checking references, data areas, content placeholders and control names, and renames
 * controls that clash or lack a name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.ComponentModel;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Helpers.Kmw;
using System.Text;
using CaldaTro.Common.CustomTypes;
using System.Text.RegularExpressions;
using System.ComponentModel.Design;
using Jalnora.Common.Location;

namespace CaldaTro.Common.Parts
{
	[KBObjectPartDescriptor("WebForm", "CaldaTro.Common.Resources.Images, WebFormPart")]
	[Guid("D24A58AD-57BA-41b7-9E6E-EACA3543C778")]
	public class WebFormPart : KBObjectPart, IIndexable, IHasVariableReferences, IXmlDocumentRepresentation
	{
		/// <summary>
		/// Set by the EditableContent setter and cleared by EditableToStored, so the conversion
		/// runs once per edit and later calls return at once.
		/// </summary>
		private bool m_EditableToStoredNeeded;
		/// <summary>
		/// Gets a new value each time a conversion actually runs; it is a hash of a new Guid, so it
		/// marks change only by differing from the previous value.
		/// </summary>
		private int m_LastModification;
		/// <summary>
		/// Set when a Document change is reported and consumed by OnAfterPartRead, which then runs
		/// FixWebFormData.
		/// </summary>
		private bool m_FixPending;
		/// <summary>
		/// One analyzer instance shared by every part; it holds no state.
		/// </summary>
		static private readonly IContentAnalyzer s_Analyzer = new WebFormPartAnalyzer();
		private XmlDocument m_Document;
		public WebFormPart(KBObject kbObject)
			: this(typeof(WebFormPart).GUID, kbObject)
		{
		}

		protected WebFormPart(Guid partGuid, KBObject kbObject)
			: base(partGuid, kbObject)
		{
		}

		[KmwElement(Name = "Source", Type = KmwElementType.HTML)]
		public string EditableContent
		{
			// Works on a clone, so StoredToEditable never alters the stored document; a null
			// document gives null rather than empty XML.
			get
			{
				if (m_Document == null)
					return null;
				XmlDocument doc = m_Document.Clone() as XmlDocument;
				if (doc == null)
					return null;
				WebFormEditable.StoredToEditable(base.KBObject, doc);

				return doc.OuterXml;
			}
			set
			{
				// A null or empty value yields an empty XmlDocument with no root, not a null
				// Document.
				XmlDocument doc = new XmlDocument();
				if (!String.IsNullOrEmpty(value))
					doc.LoadXml(value);
				// Goes through the property so the change event fires and m_FixPending is set.
				this.Document = doc;
				m_EditableToStoredNeeded = true;
			}
		}

		public XmlDocument Document
		{
			get 
			{
				return m_Document;
			}
			set
			{
				// The change event fires only when the reference differs; changing the same
				// instance in place and assigning it again raises nothing and sets no pending fix.
				XmlDocument old = m_Document;
				m_Document = value;
				if (old != value)
					this.OnPropertyValueChanged(new PropertyValueChangedArgs(this, "Document", value, old));
			}
		}

		[Obsolete]
		public void EditableToStored()
		{
			// Messages from the conversion go into a throwaway collection.
			this.EditableToStored(new OutputMessages());
		}
		// Convierte la propiedad editableContent a data.
		public void EditableToStored(OutputMessages messages)
		{
			// Clears the flag before converting, so a second call without a new edit does nothing.
			if (m_EditableToStoredNeeded)
				m_EditableToStoredNeeded = false;
			else
				return;
			m_LastModification = System.Guid.NewGuid().GetHashCode();
			// While importing, old "class" attributes are moved only when the import is neither a
			// Commit nor an Update; with no current import the settings are null and the move
			// still runs.
			if (BLServices.KnowledgeManager.GetIsImporting(this.KBObject.KB))
			{
				IKnowledgeManagerImport import = BLServices.KnowledgeManager.GetCurrentImport(this.KBObject.KB);
				ExportSettings settings = import != null ? import.Options.Settings : null;
				bool isImportFromAGeneration = (settings != null && (settings.GetPropertyValue<bool>("Commit") || settings.GetPropertyValue<bool>("Update")));
				if (!isImportFromAGeneration)
				{
					foreach (IWebTag webTag in WebFormHelper.EnumerateWebTag(this))
					{
						FixClassProperty(webTag);
					}
				}
			}
			// Order matters: the class move edits the nodes before the conversion, and the
			// property fixups run on its result.
			WebFormEditable.EditableToStored(this, messages);
			this.FixWebFormData();
		}
		static private void FixClassProperty(IWebTag webTag)
		{
			// Only tags whose definition includes the class property are touched.
			if (webTag.PropertiesDefinition != null && 
                webTag.PropertiesDefinition.GetPropertyDefinition(HtmlTagHelper.CLASS_PROP) != null)
			{
				XmlElement node = webTag.Node as XmlElement;
				// Fix old style "class" to "wwp_class"
				if (node.HasAttribute("class") && !node.HasAttribute(HtmlTagHelper.CLASS_PROP))
				{
					// The value moves only when the new attribute is absent, so a node that has
					// both keeps both unchanged.
					string val = node.GetAttribute("class");
					node.SetAttribute(HtmlTagHelper.CLASS_PROP, val);
					node.RemoveAttribute("class");
				}
			}
		}

        internal int LastModification
        {
            get
            {
                return m_LastModification;
            }
        }

        /// <summary>
        /// Returns false if any error-level message was added; warnings leave the result as it was.
        /// Duplicated names found during import, and every nameless control, are renamed here as a
        /// side effect.
        /// </summary>
        public override bool ValidateData(OutputMessages output)
		{
			bool allValid = base.ValidateData(output);
			bool toplevelDataArea = false;
			bool isMasterPage = IsMasterPage(base.KBObject);
			int contentHolderCount = 0;
			// Filled only for transactions with the ids of all structure attributes; for other
			// objects it stays null and the structure check is skipped.
			IDictionary<int, object> dataItems = null;
			CaldaTro.Common.Objects.Transaction transaction = base.KBObject as CaldaTro.Common.Objects.Transaction;
			if (transaction != null)
			{
				dataItems = new Dictionary<int, object>();
				foreach (TransactionAttribute attribute in transaction.Structure.Root.GetAllItems<TransactionAttribute>())
				{
					dataItems.Add(attribute.Attribute.Id, null);
				}
			}
			bool isImporting = BLServices.KnowledgeManager.GetIsImporting(this.KBObject.KB);
			MessageLevel errorOnImport = MessageLevel.Error;
			// When converting from the 9.0 format during import, attributes missing from the
			// structure are only warned about and do not fail validation.
			if (isImporting && BLServices.KnowledgeManager.GetCurrentImport(this.KBObject.KB).Options.Settings.GetPropertyValue<bool>("ConvertingFrom90"))
				errorOnImport = MessageLevel.Warning;
			IDictionary<string, NameInfo> definedNames = new Dictionary<string, NameInfo>();
			// Duplicates are collected for renaming only while importing; otherwise they are
			// reported as errors and left as they are.
			IDictionary<NameInfo, IWebTag> duplicated = isImporting ? new Dictionary<NameInfo, IWebTag>() : null;
			// Nameless controls are gathered on every validation, importing or not, and renamed
			// after the loop.
			IList<IWebTag> noName = new List<IWebTag>();
			foreach (IWebTag webObject in WebFormHelper.EnumerateWebTag(this))
			{
				switch (webObject.Type)
				{
					case WebTagType.Attribute:
					case WebTagType.Column:
						string structurePtyName = webObject.Type == WebTagType.Attribute ? "AttID" : "ColAttId";	// In webform editable attribute control is called Attribute, in code it remains AttID
						AttributeVariableReference attRef = webObject.Properties.GetPropertyValue(structurePtyName) as AttributeVariableReference;
						if (attRef != null)
						{
							if (attRef.IsAttribute)
							{
								CaldaTro.Common.Objects.Attribute att = attRef.TypedObject as CaldaTro.Common.Objects.Attribute;
								// The attribute is shown on the form but is not part of this
								// transaction's structure.
								if (att != null && dataItems != null && !dataItems.ContainsKey(att.Id))
								{
									output.Add(new OutputError(Messages.FormatAttributeNoStructure(att.Name),
										errorOnImport, new IPosition[] { WebControlPosition.Get(this, webObject) }));
									allValid = errorOnImport == MessageLevel.Error ? false : allValid;
								}
							}
							else if (attRef.TypedObject == null)	// If it is a variable and does not exist it has no TypedObject. Name cannot be null or empty to create reference.
							{
								output.Add(new OutputError(Messages.FormatWebformInvalidControlReference(attRef.Name)));
								allValid = false;
							}
						}
						break;
					case WebTagType.DataArea:
						// The flag makes only the first DataArea report an error; later ones add
						// nothing.
						if (!toplevelDataArea)
						{
							output.Add(new OutputError(Messages.DataAreaNotAllowed,
								MessageLevel.Error, new IPosition[] { WebControlPosition.Get(this, webObject) }));
							allValid = false;
							toplevelDataArea = true;
						}
						break;
					case WebTagType.ContentPlaceHolder:
						// For a master page the error fires once, at the second placeholder; for
						// any other panel it fires once, at the first. Later placeholders add no
						// more messages.
						contentHolderCount++;
						if (isMasterPage)
						{
							if (contentHolderCount == 2)
							{
								output.Add(new OutputError(Messages.ContHolderOnlyOne,
									MessageLevel.Error, new IPosition[] { WebControlPosition.Get(this, webObject) }));
								allValid = false;
							}

						}
						else
						{
							// Normal WebPanel
							if (contentHolderCount == 1)
							{
								output.Add(new OutputError(Messages.ContHolderNotAllowed,
									MessageLevel.Error, new IPosition[] { WebControlPosition.Get(this, webObject) }));
								allValid = false;
							}
						}
						break;
				}
				string controlName = WebFormHelper.GetControlName(webObject, this);
				// When importing, a duplicate is queued in the duplicated map for renaming rather
				// than reported.
				if (CheckDuplicatedControl(controlName, webObject, definedNames, duplicated) && !isImporting)
				{
					output.Add(new OutputError(Messages.FormatDuplicateControlName(controlName)));
					allValid = false;
				}
				CheckNoNameControl(controlName, webObject, noName);
			}
			if (duplicated != null)
				FixDuplicatedControl(definedNames, duplicated, isImporting, output);
			if (noName != null)
				FixNoNameControl(definedNames, noName);
			// A master page with no content placeholder at all is an error.
			if (isMasterPage && contentHolderCount == 0)
			{
				output.Add(new OutputError(Messages.ContHolderNeeded));
				allValid = false;
			}
			return allValid;
		}

		/// <summary>
		/// Name is writable because FixControlName stores the final name back into it. NameInfo
		/// does not override Equals, so the duplicated map is keyed by instance and two tags with
		/// the same name stay separate entries.
		/// </summary>
		class NameInfo
		{
			public string Name;
			public readonly bool MustBeUnique;
			public NameInfo(string name, bool beUnique)
			{
				this.Name = name;
				this.MustBeUnique = beUnique;
			}
		}

		/// <summary>
		/// Renames each queued tag in turn; each new name is registered before the next one is
		/// chosen, so renamed tags cannot clash with one another. A warning with the old and new
		/// names is added only when showWarning is true.
		/// </summary>
		static private void FixDuplicatedControl(IDictionary<string, NameInfo> definedNames, IDictionary<NameInfo, IWebTag> duplicated, bool showWarning, OutputMessages output)
		{
			foreach (KeyValuePair<NameInfo, IWebTag> duped in duplicated)
			{
				string oldName = duped.Key.Name;
				FixControlName(definedNames, duped.Value, duped.Key);
                if (showWarning)
                {
                    string newName = duped.Key.Name;
                    output.Add(new OutputError(Messages.FormatDuplicateControlNameRenamed(duped.Value.Type.ToString(), oldName, newName),
					MessageLevel.Warning));
                }
			}
		}
		/// <summary>
		/// The base name is the tag type, so a nameless Table tag becomes Table1, or Table2 if that
		/// is taken.
		/// </summary>
		static private void FixNoNameControl(IDictionary<string, NameInfo> definedNames, IEnumerable<IWebTag> noName)
		{
			foreach (IWebTag webTag in noName)
			{
				bool beUnique = ControlNameMustBeUnique(webTag);
				NameInfo nameInfo = new NameInfo(webTag.Type.ToString(), beUnique);
				FixControlName(definedNames, webTag, nameInfo);
			}
		}

		static private void FixControlName(IDictionary<string, NameInfo> definedNames, IWebTag webTag, NameInfo nameInfo)
		{
			string name = GetUniqueName(nameInfo, definedNames);
			WebFormHelper.SetControlName(webTag, name);
			nameInfo.Name = name;
			// Registering the chosen name keeps later renames from reusing it.
			definedNames.Add(GetNameKey(name), nameInfo);
		}

		/// <summary>
		/// Names are compared without case. A clash counts only if the registered name or the new
		/// one must be unique, so two controls whose ControlName is read-only may share a name. The
		/// first occurrence stays registered and later ones are queued; an empty name is never
		/// checked.
		/// </summary>
		static private bool CheckDuplicatedControl(string controlName, IWebTag webTag, IDictionary<string, NameInfo> definedNames, IDictionary<NameInfo, IWebTag> duplicated)
		{
			if (!String.IsNullOrEmpty(controlName))
			{
				string nameKey = GetNameKey(controlName);
				bool beUnique = ControlNameMustBeUnique(webTag);
				NameInfo nameInfo = new NameInfo(controlName, beUnique);
				if (definedNames.ContainsKey(nameKey))
				{
					if (definedNames[nameKey].MustBeUnique || beUnique)
					{
						if (duplicated != null)
							duplicated.Add(nameInfo, webTag);
						return true;
					}
				}
				else
					definedNames.Add(nameKey, nameInfo);
			}
			return false;
		}
		static private bool CheckNoNameControl(string controlName, IWebTag webTag, IList<IWebTag> noName)
		{
			// Only tag types that need a name are collected.
			if (String.IsNullOrEmpty(controlName) && WebFormHelper.NeedControlName(webTag.Type))
			{
				if (noName != null)
					noName.Add(webTag);
				return true;
			}
			return false;
		}
		// Controls that are not unique must be readonly
		static private bool ControlNameMustBeUnique(IWebTag webTag)
		{
			bool mustBeUnique = true;	// By default it must be unique
			// With no ControlName descriptor the name must be unique.
			PropertyManager.PropertySpecDescriptor prop = webTag.PropertiesDefinition.GetPropertyDescriptor("ControlName");
			if (prop != null)
				mustBeUnique = !prop.IsReadOnly;
			return mustBeUnique;
		}
		static private string GetNameKey(string controlName)
		{
			return controlName.ToLower();
		}
		/// <summary>
		/// Splits off any trailing digits and counts up from them until the lowercase name is free.
		/// For "Button12": the loop stops at 'n', i becomes 6, num is 12 and the prefix is
		/// "Button"; since "button12" is already registered, the result is "Button13". With no
		/// trailing digits, such as "Table", TryParse fails on the empty suffix and counting starts
		/// at 1. A digit run too long for an int also starts at 1.
		/// </summary>
		static private string GetUniqueName(NameInfo baseName, IDictionary<string, NameInfo> definedNames)
		{
			string name = baseName.Name;
			int i;
			for (i = name.Length - 1; i >= 0 && Char.IsDigit(name[i]); i--)
			{
			}
			i++;
			int num;
			if (!int.TryParse(name.Substring(i), out num))
				num = 1;

			string prefix = name.Substring(0, i);
			do
			{
				name = String.Format("{0}{1}", prefix, num++);
			}
			while (definedNames.ContainsKey(GetNameKey(name)));
			return name;
		}
		static private bool IsMasterPage(IPropertyBag kbObj)
		{
			// A master page is a web panel whose WEB_COMP property equals "Master".
			return kbObj is CaldaTro.Common.Objects.WebPanel && kbObj.GetPropertyValue("WEB_COMP").Equals("Master");
		}

		#region Before Save

		/// <summary>
		/// For each tag that defines a theme class reference list property, the references are made
		/// consistent and the properties are saved back to the tag.
		/// </summary>
		protected internal override void BeforeSaveKBObject()
		{
			base.BeforeSaveKBObject();
			foreach (IWebTag webTag in WebFormHelper.EnumerateWebTag(this))
			{
				if (webTag.PropertiesDefinition != null && webTag.PropertiesDefinition.PropDefinitionCollection.Any(pd => pd.PropertyType == typeof(ThemeClassReferenceList)))
				{
					PropertiesObject props = webTag.Properties;
					if (props != null)
					{
						ThemeClassReferenceList.EnsureThemeClassReferencesConsistency(props);
						webTag.SaveProperties();
					}
				}
			}
		}

		protected override void OnBeforeSaveEntity(EntityEventArgs args)
		{
			base.OnBeforeSaveEntity(args);
			if (this.KBObject.Parts.Get<StructurePart>() != null)								// Can only save entity if there is an available structure part.
			{
				foreach (IWebTag webTag in WebFormHelper.EnumerateWebTag(this))
				{
					// SaveProperties is called for each tag type that can hold entity references.
					if (WebFormHelper.CanHaveEntityReferences(webTag.Type))
					{
						PropertiesObject props = webTag.Properties;
						webTag.SaveProperties();
					}
				}
			}
		}

		#endregion // Before Save
		#region After load

		protected override void OnPropertyValueChanged(PropertyValueChangedArgs e)
		{
			// Any replacement of Document schedules the per-tag fixups for the next
			// OnAfterPartRead.
			if (e.Name == "Document")
				m_FixPending = true;
			base.OnPropertyValueChanged(e);
		}

		protected internal override void OnAfterPartRead()
		{
			base.OnAfterPartRead();
			if (m_FixPending)
			{
				FixWebFormData();
				m_FixPending = false;
			}
		}

		/// <summary>
		/// Only these six tag types get their properties fixed; all others are skipped.
		/// </summary>
		private void FixWebFormData()
		{
			foreach (IWebTag webTag in WebFormHelper.EnumerateWebTag(this))
			{
				switch (webTag.Type)
				{
					case WebTagType.FreeStyleGrid:
					case WebTagType.Body:
					case WebTagType.Image:
					case WebTagType.Table:
					case WebTagType.TableCell:
					case WebTagType.TagElement:
						HtmlTagHelper.FixProperties(webTag);
						break;
				}
			}
		}

		#endregion //After load

		protected override byte[] SerializeData()
		{
			// Writing version 4 means data saved now skips every upgrade branch in
			// DeserializeData, which run only for versions 3 and below.
			base.TypeVersionId = 4;
			return Jalnora.Common.Helpers.Convert.ToByteArray(m_Document, this);
		}

		protected override void InitializeData()
		{
			// A layout form is created only when the model's default editor is 0; otherwise
			// m_Document stays null and EditableContent returns null.
			int defaultWebFormEditor = this.Model.GetPropertyValue<int>("DefaultWebFormEditor");
			if (defaultWebFormEditor == 0)
				m_Document = MultiFormSerializer.InitForm(MultiForm.Layout);
		}

		protected override void DeserializeData(byte[] data)
		{
			m_Document = Jalnora.Common.Helpers.Convert.ToXmlDocument(data, this);
			// The upgrade blocks build on one another: version 0 also converts group legends,
			// versions up to 2 rename controls, and versions up to 3 move class attributes and
			// rewrite properties. Data at version 1 runs both blocks, and data at version 3 runs
			// only the second.
			if (this.TypeVersionId <= 2)			// V2: Controls with no name + Controls with duplicated name.
			{
				IDictionary<string, NameInfo> definedNames = new Dictionary<string, NameInfo>();
				IDictionary<NameInfo, IWebTag> duplicated = new Dictionary<NameInfo, IWebTag>();
				IList<IWebTag> noName = new List<IWebTag>();
				foreach (IWebTag webTag in WebFormHelper.EnumerateWebTag(this))
				{
					// TRANSLATION 0
					// Convert legend of group with old style to AutoconcatSubform with captionExpression
					if (TypeVersionId == 0 && webTag.Type == WebTagType.Group)
					{
						string caption = HtmlTagHelper.GetGroupCaptionFromLegend(webTag.Node);
						if (!String.IsNullOrEmpty(caption))
						{
							ITypeDescriptorContext context = new TypeDescriptorContext(null, this);
							TextExpressionTypeConverter converter = new TextExpressionTypeConverter();
							object ptyVal = converter.ConvertFromString(context, caption);
							webTag.Properties["CaptionExpression"] = ptyVal;
							webTag.SaveProperties();        			
						}
					}
					
					string controlName = WebFormHelper.GetControlName(webTag, this);
					CheckDuplicatedControl(controlName, webTag, definedNames, duplicated);
					CheckNoNameControl(controlName, webTag, noName);
				}
				// No output and no warnings here; showWarning is false, so the null output is
				// never touched.
				FixDuplicatedControl(definedNames, duplicated, false, null);
				FixNoNameControl(definedNames, noName);
			}
			// Transaltion 4: Fix objects saved with a reserved property class, now it is WWP_class
			if (this.TypeVersionId <= 3)
			{
				foreach (IWebTag webTag in WebFormHelper.EnumerateWebTag(this))
				{
					FixClassProperty(webTag);
					// A1: Translation to clear properties to clean dirty status
					PropertiesObject props = webTag.Properties;
					if (props != null)
					{
						// Properties are copied out into a Hashtable and set again, which replaces
						// the tag's property data with the copied values.
						Hashtable properties = new Hashtable();
						HtmlTagHelper.SavePropertiesTo(properties, props);
						webTag.SetProperties(properties);
					}					
				}
			}
			// These run on every load, whatever the version.
			FixWebFormData();
			WebFormEditable.ConvertAfterDeserialize(this);
		}
		#region IIndexable Members
		public IndexableContent Content
		{
			get
			{
				// The text is the names of referenced objects, each followed by a space, then the
				// raw inner XML. Any exception gives empty content instead of failing the indexer.
				try
				{
					StringBuilder contentSb = new StringBuilder();
					foreach (EntityReference entityReference in this.GetPartReferences())
					{
						KBObject kbo = KBObject.Get(Model, entityReference.To);
						if (kbo != null)
						{
							contentSb.Append(String.Format("{0} ", kbo.Name));
						}
					}
					if (this.Document != null)
					{
						contentSb.Append(this.Document.InnerXml);
						return new IndexableContent(contentSb.ToString(), ContentType.HTML);
					}
					else
					{
						// With no document the result is empty even if references were found.
						return IndexableContent.Empty;
					}
				}
				catch (Exception)
				{
					return IndexableContent.Empty;
				}
			}
		}

		public IContentAnalyzer Analyzer
		{
			get
			{
				return s_Analyzer;
			}
		}

		public class WebFormPartAnalyzer : IContentAnalyzer
		{
			#region IContentAnalyzer Members

			public void ProcessContent(IndexableContent content)
			{
				String luceneContent = content.Content;
				// Existing line breaks are removed first, so afterwards only the breaks inserted
				// for <br> tags remain.
				luceneContent = new Regex("(\r\n|\n|\r)").Replace(luceneContent, String.Empty);
				// The pattern also removes the character after "&nbsp", usually the ';'.
				luceneContent = new Regex("&nbsp.", RegexOptions.IgnoreCase).Replace(luceneContent, " ");
				luceneContent = new Regex("<br>", RegexOptions.IgnoreCase).Replace(luceneContent, "\n\r");
				// Runs after the &nbsp replacement, so other entities are dropped without leaving
				// a space.
				luceneContent = new Regex("&#?[a-z0-9]+;", RegexOptions.IgnoreCase).Replace(luceneContent, String.Empty);
				luceneContent = new Regex(@"%s/ *$//", RegexOptions.IgnoreCase).Replace(luceneContent, String.Empty);
				luceneContent = new Regex(@"s/^$/d", RegexOptions.IgnoreCase).Replace(luceneContent, String.Empty);
				luceneContent = new Regex(@"s/^[ \t]*$/d", RegexOptions.IgnoreCase).Replace(luceneContent, String.Empty);
				luceneContent = luceneContent.Trim("\n\r\\0".ToCharArray());
				// Angle brackets become spaces, so tag and attribute names split into separate
				// words.
				luceneContent = luceneContent.Replace("<", " ");
				luceneContent = luceneContent.Replace(">", " ");
				content.Content = luceneContent;
			}
			#endregion
		}
		#endregion
		#region IHasVariableReferences Members

		public IEnumerable<Variable> Variables
		{
			get { return WebFormHelper.GetVariables(this);     }
		}

		public Variable GetVariable(Variable var)
		{
			return WebFormHelper.GetVariable(this, var);
		}

		public Variable GetVariable(int id)
		{
			return WebFormHelper.GetVariable(this, id);
		}

		public IEnumerable<VariableReference> GetReferencedVariables()
		{
			// The projection is lazy, so variables are read again each time the result is
			// enumerated.
			return this.Variables.Select((var) => new VariableReference(var));
		}

		#endregion

		#region IWorkWithReferences Members

		public override IEnumerable<EntityReference> GetPartReferences()
		{
			// References come from the web tags through WebFormHelper, and the Content getter uses
			// them to add referenced object names.
			return WebFormHelper.GetReferences(this);
		}

		#endregion
	}
}
