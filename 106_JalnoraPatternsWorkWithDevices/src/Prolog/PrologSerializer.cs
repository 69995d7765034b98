/*
 * Turns a pattern panel, or one grid inside it, into a lazy stream of Prolog fact strings. The
 * facts describe the data source: the attributes and variables it uses, its actions, orders,
 * searches, filters, conditions and data selector, the lines of its event code, and its security
 * settings. SerializePanel is the only public entry point; it queries the layout elements and
 * funnels every attribute or variable it finds through the AddTypedObject, AddAttributeId and
 * AddVariableName helpers into one de-duplicating set. Variable and control lists needed for
 * parser info are loaded at most once and shared through ref parameters by every helper that
 * parses code. Event code is emitted one fact per command line through PrologStructureWrapper.
 * Subs called from earlier event sections are gathered in a set and emitted after all events.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.AST;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers;
using Jalnora.Patterns.WorkWithDevices.Custom;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Collections;
using CaldaTro.Common.Controls;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Objects;
using Jalnora.Common.Language.ComponentModel;
using CaldaTro.Common.Services;
using CaldaTro.Common.Interop;


namespace Jalnora.Patterns.WorkWithDevices.Prolog
{
	/// <summary>
	/// Has no fields: all working state lives in locals of SerializePanel and is handed to the
	/// private helpers as arguments.
	/// </summary>
	public class PrologSerializer
	{
		/// <summary>
		/// Kind of panel being serialized; its lower-cased name, form or list, goes into
		/// panel_info_i and datasource_actions_i and picks which events feed datasource_load_i.
		/// </summary>
		private enum PanelType
		{
			FORM,
			LIST
		}

		/// <summary>
		/// Iterator yielding every fact for one container: a null gridName serializes the form part
		/// of the panel, a grid control name serializes that grid's list. Nothing runs until
		/// enumeration, and facts come out in a fixed order that later steps rely on, such as
		/// usedSubs being complete before subs are emitted.
		/// </summary>
		public static IEnumerable<string> SerializePanel(string[] id, PatternInstanceElement panel, string gridName)
		{
			// panel_datasource_i
			string panelid = Common.Helpers.PrologFormat.ToString(string.Join(".", id));
			// Id segments are joined with dots, so segments a and b give a.b, formatted as a
			// Prolog atom and used as first argument of every fact.
			yield return String.Format("panel_datasource_i({0})", panelid);
			
			// A null gridName is the only way to get FORM; every later GetContainerGridName
			// comparison relies on null meaning outside any grid.
			PanelType panelType = gridName == null ? PanelType.FORM : PanelType.LIST;

			// panel_info_i
            string pattern = "none";
            // When the owning instance has no key the pattern stays none whatever the layouts say.
            var entityKey = ((PatternInstance)panel.Instance).KBObjectKey;
            if (entityKey != null)
            {
                foreach (var layoutElement in panel.SelectElements("layout"))
                {
                    string type = layoutElement.Attributes.GetPropertyValue<string>("Type");
                    // The first layout of type Edit or Any Mode replaces none with the key id;
                    // later layouts are not examined.
                    if (type == "Edit" || type ==  "Any Mode")
                    {
                        pattern = entityKey.Id.ToString();
                        break;
                    }
                }
            }
            string plainType = panelType.ToString().ToLower();
			// Lists get the quoted grid name as group, forms the empty atom; a form with no edit
			// layout thus gives panel_info_i(<id>, [form,'',none]).
			string group = gridName != null ? Common.Helpers.PrologFormat.ToString(gridName) : "''";
			yield return String.Format("panel_info_i({0}, [{1},{2},{3}])", panelid, plainType, group, pattern);

			// datasource_atts_i

            // Look for data attributes in Layout
			HashSet<string> asAndVars = new HashSet<string>();
            // Data items count only when their nearest enclosing grid without a collection is the
            // one being serialized, or when both are null for the form.
            foreach (PatternInstanceElement data in
                panel.SelectElements("layout//data"))
            {
                if (PrologSerializer.GetContainerGridName(data) == gridName)
                {
                    // The data item's type is added as an attribute id or a quoted variable name.
                    ITypedObject typed = Helpers.LayoutReferenceHelper.GetDataType(data);
                    PrologSerializer.AddTypedObjectToAttVarHash(asAndVars, typed);
                }
            }

			
            // Look for attributes in references (from control.*, grid.currentLine*, grid.currentColumn*, grid.currentRow*, computedValue, expression)
			foreach (PatternInstanceElement element in panel.SelectElements("layout//*"))
			{
                // Case 1: Grid reference (to current Line/Column/Row)
                if (element.Type == "LayoutGrid")
                {
                    // Level=Parent properties of a grid belong to whatever contains the grid, so
                    // the check uses the parent; GetContainerGridName on a grid without collection
                    // would return the grid's own name instead.
                    if (PrologSerializer.GetContainerGridName(element.Parent) == gridName)
                    {
                        foreach (Property prop in element.Attributes.Properties)
                        {
                            PropertySpecDescriptor propertyDescriptor = prop.Context.PropertyDescriptor as PropertySpecDescriptor;
                            if (propertyDescriptor != null && propertyDescriptor.HasFlagValue("Level", "Parent"))
                            {
                                PrologSerializer.AddReferences(panel, asAndVars, prop);
                            }
                        }
                    }
                }

                // Case 2: User controls -> default value, initial value ...
				if (CanBeUserControl(element))
				{
                    // A LayoutGrid matches here too, and for a grid without collection its own
                    // container name is itself, so its ordinary properties go to the grid's list
                    // while its Level=Parent ones went to the enclosing container above.
                    if (PrologSerializer.GetContainerGridName(element) == gridName)
                    {
                        foreach (Property prop in element.Attributes.Properties)
                        {
							PropertySpecDescriptor propertyDescriptor = prop.Context.PropertyDescriptor as PropertySpecDescriptor;
                            // Exact complement of the case 1 test, so each grid property is added
                            // to one side only.
                            if (propertyDescriptor == null || !propertyDescriptor.HasFlagValue("Level", "Parent"))
                            {
                                PrologSerializer.AddReferences(panel, asAndVars, prop);
                            }
                        }
                    }
				}
			}

			// Case 3: Component parameters
			foreach (PatternInstanceElement element in panel.SelectElements(string.Format("{0}//{1}|{0}//{2}", "layout", "oneContent", "component")))
			{
                // Only the parameters string of oneContent and component elements under layout is
                // parsed for attributes and variables.
                if (PrologSerializer.GetContainerGridName(element) == gridName)
                {
                    ObjectParametersType reference = element.Attributes.GetPropertyValue<ObjectParametersType>("parameters");
                    if (reference != null)
                    {
                        // Null or empty parameter text is skipped so no parse is attempted.
                        if (!string.IsNullOrEmpty(reference.Data))
                        {
                            PrologSerializer.AddSourceToAttVarHash(panel, asAndVars, reference.ParserType, reference.Data);
                        }
                    }
                }
			}


            // Look for attributes in group or grid properties
			PatternInstanceElement dataSource = null;
			if (gridName != null)
			{
				// Forms have no gridData, so all order, break-by, search and filter facts below
				// are produced only for lists.
				dataSource = panel.SelectSingleElement(string.Format("{0}[@{1} = '{2}']", "gridData", "name", gridName));
			}

			if (dataSource != null)
			{
				// Look for attributes in orders and searches
				foreach (PatternInstanceElement order in dataSource.SelectElements("orders/order"))
				{
					// With GroupBy set, order items are added in order up to and including the
					// groupByUpTo attribute; items A, B, C with groupByUpTo B add A and B only.
					if (order.Attributes.GetPropertyValue<bool>("GroupBy"))
					{
						AttributeVariableReference avr = order.Attributes.GetPropertyValue<AttributeVariableReference>("groupByUpTo");
						string groupByUpTo = avr == null ? null : avr.Name;
						foreach (PatternInstanceElement orderItem in order.Children)
						{
							AttributeVariableReference orderItemAvr = orderItem.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
							if (orderItemAvr != null)
							{
								PrologSerializer.AddTypedObjectToAttVarHash(asAndVars, orderItemAvr.TypedObject);

								if (orderItemAvr.Name == groupByUpTo)
								{
									break;
								}
							}
						}

						// The description attribute is only collected for group-by orders.
						AttributeVariableReference desc = order.Attributes.GetPropertyValue<AttributeVariableReference>("descriptionAttribute");
						if (desc != null)
						{
							PrologSerializer.AddTypedObjectToAttVarHash(asAndVars, desc.TypedObject);
						}
					}

					// The alpha indexer adds only the first order item's attribute, and needs at
					// least one item.
					if (order.Attributes.GetPropertyValue<bool>("EnableAlphaIndexer") && order.Children.Count > 0)
					{
						PatternInstanceElement orderItem = order.Children.First();
						AttributeVariableReference orderItemAvr = orderItem.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
						if (orderItemAvr != null)
						{
							PrologSerializer.AddTypedObjectToAttVarHash(asAndVars, orderItemAvr.TypedObject);
						}
					}
				}

				var breakBys = dataSource.SelectElements("breakBy/attribute");
				if (breakBys.Any())
				{
					// All break by's have the same description.
					var firstBreakByGroup = breakBys.First().Parent;
					// The description is read once from the group holding the first break-by and
					// applies to all of them.
					AttributeVariableReference desc = firstBreakByGroup.Attributes.GetPropertyValue<AttributeVariableReference>("descriptionAttribute");
					if (desc != null)
					{
						PrologSerializer.AddTypedObjectToAttVarHash(asAndVars, desc.TypedObject);
					}

					foreach (PatternInstanceElement breakByItem in breakBys)
					{
						AttributeVariableReference breakByAvr = breakByItem.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
						if (breakByAvr != null)
						{
							PrologSerializer.AddTypedObjectToAttVarHash(asAndVars, breakByAvr.TypedObject);
						}
					}
				}
			}

			// Look for attributes in GridSelectionFlag only in Grid
			if (gridName != null)
			{
				// Selection flags count only for lists; a grid matches when it is the serialized
				// grid itself or a collection grid nested in it.
				foreach (PatternInstanceElement grid in panel.SelectElements("layout//grid"))
				{
					if (PrologSerializer.GetContainerGridName(grid) == gridName)
					{
						AttributeVariableReference avr = grid.Attributes.GetPropertyValue<AttributeVariableReference>("selectionFlag");
						if (avr != null)
						{
							PrologSerializer.AddTypedObjectToAttVarHash(asAndVars, avr.TypedObject);
						}
					}
				}
			}

			// The set is turned into a string here; it is cleared and reused for the search fact
			// later, which does not change this already formatted line.
			yield return String.Format("datasource_atts_i({0}, {1})", panelid, Common.Helpers.PrologFormat.ToList(asAndVars.ToArray()));

			// panel_actions_i
			IEnumerable<Variable> variables = null;
			// Both lists start null and are filled by the first helper that needs them, through
			// ref, then reused for every later parse of this panel.
			IEnumerable<IGxControl> controls = null;
            // Holds quoted event keys and token-list event descriptions; the set drops duplicates.
            HashSet<string> actions = new HashSet<string>();

			// List / one-content (form)
			foreach (PatternInstanceElement action in panel.SelectElements(string.Format("{0}/{1}//{2}", "layout", "table", "action")))
			{
				// Table actions are filtered by container, so a list gets only actions inside its
				// grid and the form only those outside any grid.
				PrologSerializer.AddActionName(actions, action, gridName, "onClickEvent");
			}

            // From action bar
            if (gridName == null)
            {
                // Action bar actions are added without container filtering and only when
                // serializing the form.
                foreach (PatternInstanceElement action in panel.SelectElements(string.Format("{0}/{1}//{2}", "layout", "actionBar", "action")))
                {
                    PrologSerializer.AddActionName(actions, action, "onClickEvent");
                }
            }

            // From action group
            foreach (PatternInstanceElement actionGroup in panel.SelectElements(string.Format("{0}/{1}/{2}", "layout", "actionGroups", "actionGroup")))
            {
                // Group facts are not filtered by gridName, so the same datasource_group_actions_i
                // facts are produced for the form and for every list of the panel.
                string displayUiName = actionGroup.Attributes.GetPropertyValue<string>("controlName");
                HashSet<string> groupedActions = new HashSet<string>();
                foreach (PatternInstanceElement action in actionGroup.SelectElements(".//action"))
                {
                    PrologSerializer.AddActionName(groupedActions, action, "onClickEvent");
                }

                yield return String.Format("datasource_group_actions_i({0}, {1}, {2})", panelid, Common.Helpers.PrologFormat.ToString(displayUiName.NormalizeCase()), Common.Helpers.PrologFormat.ToList(groupedActions.ToArray()));
            }

            // From grid-grid or sd events

            HashSet<string> usedSubs = new HashSet<string>();

            // Grid captions already emitted as SDT data sources; a later grid with the same
            // caption is skipped so its sdt facts appear once.
            HashSet<string> asdvUsedTypes = new HashSet<string>();

			foreach (PatternInstanceElement grid in panel.SelectElements("layout//grid"))
			{
                // The default action is added before the collection check, so grids without
                // collection still contribute theirs to their own list.
                PrologSerializer.AddActionName(actions, grid, gridName, "defaultAction");

                // gridData.collection
				string collectionName = grid.Attributes.GetPropertyValueString("collection");
				// Only grids bound to a collection go on to produce SDT facts.
				if (string.IsNullOrEmpty(collectionName))
				{
					continue;
				}

				if (collectionName.StartsWith("&"))
				{
					// A leading & is dropped, so &Items becomes Items.
					collectionName = collectionName.Substring(1);
				}
				string gridDataName = grid.Caption;
                if (asdvUsedTypes.Contains(gridDataName))
                {
                    continue;
                }

                asdvUsedTypes.Add(gridDataName);

				yield return String.Format("datasource_sdt_i({0}, info({1}, {2}))", Common.Helpers.PrologFormat.ToString(gridDataName), panelid, Common.Helpers.PrologFormat.ToString(collectionName));

				bool isSdtLoadCompatibility = true;
				// This is an unclosed prefix: with the line format fact(panelid, n, term) each
				// line becomes datasource_sdt_i(<name>, load_i(<panelid>, 0, <term>) and the
				// appended ) closes the outer term.
				string load = String.Format("datasource_sdt_i({0}, load_i", Common.Helpers.PrologFormat.ToString(gridDataName));
				// Tries the caption-specific Load event first; usedSubs collects subs called from
				// every section read so they can be emitted at the end.
				foreach (string loadLine in PrologSerializer.GetLoadEvent(panelid, panel, gridDataName + ".Load", load, usedSubs, ref variables, ref controls))
				{
					isSdtLoadCompatibility = false;
					yield return loadLine + ")";
				}

				// Falls back to the panel-wide Load event only when the specific one produced no
				// lines.
				if (isSdtLoadCompatibility)
				{
					foreach (string loadLine in PrologSerializer.GetLoadEvent(panelid, panel, "Load", load, usedSubs, ref variables, ref controls))
					{
						yield return loadLine + ")";
					}
				}
			}

			// Look for actions in events
            PrologSerializer.AddControlEventName(actions, gridName, panel, ref variables, ref controls);

			// Emitted after event-based actions were added, so the list holds table, action bar,
			// grid default and control event actions together.
			yield return String.Format("datasource_actions_i({0}, {1}, {2})", panelid, plainType, Common.Helpers.PrologFormat.ToList(actions.ToArray()));

            // Grid order

            // Key -> attribute id (value is negative for descending order)
            //     -> negated id for variables
            Dictionary<int,string> aux = new Dictionary<int, string>();
            if (dataSource != null)
            {
                foreach (PatternInstanceElement order in dataSource.SelectElements("orders/order"))
                {
                    string orderName = order.Attributes.GetPropertyValue<string>("name");

                    foreach (PatternInstanceElement item in order.SelectElements("attribute"))
                    {
                        AttributeVariableReference avr = item.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
                        if (avr != null && avr.TypedObject != null)
                        {
                            int typedObject = avr.TypedObject.Id;

                            if (avr.IsAttribute)
                            {
                                bool ascOrder = item.Attributes.GetPropertyValue<bool>("ascending");
                                // Attribute id 12 sorted descending gives key 12 and value -12; a
                                // variable with id 7 goes under key -7 with its quoted name. A
                                // repeated key within one order overwrites, so each item is listed
                                // once.
                                aux[typedObject] = string.Format("{0}", ascOrder ? typedObject : -typedObject );
                            }
                            else
                            {
                                aux[- typedObject] = Common.Helpers.PrologFormat.ToString(avr.TypedObject.Name.NormalizeCase());
                            }
                        }
                    }

                    yield return String.Format("datasource_order_i({0}, {1}, {2})", panelid, Common.Helpers.PrologFormat.ToString(orderName), Common.Helpers.PrologFormat.ToList(aux.Values.ToArray()));
                    // Cleared after each order so every datasource_order_i lists only its own
                    // items.
                    aux.Clear();
                }
            }

			// Grid search and advanded search
			if (dataSource != null)
			{
				PatternInstanceElement search = dataSource.SelectSingleElement("search");
				if (search != null)
				{
					// Clearing first keeps search attributes apart from the data source attributes
					// emitted earlier.
					asAndVars.Clear();
					bool individualFieldsFTS = search.Attributes.GetPropertyValue<bool>("optionForIndividualFields");
					string filterOperator = search.Attributes.GetPropertyValue<string>("filterOperator");
					bool caseSensitive = search.Attributes.GetPropertyValue<bool>("caseSensitive");
					foreach (PatternInstanceElement filteredAttribute in search.SelectElements("attribute"))
					{
						AttributeVariableReference avr = filteredAttribute.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
						if (avr != null)
						{
							PrologSerializer.AddTypedObjectToAttVarHash(asAndVars, avr.TypedObject);
						}
					}

					// Options are written lower-cased; the filter operator also loses its spaces,
					// so Begins With would become beginswith.
					yield return String.Format("datasource_search_i({0}, {1}, [{2}, {3}, {4}])", panelid, Common.Helpers.PrologFormat.ToList(asAndVars.ToArray()), individualFieldsFTS.ToString().ToLower(), filterOperator.Replace(" ", "").ToLower(), caseSensitive.ToString().ToLower());
				}

				// Datasource advanced search
				foreach (PatternInstanceElement filteredAttribute in dataSource.SelectElements("advanced/filterAttribute"))
				{
					AttributeVariableReference atrRef = filteredAttribute.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");

					// Filter entries without an attribute reference produce no fact.
					if (atrRef == null)
						continue;

					string attRef;

					// Attributes are identified by id, other typed objects by their plain,
					// unquoted name.
					if (atrRef.TypedObject is CaldaTro.Common.Objects.Attribute)
						attRef = ((CaldaTro.Common.Objects.Attribute)atrRef.TypedObject).Id.ToString();

					else
						attRef = atrRef.TypedObject.Name;

					string expression = filteredAttribute.Attributes.GetPropertyValue<string>("expression");

					string autoGeneratedType = filteredAttribute.Attributes.GetPropertyValue<string>("type");

					// An empty expression gives empty value and variable lists; otherwise the
					// expression is converted and paired with its generated variable names.
					if (!"".Equals(expression))
					{
						string variablesnames = String.Empty;

						// Standard filters name one variable, Range filters a start and an end
						// variable in that order, and other types leave the list empty.
						if (autoGeneratedType == "Standard")
						{
							variablesnames = Common.Helpers.PrologFormat.ToString(Normalize.PropertyName(FilterExpressionResolvers.GetVariableName(atrRef.TypedObject.Name)));
						}
						else if (autoGeneratedType == "Range")
						{
							variablesnames = Common.Helpers.PrologFormat.ToString(Normalize.PropertyName(FilterExpressionResolvers.GetVariableNameRangeStart(atrRef.TypedObject.Name)));
							variablesnames += ",";
							variablesnames += Common.Helpers.PrologFormat.ToString(Normalize.PropertyName(FilterExpressionResolvers.GetVariableNameRangeEnd(atrRef.TypedObject.Name)));
						}

						string value = PrologSerializer.ConvertSourceToProlog(panel, Jalnora.Architecture.Language.Parser.ParserType.Expression, expression, ref variables, ref controls);
						yield return string.Format("datasource_filteratts_i({0}, {1}, {2}, {3}, [{4}])", panelid, attRef, Common.Helpers.PrologFormat.ToString(autoGeneratedType), value, variablesnames);
					}
					else
						yield return string.Format("datasource_filteratts_i({0}, {1}, {2}, [], [])", panelid, attRef, Common.Helpers.PrologFormat.ToString(autoGeneratedType));
				}
			}

			// Datasource conditions
            string conditions = panel.Attributes.GetPropertyValue<string>("conditions");
			if (!String.IsNullOrEmpty(conditions))
			{
                // Panel-level conditions are converted with the expression grammar.
                string prologConditions = PrologSerializer.ConvertSourceToProlog(panel, Jalnora.Architecture.Language.Parser.ParserType.Expression, conditions, ref variables, ref controls);
                yield return String.Format("datasource_conditions_i({0}, {1})", panelid, prologConditions);
			}

            // Format grid conditions.
            if (dataSource != null)
            {
                conditions = dataSource.Attributes.GetPropertyValue<string>("conditions");
                if (!String.IsNullOrEmpty(conditions))
                {
                    string prologGridConditions = PrologSerializer.ConvertSourceToProlog(panel, Jalnora.Architecture.Language.Parser.ParserType.Expression, conditions, ref variables, ref controls);
                    yield return String.Format("datasource_conditions_grid_i({0}, {1})", panelid, prologGridConditions);
                }

                string basetrn = dataSource.Attributes.GetPropertyValue<string>("basetrn");
                if (!String.IsNullOrEmpty(basetrn))
                {
                    // basetrn is parsed with the SQL command grammar rather than the expression
                    // grammar.
                    string prologBasetrn = PrologSerializer.ConvertSourceToProlog(panel, Jalnora.Architecture.Language.Parser.ParserType.SQLCommand, basetrn, ref variables, ref controls);
                    yield return String.Format("datasource_basetrn_grid_i({0}, {1})", panelid, prologBasetrn);
                }
            }

            // Search variables in conditions.
            HashSet<string> conditionVariables = new HashSet<string>();
			// At this point conditions holds the grid's conditions when a data source was found,
			// having been reassigned above, and the panel's conditions otherwise.
			if (!string.IsNullOrEmpty(conditions))
			{
                PrologSerializer.AddConditionVariables(conditionVariables, panel, conditions, ref variables, ref controls);
			}
			// All grids must contain conditions variables.
            foreach (PatternInstanceElement gridDataItem in panel.SelectElements("gridData"))
            {
                // Every gridData of the panel is scanned, the current one included; the set drops
                // names found twice.
                conditions = gridDataItem.Attributes.GetPropertyValue<string>("conditions");
                if (!string.IsNullOrEmpty(conditions))
                {
                    PrologSerializer.AddConditionVariables(conditionVariables, panel, conditions, ref variables, ref controls);
                }
            }

            // Names are joined directly inside brackets, giving [a,b], or [] when none were found.
            yield return String.Format("datasource_conditions_vars_i({0}, [{1}])", panelid, String.Join(",", conditionVariables.ToArray()));

			// Data selector to use for Load and Refresh
			PatternInstanceElement gridOrPanelElement = gridName == null ? panel : PrologSerializer.GetGrid(panel, gridName);

            // Lists read the data selector from the grid control found by controlName, forms from
            // the panel; a grid that cannot be found skips the fact.
            if (gridOrPanelElement != null)
            {
                var dataSelector = gridOrPanelElement.Attributes.GetPropertyValue<DataSelector>("dataSelector");

                if (dataSelector != null)
                {
                    string parameter = gridOrPanelElement.Attributes.GetPropertyValue<string>("dataSelectorParameters");

                    // A non-empty parameter string is converted with the data selector parameter
                    // grammar; otherwise an empty argument list is written and the name is
                    // qualified through the helper.
                    if (!"".Equals(parameter))
                    {
                        string v = PrologSerializer.ConvertSourceToProlog(panel, Jalnora.Architecture.Language.Parser.ParserType.DataSelectorParameter, parameter, ref variables, ref controls);

                        yield return string.Format("datasource_dataselector_i({0}, {1}, {2})", panelid, Common.Helpers.PrologFormat.ToProlog(dataSelector.QualifiedNameForProlog()), v);
                    }
                    else
                    {
                        yield return string.Format("datasource_dataselector_i({0}, {1}, [])", panelid, Common.Helpers.PrologFormat.ToProlog(CaldaTro.Common.Helpers.KBObjectHelper.QualifiedNameForProlog(dataSelector.Name)));
                    }
                }
            }

			// Forms emit Refresh lines as datasource_load_i and Start lines as datasource_start_i.
			if (panelType == PanelType.FORM)
			{
				// Base form events
                foreach (string eventLine in PrologSerializer.GetLoadEvent(panelid, panel, "Refresh", "datasource_load_i", usedSubs, ref variables, ref controls))
				{
					yield return eventLine;
				}

                foreach (string eventLine in PrologSerializer.GetLoadEvent(panelid, panel, "Start", "datasource_start_i", usedSubs, ref variables, ref controls))
				{
					yield return eventLine;
				}
			}
			else
			{
				bool isLoadCompatibility = true;
                // Lists try <grid>.Load first and fall back to the general Load event only when
                // that produced no lines, as for SDT grids above.
                foreach (string eventLine in PrologSerializer.GetLoadEvent(panelid, panel, gridName + ".Load", "datasource_load_i", usedSubs, ref variables, ref controls))
				{
					isLoadCompatibility = false;
					yield return eventLine;
				}

				if (isLoadCompatibility)
				{
                    foreach (string eventLine in PrologSerializer.GetLoadEvent(panelid, panel, "Load", "datasource_load_i", usedSubs, ref variables, ref controls))
					{
						yield return eventLine;
					}
				}
			}

			// Subs come last because usedSubs is only complete once every event section above has
			// been read; GetLoadEvent fills it when called, before its lines are enumerated.
			if (usedSubs.Count > 0)
			{
                foreach (string sub in PrologSerializer.GetSubsEvent(panelid, panel, "datasource_sub_i", usedSubs, ref variables, ref controls))
				{
					yield return sub;
				}
			}

            KBObject ktr = panel.Instance.OwnerObject;



            // The security level comes from the object owning the instance; a null value emits no
            // property fact.
            string isValue = ktr.GetPropertyValue<string>("IntegratedSecurityLevel");
            if (isValue != null)
            {
                yield return String.Format("panel_prop_i({0}, {1}, {2})",
                    panelid,
                    Common.Helpers.PrologFormat.ToString("IntegratedSecurityLevel"),
                    Common.Helpers.PrologFormat.ToString(isValue));
            }

            // Default permissions are listed only at SecurityHigh and only when the integrated
            // security services are available.
            if (isValue == "SecurityHigh" && BLServices.IsIntegratedSecurityAvailable)
            {
                foreach (var p in BLServices.IntegratedSecurity.GetObjectDefaultPermissions(ktr))
                {
                    yield return String.Format("panel_security_permission_i({0}, '{1}', '{2}', '{3}')",
                         panelid,
                         p.Name,
                         Specifier.Helper.ToProlog.ObjectSpecConstants.GetPermissionType(p),
                         Specifier.Helper.ToProlog.ObjectSpecConstants.GetCategory(p)
                    );
                }
            }

		}

        /// <summary>
        /// Strips every leading &amp;, keeps the first remaining character and lower-cases the
        /// rest: &amp;CustomerName gives Customername, and an empty string or &amp; alone gives an
        /// empty string.
        /// </summary>
        private static string StringProper(string str)
        {
            if (str.Length == 0)
            {
                return str;
            }

            if (str[0] == '&')
            {
                return StringProper(str.Substring(1));
            }

            return str[0] + str.Substring(1).ToLower();
        }

        /// <summary>
        /// Adds each event in the panel's events source that targets a control in the serialized
        /// container, as a Prolog list of t(value,kind) terms; a panel without events source adds
        /// nothing.
        /// </summary>
        private static void AddControlEventName(HashSet<string> actions, string gridName, PatternInstanceElement panel, ref IEnumerable<Variable> variables, ref IEnumerable<IGxControl> controls)
        {
            ParserInfo parserInfo = null;
            string name = ((PropertiesObject)panel.Attributes).GetPropertyValueString("events");

            if (!String.IsNullOrEmpty(name))
            {
                // Fills the shared caches only if still null, so later parses reuse them.
                variables = variables ?? WorkWithDevicesSources.GetVariables(panel);
                controls = controls ?? WorkWithDevicesSources.GetControls(panel);
                parserInfo = new SourceSDCodeDocument(panel, ParserType.Default, variables, controls).ParserInfo;

                foreach (IList<TokenData> eventName in WorkWithDevicesSources.GetEventNameTokens(name, parserInfo))
                {
                    // Event names must start with an identifier or variable token; empty token
                    // lists and anything else are skipped.
                    if (eventName.Count <= 0 || eventName[0].Token != (int)TokensIds.IDENTIFIER && eventName[0].Token != (int)TokensIds.VARIABLE)
                    {
                        continue;
                    }

                    // Events whose third token is Load are skipped; load code is serialized
                    // separately through GetLoadEvent.
                    if (eventName.Count > 2 && StringComparer.InvariantCultureIgnoreCase.Compare("Load", eventName[2].Word) == 0)
                    {
                        continue;
                    }

                    bool isValid = false;
                    // The control lookup ignores case, and the event counts when any control with
                    // that name lies in the serialized container.
                    foreach (PatternInstanceElement el in WorkWithDevices.Helpers.LayoutReferenceHelper.GetControlsIgnoreCase(panel, eventName[0].Word))
                    {
                        if (el != null && PrologSerializer.GetContainerGridName(el) == gridName)
                        {
                            isValid = true;
                            break;
                        }
                    }

                    if (!isValid)
                    {
                        continue;
                    }

                    // The array is sized to the non-comma tokens, so i indexes only the kept
                    // tokens.
                    string[] args = new string[eventName.Count(token => token.Token != (int)TokensIds.COMMA)];
                    int i = 0;
                    foreach (TokenData token in eventName)
                    {
                        if (token.Token == (int)TokensIds.COMMA)
                        {
                            continue;
                        }

                        string type = "t";
                        // Identifiers are written by token id, other words quoted after
                        // StringProper; the second argument is the token kind.
                        args[i] = String.Format("{0}({1},{2})", type, token.Token == (int)TokensIds.IDENTIFIER ? token.Id.ToString() : Common.Helpers.PrologFormat.ToString(PrologSerializer.StringProper(token.Word)), token.Token == (int)TokensIds.VARIABLE ? (int)TokensIds.VARIABLE : token.Token);

                        i++;
                    }

                    string eventString = Common.Helpers.PrologFormat.ToList(args);

                    actions.Add(eventString);
                }
            }
        }

        /// <summary>
        /// Adds what one control property refers to: attribute references by id, attribute or
        /// variable references by their typed object, and parseable code by parsing it. The three
        /// casts are independent, so a value matching none is ignored.
        /// </summary>
        private static void AddReferences(PatternInstanceElement panel, HashSet<string> asAndVars, Property prop)
        {
            KBObjectReference kboa = prop.Value as KBObjectReference;
            if (kboa != null)
            {
                if (kboa.Type == ObjClass.Attribute)
                {
                    PrologSerializer.AddAttributeIdToAttVarHash(asAndVars, kboa.EntityKey.Id);
                }
            }

            AttributeVariableReference avr = prop.Value as AttributeVariableReference;
            if (avr != null)
            {
                // Item value and item description references are not added to the data source
                // attributes.
                if (prop.Name != "ControlItemValues" && prop.Name != "ControlItemDescription")
                {
                    PrologSerializer.AddTypedObjectToAttVarHash(asAndVars, avr.TypedObject);
                }
            }

            ParseableString parseableString = prop.Value as ParseableString;
            if (parseableString != null)
            {
                // ControlWhere code is not parsed for attributes.
                if (prop.Name != "ControlWhere")
                {
                    PrologSerializer.AddSourceToAttVarHash(panel, asAndVars, parseableString.ParserType, parseableString.Data);
                }
            }
        }

        /// <summary>
        /// Container-filtered overload: the action is added only when the element sits in the
        /// serialized grid, or outside any grid for the form.
        /// </summary>
        private static void AddActionName(HashSet<string> actions, PatternInstanceElement element, string gridName, string actionPropertyName)
        {
            if (PrologSerializer.GetContainerGridName(element) != gridName)
            {
                return;
            }

            PrologSerializer.AddActionName(actions, element, actionPropertyName);
        }

        /// <summary>
        /// Reads an event reference from the named property and adds its quoted key; a missing
        /// reference, an empty key or a key starting with &lt; adds nothing.
        /// </summary>
        private static void AddActionName(HashSet<string> actions, PatternInstanceElement element, string actionPropertyName)
        {
            GxEventReference eventReference = element.Attributes.GetPropertyValue<GxEventReference>(actionPropertyName);
            if (eventReference == null || String.IsNullOrEmpty(eventReference.Key) || eventReference.Key[0] == '<')
            {
                return;
            }

            string actionName = Common.Helpers.PrologFormat.ToString(eventReference.Key);
            if (!actions.Contains(actionName))
            {
                actions.Add(actionName);
            }
        }

        /// <summary>
        /// Builds parser info for the given grammar over the shared variable and control lists,
        /// filling them first if needed, and returns the engine's Prolog text for the source.
        /// </summary>
        private static string ConvertSourceToProlog(PatternInstanceElement panel, Jalnora.Architecture.Language.Parser.ParserType parserType, string text, ref IEnumerable<Variable> variables, ref IEnumerable<IGxControl> controls)
        {
            variables = variables ?? WorkWithDevicesSources.GetVariables(panel);
            controls = controls ?? WorkWithDevicesSources.GetControls(panel);
            ParserInfo parserInfo = new SourceSDCodeDocument(panel, parserType, variables, controls).ParserInfo;
            IParserEngine engine = CalroRaServices.Language.CreateEngine();
            return engine.ConvertSourceToProlog(parserInfo, text, true);
        }

        /// <summary>
        /// Tokenizes expression text and adds every variable token that starts with &amp;, with the
        /// &amp; removed, normalized and quoted; variable tokens without &amp; are ignored.
        /// </summary>
        private static void AddConditionVariables(HashSet<String> conditionVariables, PatternInstanceElement panel, string text, ref IEnumerable<Variable> variables, ref IEnumerable<IGxControl> controls)
        {
            variables = variables ?? WorkWithDevicesSources.GetVariables(panel);
            controls = controls ?? WorkWithDevicesSources.GetControls(panel);
            ParserInfo parserInfo = new SourceSDCodeDocument(panel, Jalnora.Architecture.Language.Parser.ParserType.Expression, variables, controls).ParserInfo;
            IParserEngine engine = CalroRaServices.Language.CreateEngine();
            IEnumerable<TokenData> tokens = engine.GetTokens(true, parserInfo, text);
            foreach (TokenData token in tokens)
            {
                if (token.Token == (int)Jalnora.Architecture.Language.TokensIds.VARIABLE)
                {
                    if (token.Word.StartsWith("&"))
                    {
                        string variableName = Common.Helpers.PrologFormat.ToString(ActionSerializationHelper.NormalizeVariableName(token.Word.Substring(1)));
                        if (!conditionVariables.Contains(variableName))
                        {
                            conditionVariables.Add(variableName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses source with the given grammar and, once it validates, walks the syntax tree
        /// adding attribute ids and variable names. Any exception is swallowed, so unparsable text
        /// adds nothing more, while items added before a failure stay in the set.
        /// </summary>
        private static void AddSourceToAttVarHash(PatternInstanceElement panel, HashSet<string> asAndVars, ParserType parserType, string source)
        {
            try
            {
                IParserEngine2 engine = CalroRaServices.Language.CreateEngine() as IParserEngine2;
                ParserInfo parserInfo = WorkWithDevicesSources.GetParserInfoForElement(panel, parserType);

                // Only validated source is turned into a tree; invalid source returns without
                // adding anything.
                if (engine.Validate(parserInfo, source))
                {
                    VariablesPart varsPart = Helpers.WorkWithDevicesSources.GetVariablesPartForPanel(panel);
                    AbstractNode root = ASTNodeFactory.Create(engine.Structure, panel.InstancePart, varsPart, parserInfo);

                    // Search for attributes
                    foreach (ASTNode<IParserAttributeName> nodeAttribute in root.GetAll<IParserAttributeName>())
                    {
                        AttributeNameNode nn = (AttributeNameNode)nodeAttribute;
                        if (nn.Attribute != null)
                        {
                            PrologSerializer.AddAttributeIdToAttVarHash(asAndVars, nn.Attribute.Id);
                        }
                    }

                    // Search for variables
                    foreach (ASTNode<IParserVariableName> nodeVariable in root.GetAll<IParserVariableName>())
                    {
                        VariableNameNode nn = (VariableNameNode)nodeVariable;
                        if (nn.VarName != null)
                        {
                            PrologSerializer.AddVariableNameToAttVarHash(asAndVars, nn.VarName);
                        }
                    }
                }
            }
            catch
            {
                // Discard exception. Source could not be validated.
            }
        }

        /// <summary>
        /// Returns the first grid control anywhere under the panel whose controlName equals
        /// gridName, or null when none matches.
        /// </summary>
        private static PatternInstanceElement GetGrid(PatternInstanceElement panel, string gridName)
        {
            string XPathToFindGridElement = string.Format(".//{0}[@{1} = '{2}']", "grid", "controlName", gridName);
            return panel.SelectSingleElement(XPathToFindGridElement);
        }

        /// <summary>
        /// Attributes go in as bare id strings and every other typed object as its quoted,
        /// case-normalized name, so one set holds both kinds; null is ignored.
        /// </summary>
        private static void AddTypedObjectToAttVarHash(HashSet<string> asAndVars, ITypedObject typedObj)
        {
            if (typedObj != null)
            {
                if (typedObj is CaldaTro.Common.Objects.Attribute)
                {
                    PrologSerializer.AddAttributeIdToAttVarHash(asAndVars, ((CaldaTro.Common.Objects.Attribute)typedObj).Id);
                }
                else
                {
                    PrologSerializer.AddVariableNameToAttVarHash(asAndVars, typedObj.Name);
                }
            }
        }

        private static void AddAttributeIdToAttVarHash(HashSet<string> asAndVars, int attId)
        {
            // Attribute ids are stored as decimal strings, so id 12 becomes 12.
            string attIdStr = attId.ToString();
            if (!asAndVars.Contains(attIdStr))
            {
                asAndVars.Add(attIdStr);
            }
        }

        private static void AddVariableNameToAttVarHash(HashSet<string> asAndVars, string varName)
        {
            // Variable names are case-normalized and quoted before being added.
            string varNameProlog = Common.Helpers.PrologFormat.ToString(varName.NormalizeCase());
            if (!asAndVars.Contains(varNameProlog))
            {
                asAndVars.Add(varNameProlog);
            }
        }

        /// <summary>
        /// Element types whose properties are scanned as user-control settings in case 2 of
        /// SerializePanel.
        /// </summary>
        private static bool CanBeUserControl(PatternInstanceElement element)
        {
            return element.Type == "LayoutDataItem" ||
                   element.Type == "LayoutGrid" ||
                   element.Type == "LayoutActionItem";
        }

        // Returns the first grid name containing this element.
        private static String GetContainerGridName(PatternInstanceElement element)
        {
            // The walk stops at the Layout root, so elements outside any grid give null, matching
            // the form's null gridName. Collection grids are passed over, so data inside
            // collection grid G2 placed in grid G1 returns G1.
            while (element != null && element.Type != "Layout")
            {
                if (element.Type == "LayoutGrid" && string.IsNullOrEmpty(element.Attributes.GetPropertyValueString("collection")))
                {
                    return element.Attributes.GetPropertyValue<string>("controlName");
                }

                element = element.Parent;
            }

            return null;
        }

        private static string GetEventSection(string source, ParserInfo info, string eventName, HashSet<string> usedSubs)
        {
            // A null event name returns the whole source unchanged.
            if (eventName == null)
            {
                return source;
            }
            // The name is lower-cased and the helper matches sections by exact equality against
            // it, recording called subs in usedSubs.
            eventName = eventName.ToLower();
            return WorkWithDevicesSources.GetEventSection(source, info, s => s.Equals(eventName), true, usedSubs);
        }

        /// <summary>
        /// Not an iterator: caches, parser info and section extraction, and so usedSubs, are
        /// handled at call time, and only the line parse is deferred. With no events source, info
        /// stays null and the empty source yields nothing.
        /// </summary>
        private static IEnumerable<string> GetLoadEvent(string panelid, PatternInstanceElement panel, string eventName, string fact, HashSet<string> usedSubs, ref IEnumerable<Variable> variables, ref IEnumerable<IGxControl> controls)
        {
            ParserInfo info = null;
            string source = ((PropertiesObject)panel.Attributes).GetPropertyValueString("events");
            if (!String.IsNullOrEmpty(source))
            {
                variables = variables ?? WorkWithDevicesSources.GetVariables(panel);
                controls = controls ?? WorkWithDevicesSources.GetControls(panel);
                info = new SourceSDCodeDocument(panel, Jalnora.Architecture.Language.Parser.ParserType.Default, variables, controls).ParserInfo;
                source = PrologSerializer.GetEventSection(source, info, eventName, usedSubs);
            }

            return PrologSerializer._GetLoadEvent(panelid, fact, info, source);
        }

        /// <summary>
        /// Works like GetLoadEvent but takes the sections of the named subs instead of one event.
        /// </summary>
        private static IEnumerable<string> GetSubsEvent(string panelid, PatternInstanceElement panel, string fact, HashSet<string> subNames, ref IEnumerable<Variable> variables, ref IEnumerable<IGxControl> controls)
        {
            ParserInfo info = null;
            string source = ((PropertiesObject)panel.Attributes).GetPropertyValueString("events");
            if (!String.IsNullOrEmpty(source))
            {
                variables = variables ?? WorkWithDevicesSources.GetVariables(panel);
                controls = controls ?? WorkWithDevicesSources.GetControls(panel);

                info = new SourceSDCodeDocument(panel, Jalnora.Architecture.Language.Parser.ParserType.Default, variables, controls).ParserInfo;
                source = WorkWithDevicesSources.GetSubSection(source, info, subNames);
            }

            return PrologSerializer._GetLoadEvent(panelid, fact, info, source);
        }

        /// <summary>
        /// Parses the source, installs a line-by-line tokenizer and, only when parsing gave output
        /// without errors, yields one fact(panelid, n, term) per command line with n counting from
        /// 0.
        /// </summary>
        private static IEnumerable<string> _GetLoadEvent(string panelid, string fact, ParserInfo info, string source)
        {
            if (!String.IsNullOrEmpty(source))
            {
                CommandByLineTokenizer tokenizer = new CommandByLineTokenizer(info, false);
                IParserEngine engine = CalroRaServices.Language.CreateEngine();
                engine.ParseSource(info, engine.GetStringBuffer(source));
                // The tokenizer is set after ParseSource and before Tokenize, so the line
                // tokenizer works on the parsed source.
                engine.Tokenizer = tokenizer;
                engine.Tokenize();
                if (engine.Output != null && !engine.Output.HasErrors)
                {
                    var refTypeWrap = new PrologStructureWrapper();
                    int errorRow = 0, errorChar = 0;
                    int line = 0;
                    // GetNextLine returns 1 while it read a line into the wrapper; the same
                    // wrapper is reused for every line.
                    while (tokenizer.GetNextLine(refTypeWrap, ref errorRow, ref errorChar) == 1)
                    {
                        yield return String.Format("{0}({1}, {2}, {3})", fact, panelid, (line++).ToString(), refTypeWrap.ToPrologString());
                    }
                }
            }
        }

        /// <summary>
        /// Term tree that the tokenizer fills through the interface; each node is an atom, an int,
        /// a text or a function with child nodes, and ToPrologString renders it.
        /// </summary>
        private class PrologStructureWrapper : IReftypeStructureWrapper
        {
            private String m_Name;
            private IReftypeStructureWrapper[] m_Arguments;

            public bool PutAtom(string value)
            {
                m_Name = Common.Helpers.PrologFormat.ToString(value);
                return true;
            }

            /// <summary>
            /// Creates one fresh child per argument for the tokenizer to fill through
            /// GetFunctionArgument.
            /// </summary>
            public bool PutFunction(string value, int argumentCount)
            {
                m_Name = Common.Helpers.PrologFormat.ToString(value);
                m_Arguments = new IReftypeStructureWrapper[argumentCount];

                for (int i = 0; i < argumentCount; i++)
                {
                    m_Arguments[i] = new PrologStructureWrapper();
                }

                return true;
            }

            public IReftypeStructureWrapper GetFunctionArgument(int argIndex)
            {
                // The argument index is 1-based: index 1 returns the first child.
                return m_Arguments[argIndex - 1];
            }

            public bool PutInt(int value)
            {
                m_Name = value.ToString();
                return true;
            }

            public bool PutText(string value)
            {
                // Text goes through ToProlog, while atoms and function names go through ToString.
                m_Name = Common.Helpers.PrologFormat.ToProlog(value);
                return true;
            }

            /// <summary>
            /// An empty node renders as '', a node without arguments as its name, and otherwise as
            /// name(args) joined by comma and space, so function f with atom a and int 3 gives f(a,
            /// 3) with a formatted by PrologFormat.
            /// </summary>
            public string ToPrologString()
            {
                if (m_Name == null)
                {
                    return "''";
                }

                if (m_Arguments == null)
                {
                    return m_Name;
                }

                return string.Format("{0}({1})", m_Name, String.Join(", ", m_Arguments.Select(arg => arg.ToPrologString()).ToArray()));
            }
        }
	}
}
