/*
 * Keeps a pattern instance tree for an owning KB object and serves as that object's part. The
 * constructor builds a default tree of level, detail and a View layout, and any later edit to the
 * tree raises InstanceChanged, which marks the part dirty. Serializing stamps TypeVersionId 5.
 * Deserializing reads the tree and then runs upgrade steps chosen by the stored version; some of
 * these move owner properties into the tree and set a pending-conversion flag. While that flag is
 * set, Mode reports Update if the owner has modifications, until Save clears the flag. Signatures,
 * references, variables and indexing are passed through to the pattern part.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using System.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Diagnostics;
using System.ComponentModel;
using Jalnora.Common.Exceptions;
using Jalnora.Common;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Language.Directives;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Properties;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Objects.References;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Layout;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Udm.Framework.References;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties.Specification;
using Jalnora.Patterns.WorkWithDevices.Editor;


namespace Jalnora.Patterns.WorkWithDevices.Parts
{
	/// <summary>
	/// The constructor reads this GUID through typeof(WorkWithDevicesPatternPart).GUID and passes
	/// it to the base part.
	/// </summary>
	[Guid("B4378A97-F9B2-4e05-B2F8-C610DE258402")]
	[KBObjectPartDescriptor("SDPatternPart", Visible=false)]
	public class WorkWithDevicesPatternPart : KBObjectPart, ICallableInfo, IIndexable , IHasVariableReferences
	{
		/// <summary>
		/// Serves as the Kmw element name of PatternPart and as the element name that Import
		/// requires before it reads anything.
		/// </summary>
		const string k_PatternPart = "PatternPart";

		/// <summary>
		/// Created once in the constructor and kept for the part's lifetime; every tree accessor
		/// here goes through its PatternPart.
		/// </summary>
		PatternInstance mPattern;
		/// <summary>
		/// DeserializeData sets this when an upgrade changed owner properties; Mode then reports
		/// Update so the converted data is written, and Save clears it.
		/// </summary>
		bool m_PendingSaveConversion = false;

		public WorkWithDevicesPatternPart(KBObject kbObject) :
			base(typeof(WorkWithDevicesPatternPart).GUID, kbObject)
		{
			// Used only for the layout element below, so the layout is built through the factory
			// rather than with a plain AddNewElement.
			PatternElementFactory factory = new PatternElementFactory(new InstanceEditorHelper(null));

			mPattern = new PatternInstance(kbObject.Model, WorkWithDevicesPattern.Id);
			// A constant GUID, so every part built here starts with the same instance identity.
			mPattern.Guid = new Guid("AF41B181-A166-4f00-AAD2-12560DD0E7D4");
			mPattern.OwnerObject = kbObject;
			//Agrego el nivel general + seccion
			PatternInstanceElement level = mPattern.PatternPart.RootElement.Children.AddNewElement("level");
			// The default path level/detail/layout is the one that PanelElement, LayoutElement and
			// the upgrade steps later select.
			level.Attributes.SetPropertyValue("name", "Level");
			PatternInstanceElement detail = level.Children.AddNewElement("detail");
			//Agrego el Layout
			PatternInstanceElement layout = factory.AddNewElement(detail, "layout");
			layout.Attributes.SetPropertyValue("Type", "View");
			// The layout id comes from LayoutReferenceHelper; DeserializeData applies the same two
			// settings to data older than version 1.
			layout.Attributes.SetPropertyValue("id", LayoutReferenceHelper.GetLayoutGuid(layout));
			// The subscription comes after the default tree is built, so building that tree does
			// not reach the dirty handler.
			mPattern.PatternPart.InstanceChanged += new EventHandler<InstanceChangedEventArgs>(PatternPart_InstanceChanged);
		}

		/// <summary>
		/// Obtiene la SDPanel a la que pertenece un elemento del instance.
		/// </summary>
		/// <param name="instance">The instance.</param>
		/// <returns></returns>
		public static KBObject GetSDPanel(PatternBase instance)
		{
			// Returns null when the owner is missing or is not an SDPanel, because the as-cast
			// gives null in both cases.
			return instance.OwnerObject as SDPanel;
		}

		/// <summary>
		/// Determines whether [is SD panel] [the specified elem].
		/// </summary>
		/// <param name="elem">The elem.</param>
		/// <returns>
		/// 	<c>true</c> if [is SD panel] [the specified elem]; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsSDPanel(PatternInstanceElement elem)
		{
			return GetSDPanel(elem.Instance) != null;
		}

		/// <summary>
		/// Obtiene la referencia a la parte que registra las referencias de variables para
		/// un elemento del instance. Obtiene la parte del objeto que lo contiene.
		/// </summary>
		/// <param name="elem"></param>
		/// <returns></returns>
		internal static KBObjectPart GetPart<T>(PatternInstanceElement elem)
			where T : KBObjectPart
		{
			// Lookup order: first part T of an owning SDPanel; then, only when T is
			// VirtualLayoutPart, the owner's WebFormPart whatever the owner type; otherwise the
			// element's own InstancePart. Example: a non-SDPanel owner with T = VirtualLayoutPart
			// and a WebFormPart returns that WebFormPart.
			KBObject kb = elem.Instance.OwnerObject as SDPanel;
			if (kb != null)
			{
				T part = kb.Parts.Get<T>();
				if (part != null)
					return part;
			}
			if (typeof(T) == typeof(VirtualLayoutPart))
			{
				kb = elem.Instance.OwnerObject;
				if (kb != null)
				{
					WebFormPart webPart = kb.Parts.Get<WebFormPart>();
					if (webPart != null)
						return webPart;
				}
			}
			return elem.InstancePart;
		}

		void PatternPart_InstanceChanged(object sender, InstanceChangedEventArgs e)
		{
			// Any change to the tree marks the part dirty so that the next save writes it.
			Dirty = true;
		}

		/// <summary>
		/// Metodo para validaciones que se ejecutan antes del Save.
		/// </summary>
		protected override void BeforeSaveKBObject()
		{
			// The base step runs first; then theme class references and unused auto-defined
			// variables are pruned from the tree before the save goes on.
			base.BeforeSaveKBObject();
			//Limpio valores invalidos de las referencias a los estilos.
			this.PatternPart.EnsureThemeClassReferencesConsistency();
			WorkWithDevicesPattern.CleanUnusedAutoDefinedVariables(mPattern.PatternPart);
		}

		/// <summary>
		/// Metodo para validaciones que se ejecutan despues del Save.
		/// </summary>
		protected override void AfterSaveKBObject()
		{
			base.AfterSaveKBObject();
			// Puts Mode back to Default after saving, as DeserializeData does after loading.
			mPattern.Mode = Common.Mode.Default;
		}

		/// <summary>
		/// Validates the data.
		/// </summary>
		/// <param name="output">The output.</param>
		/// <returns></returns>
		public override bool ValidateData(Common.Diagnostics.OutputMessages output)
		{
			return mPattern.PatternPart.ValidateData(output);
		}

		#region Serialize y Deserialize
		protected override byte[] SerializeData()
		{
			// Each upgrade step in DeserializeData is keyed to a stored value lower than this, so
			// raising it needs a matching step there.
			this.TypeVersionId = 5;
			return PatternInstancePartSerializer.SerializeData(mPattern.PatternPart);
		}

		/// <summary>
		/// Deserializes data
		/// </summary>
		/// <param name="data">The data.</param>
		protected override void DeserializeData(byte[] data)
		{
			// The tree is loaded first and each block below tests the stored version. Example:
			// version 3 skips the <1, <2 and ==2 steps and runs the <4 and <5 steps.
			PatternInstancePartSerializer.DeserializeData(mPattern.PatternPart, data);
			#region WW 1.0
			if (TypeVersionId < 1)
			{
				// Gives data older than version 1 the View type and layout id that the constructor
				// assigns to new layouts.
				PatternInstanceElement instanceElem = this.LayoutElement;
				if (instanceElem != null)
				{
					instanceElem.Attributes.SetPropertyValue("Type", "View");
					instanceElem.Attributes.SetPropertyValue("id", LayoutReferenceHelper.GetLayoutGuid(instanceElem));
				}
			}
			#endregion  WW 1.0
			#region WW 1.1
			if (TypeVersionId < 2)
			{
				// In data older than version 2, content sits under a section. The variable named
				// level is section.Parent.Parent, which is the /level/detail element. It takes the
				// section's attributes, loses its children, and receives the section's children.
				PatternInstanceElement detail = this.PatternPart.RootElement.SelectSingleElement(String.Format("/{0}/{1}/{2}/{3}", "level", "detail", "sections", "section"));
				if (detail != null)  // En teoria esto no deberia ser null nunca
				{
					PatternInstanceElement level = detail.Parent.Parent;
					string attrValues = detail.Attributes.SerializeToXml();
					level.Attributes.DeserializeFromXml(attrValues);
					level.Children.Clear();
					//Se copian los controles almacenados en la seccion a level.
					List<PatternInstanceElement> list = new List<PatternInstanceElement>(detail.Children);

					foreach (PatternInstanceElement child in list)
					{
						child.MoveElement(level);
					}
				}
			}
			#endregion WW 1.1
			#region WW 10.0 (eliminacion del Sections del penel)
			// Runs only for data stored with exactly version 2. Sections children and Layout
			// children whose Type is not View are gathered first and removed afterwards, so
			// panel.Children is not changed during the loop.
			if (TypeVersionId == 2)
			{
				PatternInstanceElement panel = this.PatternPart.RootElement.SelectSingleElement(String.Format("/{0}/{1}", "level", "detail"));
				if (panel != null)  // En teoria esto no deberia ser null nunca
				{
					List<PatternInstanceElement> toDelete = new List<PatternInstanceElement>();
					foreach (PatternInstanceElement child in panel.Children) 
					{
						if ((child.Type == "Sections") ||
							(child.Type == "Layout" && 
							 child.Attributes.GetPropertyValue<string>("Type") != "View"))
						{
							toDelete.Add(child);
						}
					}
					foreach(PatternInstanceElement elem in toDelete)
					{
						panel.Children.RemoveElement(elem);
					}
				}
			}
			#endregion
			#region WW 10.0 (migracion de propiedades showApplicationBars y applicationBarsClass a la actionBar)
			if (TypeVersionId < 4)
			{
				KBObject objectOwner = mPattern.OwnerObject;
				bool showApplicationBars = objectOwner.GetPropertyValue<bool>("showApplicationBars");
				PatternThemeClassReference applicationBarsClass;
				if (objectOwner.IsPropertyDefault("applicationBarsClass"))
					applicationBarsClass = null;
				else
					applicationBarsClass = objectOwner.GetPropertyValue<PatternThemeClassReference>("applicationBarsClass");
				// Owner values are copied only when they differ from the defaults:
				// showApplicationBars only when false, applicationBarsClass only when set. Each
				// layout gets an actionBar, created if missing.
				if (!showApplicationBars || applicationBarsClass != null)
				{
					foreach (PatternInstanceElement layout in this.PatternPart.RootElement.SelectElements(String.Format("/{0}/{1}/{2}", "level", "detail", "layout")))
					{
						PatternInstanceElement actionbar = layout.SelectSingleElement("actionBar");
						if (actionbar == null)
						{
							//Creo el ActionBar
							actionbar = layout.Children.AddNewElement("actionBar");
						}
						//Actualizo los valores
						if (!showApplicationBars)
							actionbar.Attributes.SetPropertyValue("showApplicationBars", showApplicationBars);
						if (applicationBarsClass != null)
							actionbar.Attributes.SetPropertyValue("applicationBarsClass", applicationBarsClass);
					}
				}
				//Limpio las propiedades que ya no tienen que estar.
				objectOwner.SilentResetProperty("showApplicationBars");
				objectOwner.SilentResetProperty("applicationBarsClass");
				m_PendingSaveConversion = true;
			}
			#endregion
			#region WW 11.0 Cambio the texto para el titulo del form a "Header + Caption"
			if (TypeVersionId < 5)
			{
				PatternInstanceElement panel = this.PatternPart.RootElement.SelectSingleElement(String.Format("/{0}/{1}", "level", "detail"));
				if (panel != null)  // En teoria esto no deberia ser null nunca
				{
					KBObject objectOwner = mPattern.OwnerObject;
					string caption = objectOwner.GetPropertyValue<string>("caption");
					// InstanceVersionAdapter returns the caption to use; only a changed value
					// updates the owner's property and asks for a save.
					string newCaption = InstanceVersionAdapter.SetFormCaptionInStartEvent(panel, caption);
					if (caption != newCaption)
					{
						//Actualizo la propiedad
						objectOwner.SilentSetPropertyValue("caption", newCaption);
						m_PendingSaveConversion = true;
					}
				}
			}
			// Runs for every stored version, leaving Mode as Default after loading.
			mPattern.Mode = Common.Mode.Default;	//De esta manera queda como "no seteado".
			#endregion //11.0
		}
		#endregion
		#region Propiedades y Metodos propios

		public override Common.Mode Mode
		{
			get
			{
				// While a conversion is pending, reports Update if any of the low four bits of the
				// owner's Modifications value is set, so the converted data is written; otherwise
				// it uses the base Mode.
				if (m_PendingSaveConversion)
				{
					KBObject owner = KBObject;
					if (((int)owner.Modifications & 15) != 0)
						return Common.Mode.Update;
				}
				return base.Mode;
			}
			set
			{
				base.Mode = value;
			}
		}

		public override void Save()
		{
			base.Save();
			// The flag is cleared only after base.Save returns; if the save throws, the flag stays
			// set.
			m_PendingSaveConversion = false;
		}

		#region ICallableInfo Members

		public override IEnumerable<EntityReference> GetPartReferences()
		{
			return PatternPart.GetPartReferences();
		}

		/// <summary>
		/// Instancia del pattern
		/// </summary>
		public PatternInstance Pattern
		{
			get { return mPattern; }
		}

		/// <summary>
		/// Obtiene el panel
		/// </summary>
		public PatternInstanceElement PanelElement
		{
			get
			{
				// Uses the /level/detail path of the default tree; the Debug.Assert checks it only
				// in debug builds, so release builds can return null.
				PatternInstanceElement panel = this.PatternPart.RootElement.SelectSingleElement(String.Format("/{0}/{1}", "level", "detail"));
				Debug.Assert(panel != null);
				return panel;
			}
		}

		/// <summary>
		/// Obtiene el layout
		/// </summary>
		public PatternInstanceElement LayoutElement
		{
			get
			{
				PatternInstanceElement layout = this.PatternPart.RootElement.SelectSingleElement(String.Format("/{0}/{1}/{2}", "level", "detail", "layout"));
				Debug.Assert(layout != null);
				return layout;
			}
		}

		/// <summary>
		/// Proxy del pattern
		/// </summary>
		[KmwElement(Name = k_PatternPart)]
		public PatternInstancePart PatternPart
		{
			get
			{
				return mPattern.PatternPart;
			}
		}

		#region ICallableInfo Members
		public IEnumerable<Signature> GetSignatures()
		{
			// Signatures are worked out from the panel element, so PanelElement must resolve.
			return Pattern.GetSignatures(PanelElement);
		}

		public IEnumerable<EntityKey> GetSignatureDependencies()
		{
			// Flattens the dependencies of every signature lazily; GetSignatures runs only when
			// enumeration starts.
			foreach (Signature sig in this.GetSignatures())
			{
				foreach (EntityKey entityKey in sig.GetDependencies())
				{
					yield return entityKey;
				}
			}
		}

		/// <summary>
		/// Importa los datos del pattern de la parte desde su representacion XML.
		/// </summary>
		/// <param name="part"></param>
		/// <param name="partData"></param>
		/// <param name="options"></param>
		/// <param name="resolver"></param>
		/// <param name="output"></param>
		internal static void Import(WorkWithDevicesPatternPart part, XPathNavigator partData, ImportOptions options, IReferenceResolver resolver, OutputMessages output)
		{
			// MoveToChild moves to the first child element. Reading happens only when that element
			// is named k_PatternPart and the descriptor's provider implements
			// ISupportKnowledgeManager; otherwise this method imports nothing and writes no
			// message.
			if (partData.MoveToChild(XPathNodeType.Element) && partData.Name == k_PatternPart)
			{
				ISupportKnowledgeManager supportKnowledge = part.PatternPart.TypeDescriptor.Provider as ISupportKnowledgeManager;
				if (supportKnowledge != null)
					supportKnowledge.ReadPart(part.PatternPart, partData.Clone(), options, resolver, output);
			}
		}

		#endregion
		#endregion
		#endregion
		#region IIndexable Members

		IndexableContent IIndexable.Content
		{
			// Indexed content and the analyzer both come from the pattern part's own IIndexable
			// implementation.
			get { return ((IIndexable)PatternPart).Content; }
		}

		IContentAnalyzer IIndexable.Analyzer
		{
			get { return ((IIndexable)PatternPart).Analyzer; }
		}

		#endregion

		#region IHasVariableReferences Members

		public IEnumerable<VariableReference> GetReferencedVariables()
		{
			// Variable references are taken from the whole pattern part tree, not from the panel
			// element alone.
			return PatternPart.GetReferencedVariables();
		}

		#endregion
    }
}
