/*
 * Maps layout elements of a pattern instance to theme class names. It also collects the variables
 * those elements reference and reports and checks user-control dependencies.
 * GetThemeClassBaseClasses relies on the static GetBaseClass, which picks a BaseClass constant
 * from the element type, control type, data type, web-layout state and attribute name.
 * GetReferencedVariables walks an element subtree, parsing panel source text or asking the
 * data-item helper for other elements. GetDependencies emits a UserControl dependency for each
 * cell child that has a control definition, and Check rejects those whose definition is a
 * MissingControlDefinition.
 */
using System;
using System.Collections.Generic;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.IO;
using CaldaTro.Common;
using Jalnora.Patterns.WorkWithDevices.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parser;
using Jalnora.Patterns.WorkWithDevices.Models;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Services;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	public class WorkWithDevicesReferenceHelper : PatternReferenceHelper, IDependencyAnalyzer
	{
        /// <summary>
        /// Tag shared by GetDependencies and Check. Check only looks up dependencies that carry
        /// this exact type string.
        /// </summary>
        private const string DEPENDENCY_TYPE_USERCONTROL = "UserControl";

        /// <summary>
        /// Returns the IDs of the classes for an element like a field or a button.
        /// </summary>
        /// <param name="element">The element object of the pattern instance.</param>
        /// <param name="attribute">The specification attribute referring to <c>element</c>.</param>
        /// <returns>The IDs of the classes for an element like a field or a button.</returns>
        public override IEnumerable<string> GetThemeClassBaseClasses(PatternInstanceElement element, SpecificationAttribute attribute)
        {
            string baseClass = GetBaseClass(element, attribute); 
            // When GetBaseClass finds nothing, the iterator yields no items, so the element gets
            // no theme classes at all, not even "(default)".
            if (baseClass != null)
            {
                yield return baseClass;

                // The base class is yielded first, so the "(default)" class only ever follows it.
                // This happens only for direct children of an action bar and only while the flag
                // is set.
                if (HiddenFeatureFlag.AddDefaultClassToActionBarControls && element.Parent != null && element.Parent.Type == "LayoutActionBar")
                    yield return "(default)";
            }
        }

        public override IEnumerable<CaldaTro.Common.VariableReference> GetReferencedVariables(PatternInstanceElement rootElement)
        {
            // Entries are appended without removing duplicates, so a variable used in both events
            // and rules appears twice, once per part name.
            List<VariableReference> referencedVariables = new List<VariableReference>();
            // The "descendant-or-self" axis includes rootElement itself, so a panel passed as the
            // root is processed too.
            foreach (PatternInstanceElement element in rootElement.SelectElements("descendant-or-self::*"))
            {
                //Process panel elements
                if (LayoutReferenceHelper.IsPanelElement(element))
                {
                    // Captures the current element and the shared list. It parses the named
                    // property's text with the parser for that kind of source and tags each result
                    // with the given part name.
                    Action<string, ParserType, string> addLocalVariables = delegate(string propName, ParserType parserType, string partName)
                    {
                        ParserInfo parserInfo = new SourceSDCodeDocument(element, parserType, true).ParserInfo;
                        string source = element.Attributes.GetPropertyValue<string>(propName);
                        // Leading '&' characters are trimmed from each name, so "&CustomerId" is
                        // recorded as "CustomerId".
                        foreach (string varName in SourceHelper.GetVariablesNames(parserInfo, source))
                            referencedVariables.Add(new VariableReference(varName.TrimStart(new char[] { '&' })) { PartName = partName });
                    };

                    addLocalVariables("events", ParserType.Events, Strings.MTEvents);
                    addLocalVariables("rules", ParserType.Rules, Strings.MTRules);
                    addLocalVariables("conditions", ParserType.Conditions, Strings.MTConditions);
                }
                else
                {
                    // Non-panel elements report variables with both Id and Name, all under the
                    // layout part.
                    foreach (Variable usedVariable in Editor.PatternDataItemHelper.GetUsedVariables(element))
                        referencedVariables.Add(new VariableReference(usedVariable.Id, usedVariable.Name) { PartName = Strings.MTLayout });
                }
            }
            return referencedVariables;
        }

		/// <summary>
		/// Returns null when the attribute belongs to a specification other than the instance one,
		/// or when no rule matches the element type. The checks before the switch run first, so
		/// they can override the type-based default.
		/// </summary>
		public static string GetBaseClass(PatternInstanceElement element, SpecificationAttribute attribute)
		{
			if (attribute.Specification == WorkWithDevicesPattern.Definition.InstanceSpecification)
			{
				if(element.Type == InstanceElements.LayoutDataItem)
				{
						int controlType = element.Attributes.GetPropertyValue<int>(WorkWithDevicesPattern.PropertyName.ControlType);
						// A user control's own base theme class takes precedence. If it is empty,
						// the data-item checks continue.
						if(CalroRaServices.UserControlsManager.IsUserControlType(controlType))
						{
							string baseClass = CalroRaServices.UserControlsManager.GetControlInfoById(controlType).BaseThemeClass;
							if(!string.IsNullOrEmpty(baseClass))
							        return baseClass;
						}
						

						ITypedObject dataTypeOfElement = LayoutReferenceHelper.GetBaseOnDataType(element);
						// An image data item maps to Image, but in a web layout only when the
						// bound attribute is a variable. Otherwise it falls through to the switch
						// and gets Attribute.
						if (dataTypeOfElement != null && dataTypeOfElement.Type == eDBType.IMAGE)
						{
							if (WebLayoutHandler.IsWebLayout(element))
							{
								AttributeVariableReference attVar = element.Attributes.GetPropertyValue<AttributeVariableReference>(WorkWithDevicesPattern.PropertyName.Attribute);
								if (attVar != null && attVar.IsVariable)
									return BaseClass.Image;
							}
							else
								return BaseClass.Image;
						}
				    
				}

				if (element.Type == InstanceElements.LayoutTable)
				{
					// Only the FormClass attribute of a table yields Form. Other table attributes
					// reach the switch and get Table.
					if (attribute.Name == WorkWithDevicesPattern.PropertyName.FormClass)
						return BaseClass.Form;
				}

				switch (element.Type)
				{
					case "LayoutActionItem":
						return BaseClass.Button;
					case "LayoutDataItem":
					case "LayoutSimpleGridItem":
						return BaseClass.Attribute;
					case "LayoutGrid":
						if (attribute.Name == WorkWithDevicesPattern.PropertyName.EmptyDataSetBackgroundClass)
							return BaseClass.Image;
						if (attribute.Name == "emptyDataSetTextClass")
							return BaseClass.TextBlock;
						// Order matters here: the empty-data-set attributes are checked first,
						// then a user-control base class, then web versus non-web layout.
						StringValue gridControlType = element.Attributes.GetPropertyValue<StringValue>(WorkWithDevicesPattern.PropertyName.ControlType);
						if (gridControlType != null && CalroRaServices.UserControlsManager.GetDefinition(gridControlType.ToString()) != null)
						{
							string gridBaseClass = CalroRaServices.UserControlsManager.GetDefinition(gridControlType.ToString()).BaseThemeClass;
							if (!string.IsNullOrEmpty(gridBaseClass))
								return gridBaseClass;
						}
						if (WebLayoutHandler.IsWebLayout(element))
							return BaseClass.GridWeb;
						return BaseClass.Grid;
					case "LayoutSimpleGrid":
						return BaseClass.Grid;
					case "LayoutActionGroup":
						return BaseClass.ActionGroup;
					case "LayoutGroup":
						return BaseClass.Group;
					case "LayoutImage":
						return BaseClass.Image;
					case "LayoutTab":
					case "LayoutAllContent":
						return BaseClass.Tab;
					case "LayoutTabItem":
						return BaseClass.TabPage;
					case "LayoutTable":
					case "LayoutNamedTable":
					case "LayoutComponent":
						return BaseClass.Table;
					case "LayoutTextblock":
						return BaseClass.TextBlock;
					case "LayoutActionBar":
						return BaseClass.ApplicationBars;
					// List, Detail and Section elements are themed like buttons.
					case "List":
					case "Detail":
					case "Section":
				        return BaseClass.Button;
					case "LayoutTableCell":
						// A cell gets Table only when its grandparent is a tabular table and the
						// layout is web. Any other cell gets Section.
						if (element.Parent != null && element.Parent.Parent != null && element.Parent.Parent.Attributes.GetPropertyValue<string>(WorkWithDevicesPattern.PropertyName.TableType) == LayoutTableElement.TableTypeValue.Tabular && WebLayoutHandler.IsWebLayout(element))
							return BaseClass.Table;
				        return BaseClass.Section;
					case "LayoutHyperLink":
						return BaseClass.HyperLink;
                    case "LayoutEmbeddedPage":
				        return BaseClass.EmbeddedPage;
                    case "LayoutErrorViewer":
				        return BaseClass.ErrorViewer;
                    case "LayoutSection":
				        return BaseClass.Section;
				}								

			}
		    return null;
		}

        IEnumerable<KBObjectDependency> IDependencyAnalyzer.GetDependencies(KBObject kbObj)
        {
            Jalnora.Packages.Patterns.Objects.PatternInstance patternInstance = 
                (Jalnora.Packages.Patterns.Objects.PatternInstance)(((IMultiSourceObject)kbObj).GetPatternInstance());
            foreach (PatternInstanceElement item in patternInstance.PatternPart.SelectElements("//cell/*"))
            {
                ControlDefinition controlDef = LayoutReferenceHelper.GetUserControlDefinition(item);
                if (controlDef != null)
                    yield return new KBObjectDependency(DEPENDENCY_TYPE_USERCONTROL, controlDef.Name);
            }
        }

        /// <summary>
        /// Dependencies of other types, and controls whose definition is found, pass with an empty
        /// message.
        /// </summary>
        public bool Check(KBObjectDependency dep, out string message)
        {
            if ((dep.Type == DEPENDENCY_TYPE_USERCONTROL) && 
                (CalroRaServices.UserControlsManager.GetDefinition(dep.Id) is MissingControlDefinition))
            {
                message = Messages.FormatUserControlNotFound(dep.Id);
                return false;
            }

            message = string.Empty;
            return true;
        }

        #region BaseClass

        /// <summary>
        /// Theme class names returned by GetBaseClass. Two values differ from their constant names:
        /// GridWeb is "FreeStyleGrid" and HyperLink is "Hyperlink".
        /// </summary>
        public static class BaseClass
        {
            public const string Attribute = "Attribute";
            public const string Button = "Button";
            public const string Grid = "Grid";
            public const string Group = "Group";
            public const string Image = "Image";
            public const string Tab = "Tab";
            public const string TabPage = "TabPage";
            public const string Table = "Table";
            public const string TextBlock = "TextBlock";
            public const string ApplicationBars = "ApplicationBars";
			public const string Form = "Form";
            public const string GridWeb = "FreeStyleGrid";
            public const string Section = "Section";
            public const string HyperLink = "Hyperlink";
            public const string ErrorViewer = "ErrorViewer";
            public const string EmbeddedPage = "EmbeddedPage";
            public const string ActionGroup = "ActionGroup";
        }
		#endregion
	}
}
