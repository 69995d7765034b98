/*
 * Asserts Prolog facts that describe a data selector. Its properties become level-0 dataselector_i
 * facts, followed by its parameters, the root element's name and description, and then the root
 * level's conditions, orders and attribute items. The two visited sets travel with the selector
 * into SpecifierFacade.Facade.AssertDataSelectors. When that call returns true, a referencesItself
 * fact is added. Conditions and orders are parsed and re-rendered through converters. A failure
 * asserts an error_gen_i message and logs the exception, and processing continues with the next
 * item.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Converters;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;

using CaldaTro.Common;
using CaldaTro.Common.Converters;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using CaldaTro.Common.Types;

namespace Jalnora.Specifier.Helper.ToProlog
{
    public class DataSelectorsSpec
    {
        public static void AssertDataSelector(DataSelector dataSelector)
        {
            // Entry point for a single selector; both tracking sets start empty.
            DataSelectorsSpec.AssertDataSelector(dataSelector, new HashSet<DataSelector>(), new HashSet<DataSelector>());
        }

        public static void AssertDataSelector(DataSelector dataSelector, HashSet<DataSelector> allVisited, HashSet<DataSelector> visited)
        {
            // The selector is recorded in both sets before anything is asserted, so the facade
            // call below receives sets that already contain it.
            allVisited.Add(dataSelector);
            visited.Add(dataSelector);

            foreach (PropertyDescriptor pd in dataSelector.GetPropertiesDescriptors())
            {
                string pdName = PrologFormat.ToString(pd.Name);
                object value = pd.GetValue(dataSelector);
                // Each property value is rendered through PropertiesSpec.ConvertValueToProlog; the
                // out result is discarded.
                string pdValue = PropertiesSpec.ConvertValueToProlog(pd, dataSelector, value, false, out _);
                string assertLine = AssertLines.dataselector_i(dataSelector.Id, 0, pdName, pdValue);
                Global.Prolog.Assert(assertLine);
            }

            AssertDataSelectorStructure(dataSelector.Id, dataSelector.DataSelectorStructure);

            // A true result from the facade marks this selector with referencesItself set to 1.
            if (SpecifierFacade.Facade.AssertDataSelectors(dataSelector, allVisited, visited))
            {
                Global.Prolog.Assert(AssertLines.dataselector_i(dataSelector.Id, 0, "referencesItself", "1"));
            }
        }

        private static void AssertDataSelectorStructure(int dpId, DataSelectorStructurePart structure)
        {
            // Parameters are numbered from 1 in collection order. The root element facts then use
            // level 0 with index 1, and the root level itself is asserted as level 1 with parent
            // 0.
            AssertDataSelectorParameters(dpId, structure.Parameters);

            Global.Prolog.Assert(AssertLines.dataselector_elem_i(dpId, 0, 1, "name", PrologFormat.ToString(structure.Root.Name)));
            Global.Prolog.Assert(AssertLines.dataselector_elem_i(dpId, 0, 1, "description", PrologFormat.ToString(structure.Root.Description)));

            AssertDataSelectorLevel(dpId, 0, 1, structure.Root);
        }

        private static void AssertDataSelectorParameters(int dpId, BaseCollection<DataSelectorParameter> parameters)
        {
            int ixPar = 1;
            foreach (DataSelectorParameter par in parameters)
            {
                // Variable parameters get four facts (type var, id, quoted name and bracketed
                // definition). Any other parameter content is read as an Attribute and gets only
                // type att and id.
                if (par.ContentType == typeof(Variable))
                {
                    Global.Prolog.Assert(AssertLines.dataselector_param_i(dpId, ixPar, "type", "var"));
                    Global.Prolog.Assert(AssertLines.dataselector_param_i(dpId, ixPar, "id", (par.Content as Variable).Id.ToString()));
                    Global.Prolog.Assert(AssertLines.dataselector_param_i(dpId, ixPar, "name", PrologFormat.ToString((par.Content as Variable).Name.ToString())));
                    Global.Prolog.Assert(AssertLines.dataselector_param_i(dpId, ixPar, "def", "[" + VariablesSpec.GetVariableSpecString(par.Content as Variable) + "]"));
                }
                else
                {
                    Global.Prolog.Assert(AssertLines.dataselector_param_i(dpId, ixPar, "type", "att"));
                    Global.Prolog.Assert(AssertLines.dataselector_param_i(dpId, ixPar, "id", (par.Content as Attribute).Id.ToString()));
                }
                ixPar++;
            }
        }

        /// <summary>
        /// Asserts one level's name, description and parent, then its conditions, orders and
        /// attribute items. It returns levelId + 1; for example, level 1 returns 2.
        /// </summary>
        private static int AssertDataSelectorLevel(int dpId, int parentLevel, int levelId, DataSelectorLevel level)
        {
            Global.Prolog.Assert(AssertLines.dataselector_i(dpId, levelId, "name", PrologFormat.ToString(level.Name)));
            Global.Prolog.Assert(AssertLines.dataselector_i(dpId, levelId, "description", PrologFormat.ToString(level.Description)));
            Global.Prolog.Assert(AssertLines.dataselector_i(dpId, levelId, "parent", parentLevel.ToString()));

            // One context, holding no property descriptor and the structure's KB object, is shared
            // by the condition and order converters.
            TypeDescriptorContext ctx = new TypeDescriptorContext(null, level.Structure.KBObject);
            int condIx = 1;
            foreach (DataSelectorCondition condition in level.Conditions)
            {
                try
                {
                    string dpCondition = null;
                    ConditionsConverter conv = new ConditionsConverter(Jalnora.Architecture.Language.Parser.ParserType.Conditions);
                    if (conv.CanConvertTo(typeof(SpecString)))
                    {
                        // The source text is parsed with ConvertFrom, then rendered back as a
                        // SpecString. If the result is not a SpecString, the fact is still
                        // asserted with a null value.
                        if (conv.ConvertTo(ctx, CultureInfo.InvariantCulture, conv.ConvertFrom(ctx, CultureInfo.InvariantCulture, condition.Source.Source), typeof(SpecString)) is SpecString sp)
                        {
                            dpCondition = sp.Value;
                        }
                    }
                
                    // condIx advances only when execution reaches this line, so failed conditions
                    // take no number. For example, with A ok, B failing and C ok, A is numbered 1
                    // and C is numbered 2.
                    string aLine = AssertLines.dataselector_cond_i(dpId, levelId, condIx++, "source", dpCondition);
                    Global.Prolog.Assert(aLine);
                }
                catch (System.Exception e)
                {
                    // Single quotes inside the condition source are doubled before being
                    // placed in the quoted atom.
                    Global.Prolog.Assert("error_gen_i(msg(spc0000, ['Cannot parse condition ', '''" + (condition.Source.Source ?? string.Empty).Replace("'", "''") + "''', ' in DataSelector ', '''" + level.Name + "''']))");
                    ExceptionManager.LogException(e);
                }
            }
            // Orders are numbered independently of conditions, again starting at 1.
            condIx = 1;
            foreach (DataSelectorOrderItem ord in level.Orders)
            {
                try
                {
                    string dpOrder = null;
                    OrderConverter conv = new OrderConverter();
                    if (conv.CanConvertTo(typeof(SpecString)))
                    {
                        if (conv.ConvertTo(ctx, CultureInfo.InvariantCulture, conv.ConvertFrom(ctx, CultureInfo.InvariantCulture, ord.ToString()), typeof(SpecString)) is SpecString sp)
                        {
                            dpOrder = sp.Value;
                        }
                    }
                
                    string aLine = AssertLines.dataselector_ord_i(dpId, levelId, condIx++, "source", dpOrder);
                    Global.Prolog.Assert(aLine);
                }
                catch (System.Exception e)
                {
                    Global.Prolog.Assert("error_gen_i(msg(spc0000, ['Cannot parse order', '''" + ord.ToString() + "''', ' in DataSelector ', '''" + level.Name + "''']))");
                    ExceptionManager.LogException(e);
                }
            }
            // Only DataSelectorAttribute items are numbered. The index advances after the id fact,
            // so the type and id facts of one item share an index; items att, other, att get
            // indexes 1 and 2.
            var itemIx = 1;
            foreach (IStructureItem structureItem in level.Items)
            {
                if (structureItem is DataSelectorAttribute dsAtt)
                {
                    Global.Prolog.Assert(AssertLines.dataselector_elem_i(dpId, levelId, itemIx, "type", "att"));
                    Global.Prolog.Assert(AssertLines.dataselector_elem_i(dpId, levelId, itemIx++, "id", dsAtt.Attribute.Id.ToString()));
                }
            }

            return levelId + 1;
        }

    }
}
