using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.ComponentModel;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.Parts;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Patterns.SmartDevices.Common.Helpers;
using CaldaTro.Common.Parts;
using Jalnora.Patterns.WorkWithDevices.CustomTypes.DependentControls;
using CaldaTro.Common.CustomTypes.DependentControls;
using Jalnora.Patterns.SmartDevices.Common.Common;
using CaldaTro.Common;
using Jalnora.Patterns.SmartDevices.Common.Validation;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Patterns.WorkWithDevices.Objects;

namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// Validaciones especificas del workwithdevices
	/// </summary>
	internal class WorkWithInstanceValidator : PatternInstanceValidator
	{
		/// <summary>
		/// One or more letters, digits or underscores. An empty string never matches.
		/// </summary>
		private static readonly Regex s_IdentifierRegex = new Regex(@"^[a-zA-Z0-9_]+$",
			RegexOptions.IgnoreCase);

		/// <summary>
		/// Order matters: the first entry is used as the browsability probe in ValidateDynCombo.
		/// </summary>
		private static readonly string[] s_DynComboProperties =
		{
			"ControlItemValues", "ControlItemDescription",
			"ControlSortDescription", "ControlWhere",
			"ControlRestrictedBy", "AddEmptyItem", "EmptyItemText"
		};

		/// <summary>
		/// MustBeUnique is false for names whose controlName property is read-only.
		/// </summary>
		private class NameInfo
		{
			public string Name;
			public bool MustBeUnique;

			public NameInfo(string name, bool beUnique)
			{
				Name = name;
				MustBeUnique = beUnique;
			}
		}

		#region Public methods

		/// <summary>
		/// Implementa las validaciones.
		/// </summary>
		/// <returns>True: la validacion no encontro errores; False de lo contrario.</returns>
		public override bool Validate(PatternInstance instance, OutputMessages output)
		{
			bool isValid = base.Validate(instance, output);

			// Invoco a cada validacion implementada
			ValidateLevelNames(instance, output, ref isValid);
			ValidateSectionCodes(instance, output, ref isValid);
			ValidateOneGridWithDataProvider(instance, output, ref isValid);
			ValidateUniqueControlNames(instance, output, ref isValid);
			ValidateNestedActionGroups(instance, output, ref isValid);
			ValidateEventsCanBeConvertedToAsActions(instance, output, ref isValid);
			ValidateEventsExist(instance, output, ref isValid);
			ValidateDynCombo(instance, output, ref isValid);
			WarnMissingContent(instance, output);
			WarnInvalidLayoutId(instance, output);

			// Cleanup only changes the instance when no check reported an error. Warnings never
			// block it.
			if (isValid)
				LayoutCleanup.Run(instance);

			return isValid;
		}

		/// <summary>
		/// Obtiene el virtual part que contiene la informacion de posicionamiento para los atributos especiales.
		/// </summary>
		/// <param name="element">Elemento del que obtener el positionamiento.</param>
		/// <param name="attributeName">Nombre del atributo</param>
		/// <returns>Parte que contiene la informacion de posicionamiento.</returns>
		public override KBObjectPart GetPositionPart(PatternInstanceElement element, string attributeName)
		{
			if (LayoutReferenceHelper.IsPanelElement(element))
			{
				if (attributeName == "events")
				{
					return WorkWithDevicesPatternPart.GetPart<VirtualEventsPart>(element);
				}
				else if (attributeName == "rules")
				{
					return WorkWithDevicesPatternPart.GetPart<VirtualRulesPart>(element);
				}
				else if (attributeName == "conditions")
				{
					return WorkWithDevicesPatternPart.GetPart<VirtualConditionsPart>(element);
				}
			}
			else if (LayoutReferenceHelper.IsLayoutElement(element))
			{
				return WorkWithDevicesPatternPart.GetPart<VirtualLayoutPart>(element);
			}
			// Panel elements with other attribute names also fall through to the base lookup.
			return base.GetPositionPart(element, attributeName);
		}

		#endregion

		#region Validation funcions

		/// <summary>
		/// Verifica si todos los nombres de los niveles son unicos y de carateres validos.
		/// </summary>
		/// <param name="instance">La instancia del patron.</param>
		/// <param name="output">Lista de errores.</param>
		/// <param name="isValid">Es valido?.</param>
		private static void ValidateLevelNames(
			PatternInstance instance, OutputMessages output, ref bool isValid)
		{
			List<String> levelNames = new List<string>();
			foreach (PatternInstanceElement element in instance.PatternPart.RootElement.SelectElements("level"))
			{
				String levelName = element.Attributes.GetPropertyValue<String>("name");
				// The duplicate check runs before the Add, so the third and later repeats of a
				// name are also reported. Matching ignores case.
				if (levelNames.Contains(levelName, StringComparer.InvariantCultureIgnoreCase))
				{
					output.Add(new OutputError(Messages.FormatValidateLevelNameDuplicate(levelName),
						new LayoutPatternElementPosition(element)));
					isValid = false;
				}
				levelNames.Add(levelName);

				if (!s_IdentifierRegex.IsMatch(levelName))
				{
					output.Add(new OutputError(Messages.FormatValidateLevelNameInvalidCharacters(levelName),
						new LayoutPatternElementPosition(element)));
					isValid = false;
				}
			}
		}

		/// <summary>
		/// Verifica que todos los códigos de las secciones sean de caracteres válidos.
		/// </summary>
		/// <param name="instance">La instancia del patrón.</param>
		/// <param name="output">Lista de errores.</param>
		/// <param name="isValid">Es válido?.</param>
		private static void ValidateSectionCodes(
			PatternInstance instance, OutputMessages output, ref bool isValid)
		{
			string code;
			string levelName;
			foreach (PatternInstanceElement element in instance.PatternPart.SelectElements("//section"))
			{
				code = element.Attributes.GetPropertyValue<string>("code");
				if (!s_IdentifierRegex.IsMatch(code))
				{
					// The section sits three levels below its level element, and that element's
					// name goes into the message.
					levelName = element.Parent.Parent.Parent.Attributes.GetPropertyValue<string>("name");
					output.Add(new OutputError(
						Messages.FormatValidateSectionCodeInvalidCharacters(code, levelName),
						new LayoutPatternElementPosition(element)));
					isValid = false;
				}
			}
		}

		/// <summary>
		/// Verifica que en los layout del tipo lista existan al menos una grilla.
		/// </summary>
		/// <param name="instance">La instancia del patrón.</param>
		/// <param name="output">Lista de errores.</param>
		/// <param name="isValid">Es válido?.</param>
		private static void ValidateOneGridWithDataProvider(
			PatternInstance instance, OutputMessages output, ref bool isValid)
		{
			bool exist;
			foreach (PatternInstanceElement element in instance.PatternPart.RootElement.SelectElements("//layout"))
			{
				exist = false;
				// Only whether some grid exists matters, so the loop stops at the first one.
				foreach (PatternInstanceElement child in element.SelectElements(".//grid"))
				{
					exist = true;
					break;
				}

				// Only layouts whose parent is of type "List" need a grid.
				if (element.Parent.Type == "List" && !exist)
				{
					output.Add(new OutputError(Messages.ValidateListLayoutOneGrid, new LayoutPatternElementPosition(element)));
					isValid = false;
				}
			}
		}

		/// <summary>
		/// Verifica que en cada layout los nombres de los controles sean únicos.
		/// </summary>
		/// <param name="instance">La instancia del patrón.</param>
		/// <param name="output">Lista de errores.</param>
		/// <param name="isValid">Es válido?.</param>
		private static void ValidateUniqueControlNames(
			PatternInstance instance, OutputMessages output, ref bool isValid)
		{
			Dictionary<string, NameInfo> usedNames;
			foreach (PatternInstanceElement layout in instance.PatternPart.RootElement.SelectElements("//layout"))
			{
				usedNames = new Dictionary<string, NameInfo>();
				ValidateUniqueControlNamesInside(usedNames, layout, output, ref isValid);
			}
		}

		/// <summary>
		/// Verifica que los controles dentro del elemento sean únicos.
		/// </summary>
		/// <param name="element">El elemento.</param>
		/// <param name="output">Lista de errores.</param>
		/// <param name="isValid">Es válido?.</param>
		private static IDictionary<string, NameInfo> ValidateUniqueControlNamesInside(IDictionary<string, NameInfo> usedNames, PatternInstanceElement element,
			OutputMessages output, ref bool isValid)
		{
			// currentWindow stays null until this subtree registers a new name. A null return
			// tells the caller the subtree added nothing to usedNames.
			IDictionary<string, NameInfo> currentWindow = null, childWindow;

			// Verifico los nombres de los componentes
			if (element.Attributes.ContainsPropertyDefinition("controlName"))
			{
				string name = element.Attributes.GetPropertyValue<string>("controlName");
				// Reserved names are reported but never added to usedNames, so repeating them
				// gives no extra duplicate error.
				if (Helpers.WorkWithDevicesSources.IsReservedControlName(name.ToLower()))
				{
					output.Add(new OutputError(Messages.FormatValidateControlNameReserved(name),
						new LayoutPatternElementPosition(element)));
					isValid = false;
				}
				else
				{
					string nameKey = name.ToLower();
					bool beUnique = true;
					var desc = element.Attributes.GetPropertyDescriptor("controlName");
					if (desc != null)
					{
						// A read-only controlName does not have to be unique. With no descriptor,
						// the name counts as one that must be unique.
						beUnique = !desc.IsReadOnly;
					}
					if (usedNames.ContainsKey(nameKey))
					{
						// A repeated name is an error only when the earlier or the current entry
						// must be unique. Two read-only names may coincide.
						if (usedNames[nameKey].MustBeUnique ||
							beUnique)
						{
							output.Add(new OutputError(Messages.FormatValidateControlNameDuplicate(name),
								new LayoutPatternElementPosition(element)));
							isValid = false;
						}
					}
					else
					{
						NameInfo nameInfo = new NameInfo(name, beUnique);
						usedNames.Add(nameKey, nameInfo);
						if (currentWindow == null)
							currentWindow = new Dictionary<string, NameInfo>();
						currentWindow.Add(nameKey, nameInfo);
					}
				}
			}

			// Realizo lo mismo con los hijos
			foreach (PatternInstanceElement child in element.Children)
			{
				childWindow = ValidateUniqueControlNamesInside(usedNames, child, output, ref isValid);
				if (childWindow != null)
				{
					if (currentWindow == null)
						currentWindow = childWindow;
					else
					{
						foreach (var first in childWindow)
						{
							// On a key clash the first entry already in currentWindow is kept.
							if (!currentWindow.ContainsKey(first.Key))
								currentWindow.Add(first);
						}
					}
					// Names registered inside a LayoutNamedTable are dropped from usedNames once
					// that table is done. Siblings outside the table may then reuse them, while
					// duplicates inside the table were already reported.
					if (child.Type == "LayoutNamedTable")
					{
						foreach (var name in childWindow.Keys)
						{
							usedNames.Remove(name);
						}
					}
				}
			}

			// Parcho los windows de grilla, porque solo se comparte el nombre
			if (currentWindow != null && element.Type == "LayoutGrid")
			{
				foreach (var current in currentWindow)
				{
					if (!usedNames.ContainsKey(current.Key))
						usedNames.Add(current);
					else if (current.Value.MustBeUnique &&
						!usedNames[current.Key].MustBeUnique)
					{
						usedNames[current.Key] = current.Value;
					}
				}
			}

			return currentWindow;
		}

		/// <summary>
		/// Verifica que los grupos de acciones que pertenezcan a SheetControls
		///  no tengan grupos dentro.
		/// </summary>
		/// <param name="instance">La instancia del patrón.</param>
		/// <param name="output">Lista de errores.</param>
		/// <param name="isValid">Es válido?.</param>
		private void ValidateNestedActionGroups(
			PatternInstance instance, OutputMessages output, ref bool isValid)
		{
			// Matches action groups of type "Action Sheet" directly under actionGroups that
			// contain another actionGroup at any depth. Each matching group is reported once.
			string path = string.Format("//{0}/{1}[@{2}='{3}' and descendant::{4}]",
				"actionGroups",
				"actionGroup",
				"controlType",
				"Action Sheet",
				"actionGroup");

			foreach (PatternInstanceElement element in instance.PatternPart.RootElement.SelectElements(path))
			{
				string controlName = element.Attributes.GetPropertyValue<string>
					("controlName");

				output.Add(new OutputError(Messages.FormatValidateNestedActionGroups(controlName),
					new LayoutPatternElementPosition(element)));
				isValid = false;
			}
		}

		private static void ValidateEventsCanBeConvertedToAsActions(
			PatternInstance instance, OutputMessages output, ref bool isValid)
		{
			foreach (var element in instance.PatternPart.RootElement.SelectElements("//*"))
			{
				if (LayoutReferenceHelper.IsPanelElement(element))
				{
					if (!SerializationHelper.ValidateEventsCanBeConvertedToActions(element, output))
						isValid = false;
				}
			}
		}

		private void ValidateEventsExist(
			PatternInstance instance, OutputMessages output, ref bool isValid)
		{
			// Event references are only checked when the owner object has no EventsPart.
			if (instance.OwnerObject.Parts.Get<EventsPart>() != null) return;

			bool isImporting = BLServices.KnowledgeManager.GetIsImporting(instance.KB);
			// While importing, missing events are reported as warnings and do not make the
			// instance invalid.
			MessageLevel level = isImporting ? MessageLevel.Warning : MessageLevel.Error;

			HashSet<string> eventNames;
			string key;
			Dictionary<string, string[]> propertyNamePerType;
			string[] propertyNames;

			foreach (var element in instance.PatternPart.RootElement.SelectElements("//*"))
			{
				if (LayoutReferenceHelper.IsPanelElement(element))
				{
					// Evento que se estan usando
					eventNames = new HashSet<string>();
					foreach (var eventName in EventReferenceHelper.GetUserEventNames_SD(element))
					{
						key = eventName.ToLower();
						if (!eventNames.Contains(key))
							eventNames.Add(key);
					}

					// Analizo, uno por uno los layouts a buscar si existen los eventos
					propertyNamePerType = new Dictionary<string, string[]>();
					foreach (var layout in element.SelectElements("layout//*"))
					{
						// GetPropertiesDefinition trae las propiedades heredadas
						if (!propertyNamePerType.TryGetValue(layout.Type, out propertyNames))
							propertyNamePerType[layout.Type] = propertyNames = layout.Attributes.GetPropertiesDefinition().
								Where(delegate (PropDefinition p) { return p.PropertyType == typeof(GxEventReference); }).
								Select(delegate (PropDefinition p) { return p.Name; }).ToArray();

						foreach (var propertyName in propertyNames)
						{
							GxEventReference eventRef = layout.Attributes.GetPropertyValue<GxEventReference>(propertyName);
							// Keys starting with '<' are never checked against the user event
							// names. Comparison is case-insensitive.
							if (eventRef != null && !string.IsNullOrEmpty(eventRef.Key) && eventRef.Key[0] != '<' &&
								!eventNames.Contains(eventRef.Key.ToLower()))
							{
								string controlName = layout.Attributes.GetPropertyValue<string>("controlName");
								output.Add(new OutputError(Messages.FormatValidateEventNotFound(eventRef.Key, controlName),
									level, new LayoutPatternElementPosition(layout)));
								if (!isImporting) isValid = false;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Verifica todos los panles de navegación con lo de referencia, que 
		/// tengan configurados bien DynCombo.
		/// </summary>
		private static void ValidateDynCombo(
			PatternInstance instance, OutputMessages output, ref bool isValid)
		{
			Dictionary<string, Dictionary<string, string>> valuePerNamesPerControl;
			PropertyManager.PropertySpecDescriptor propertyDesc;
			string controlName;
			Dictionary<string, string> valuePerNames;
			string val;
			string val2;
			foreach (var element in instance.PatternPart.RootElement.SelectElements("//*"))
			{
				if (LayoutReferenceHelper.IsPanelElement(element))
				{
					valuePerNamesPerControl = new Dictionary<string, Dictionary<string, string>>();
					foreach (var layout in element.SelectElements("layout"))
					{
						foreach (var data in layout.SelectElements(string.Format(".//{0}", "data")))
						{
							// The first dynamic combo property acts as the probe. Data whose
							// ControlItemValues is not browsable is skipped entirely.
							propertyDesc = data.Attributes.GetPropertyDescriptor(s_DynComboProperties[0]);
							if (propertyDesc.IsBrowsable)
							{
								controlName = data.Attributes.GetPropertyValue<string>("controlName");
								// The first data element seen for a control name in a panel
								// becomes the reference. Later ones, from any layout of that
								// panel, must match it property by property, with one error per
								// differing property.
								if (valuePerNamesPerControl.TryGetValue(controlName, out valuePerNames))
								{
									foreach (var name in s_DynComboProperties)
									{
										val = data.Attributes.GetPropertyValueString(name);
										// Two nulls count as equal. A null on only one side counts
										// as a difference.
										if (valuePerNames[name] == null ? (val != null) : !valuePerNames[name].Equals(val))
										{
											// ControlWhere differences that are only "\r\n" versus
											// "\n" are ignored. For example, "a\r\nb" and "a\nb"
											// match.
											if ((name != "ControlWhere") || val == null || valuePerNames[name] == null ||
												!valuePerNames[name].Replace("\r\n", "\n").Equals(val.Replace("\r\n", "\n")))
											{
												propertyDesc = data.Attributes.GetPropertyDescriptor(name);
												output.Add(new OutputError(
													Messages.FormatValidateNavigationMustBeEqual(
														propertyDesc.DisplayName, controlName),
													MessageLevel.Error, new LayoutPatternElementPosition(data)));
												isValid = false;
											}
										}
									}
								}
								else
								{
									valuePerNames = new Dictionary<string, string>();
									foreach (var name in s_DynComboProperties)
									{
										val2 = data.Attributes.GetPropertyValueString(name);
										valuePerNames[name] = val2;
									}
									valuePerNamesPerControl[controlName] = valuePerNames;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Muestra un Warning cuando se detecta un layout en el nivel Detail que no tiene contenido
		/// </summary>
		private static void WarnMissingContent(PatternInstance instance, OutputMessages output)
		{
			string controlName;
			foreach (var element in instance.PatternPart.RootElement.SelectElements(string.Format("{0}/{1}",
				"level",
				"detail")))
			{
				// Detail elements without sections are skipped.
				if (element.SelectElements(string.Format("{0}/{1}", "sections",
					"section")).Count == 0)
					continue;

				foreach (var layout in element.SelectElements("layout"))
				{
					if (layout.SelectSingleElement(string.Format(".//{0}|.//{1}", "oneContent",
						"allContent")) == null)
					{
						// The layout's grandparent is the level, whose name is shown in the
						// warning.
						controlName = layout.Parent.Parent.Attributes.GetPropertyValue<string>("name");
						output.Add(new OutputError(Messages.FormatValidateDetailLayoutWithNoContent(controlName),
							MessageLevel.Warning, new LayoutPatternElementPosition(layout)));
					}
				}
			}
		}

		/// <summary>
		/// Muestra un mensaje de informacion cuando se detecta que el GUID propiedad de la instancia del layout
		/// no corresponde al que esta en la estructura del patron.
		/// </summary>
		private void WarnInvalidLayoutId(PatternInstance instance, OutputMessages output)
		{
			string layoutId;
			foreach (var element in instance.PatternPart.RootElement.SelectElements(string.Format("//{0}", "layout")))
			{
				layoutId = element.Attributes.GetPropertyValue<string>("id");
				// The comparison ignores case. A missing id only matches when the expected guid is
				// also null.
				if (String.Compare(layoutId, LayoutReferenceHelper.GetLayoutGuid(element), true) != 0)
				{
					output.Add(new OutputError(Messages.FormatValidateLayoutWithInvalidId(layoutId),
				 	MessageLevel.Warning, new LayoutPatternElementPosition(element)));
				}
			}
		}
		#endregion

		/// <summary>
		/// Este metodo se encarga de normalizar los layout para que al generar el codigo y fuentes se generen correctamente
		/// </summary>
		private class LayoutCleanup
		{
			public static void Run(PatternInstance instance)
			{
				RemoveUnusedGridData(instance);
			}

			/// <summary>
			/// Este metodo se encarga de limpiar el layout de todas las definiciones de grid
			/// no en uso.
			/// </summary>
			/// <param name="instance">La isntancia del patron.</param>
			private static void RemoveUnusedGridData(PatternInstance instance)
			{
				HashSet<string> usedGrids;
				string gridName;
				IList<PatternInstanceElement> childToRemove;
				string gridDataName;

				// Busco todos los paneles de navegacion
				foreach (var element in instance.PatternPart.SelectElements("//*"))
				{
					if (LayoutReferenceHelper.IsPanelElement(element))
					{
						// Primero obtengo cuales son las grillas que referencia cada layout
						usedGrids = new HashSet<string>();
						// Names are lowercased so matching against gridData names ignores case.
						// Grids with no controlName never count as used.
						foreach (var layout in element.SelectElements("layout//grid"))
						{
							gridName = layout.Attributes.GetPropertyValue<string>("controlName");
							if (!String.IsNullOrEmpty(gridName))
							{
								gridName = gridName.ToLower();
								if (!usedGrids.Contains(gridName)) usedGrids.Add(gridName);
							}
						}

						// Ahora, de forma incremental, elimino todos los grids que no se usen
						childToRemove = new List<PatternInstanceElement>();
						// Only gridData elements directly under the panel are considered.
						foreach (var gridData in element.SelectElements("gridData"))
						{
							gridDataName = gridData.Attributes.GetPropertyValue<string>("name");
							// gridData without a name is always removed.
							if (gridDataName == null || !usedGrids.Contains(gridDataName.ToLower()))
							{
								childToRemove.Add(gridData);
							}
						}

						// y los elimino
						foreach (var child in childToRemove)
						{
							element.Children.RemoveElement(child);
						}
					}
				}
			}
		}
	}
}
