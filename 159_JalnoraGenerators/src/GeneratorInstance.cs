/*
 * Runs one configured generator over the items that the controller's model selects. The generator
 * definition is read lazily from a .impl file under the startup path, and loading it also points
 * the controller at that directory's Templates folder and relative output. ApplyStrategies calls
 * the engine's before-instance hooks for each main item, then generates each requested strategy
 * over either the main items or a full selection, then calls the after-instance hooks, and finally
 * folds in the IMainResult success flags. The engine's Cancelling flag is checked before every
 * step, and all steps share one context dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Entities;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Exceptions;
using Jalnora.Generators.Definitions;

namespace Jalnora.Generators
{
    public class GeneratorInstance : ITemplateGenerator
    {
        /// <summary>
        /// Reference entry that names the generator and its directory; Load fills in Directory when
        /// it is empty.
        /// </summary>
        GeneratorImplementation m_DefReference;
        /// <summary>
        /// Parsed .impl contents; it stays null until Load succeeds, which makes later Load calls
        /// return at once.
        /// </summary>
        GeneratorSpecification m_Definition;
        IGeneratorController m_Controller;
        GeneratorEngine m_Engine;

        CaldaTro.Common.Commands.IObjectListCommand m_List;

        public GeneratorInstance(GeneratorEngine eng, GeneratorImplementation implDefinition, IGeneratorController controller, CaldaTro.Common.Commands.IObjectListCommand data)
        {
            m_Engine = eng;
            m_DefReference = implDefinition;
            m_Controller = controller;
            m_List = data;
        }

        public string Name
        {
            get { return m_DefReference.Name; }
        }

        /// <summary>
        /// Example: Name "Foo" with no Directory reads StartupPath\Foo\Foo.impl and sets the base
        /// path to StartupPath\Foo\Templates. A missing file or a failed read returns false and
        /// leaves the definition unset, so a later call tries again.
        /// </summary>
        private bool Load()
        {
            if (m_Definition == null)
            {
                if (String.IsNullOrEmpty(m_DefReference.Directory))
                {
                    m_DefReference.Directory = m_DefReference.Name;
                }
                string implFile = Path.Combine(Path.Combine(PathHelper.StartupPath, m_DefReference.Directory), m_DefReference.Name + ".impl");
                if (File.Exists(implFile))
                {
                    try
                    {
                        m_Definition = XmlSerializer<GeneratorSpecification>.Deserialize(implFile);
                        m_Controller.SetBasePath(Path.Combine(PathHelper.StartupPath, m_DefReference.Directory + "\\Templates"));
                        m_Controller.SetRelativeOutput(m_DefReference.Directory);
                    }
                    catch (Exception e)
                    {
                        ExceptionManager.LogException(e);
                        return false;
                    }
                }
                else
                    return false;
            }
            return true;
        }

        internal bool ApplyStrategies(GeneratorApply[] strategies, IDictionary<string, object> context)
        {
            if (!Load())
            {
                return false;
            }

            bool result = true;

            // Materialized once so that the before, strategy and after passes all see the same
            // main items.
            List<object> mains = m_Controller.Model.SelectMains(m_List, context).ToList();

            foreach (var item in mains)
            {
                // Once Cancelling is true, short-circuiting skips the hook call and result becomes
                // false, but the loop still runs to its end.
                result &= !Cancelling && m_Engine.RunBeforeInstanceGenerators(m_DefReference.Name, item, context);
            }

            foreach (GeneratorApply strategy in strategies)
            {
                IEnumerable<object> items = strategy.Mains ? mains : m_Controller.Model.Select(m_List, context);

                foreach (var item in items)
                {
                    // Shared slot overwritten for each item, so the generation step reads the
                    // current item from the context.
                    context["Main"] = item;
                    result &= !Cancelling && ApplyStrategy(strategy, item, context);
                }
            }

            foreach (var item in mains)
            {
                result &= !Cancelling && m_Engine.RunAfterInstanceGenerators(m_DefReference.Name, item, context);
            }

            // The items' own success flags are consulted only when every earlier step returned
            // true.
            if (result)
            {
                foreach (var item in mains)
                {
                    IMainResult itemResult = item as IMainResult;
                    if (itemResult != null)
                    {
                        result &= itemResult.Succeeded;
                    }
                }
            }

            return result;
        }

        private bool Cancelling
        {
            get { return m_Engine.Cancelling; }
        }

        /// <summary>
        /// Only the first definition whose name matches is generated; with no match nothing runs,
        /// and the result is true either way.
        /// </summary>
        private bool ApplyStrategy(GeneratorApply strategy, object item, IDictionary<string, object> context)
        {
            foreach (GeneratorSpecificationStrategy strategyDef in m_Definition.Strategies)
            {
                if (strategyDef.Name == strategy.Name)
                {
                    m_Controller.Generate(strategyDef, item, context);
                    break;
                }
            }
            
            return true;
        }
    }
}
