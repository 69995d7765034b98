/*
 * Collects the categories referenced by the given process diagrams and writes them under one
 * Categories element. Each distinct category gets a Category record with its id, description and
 * guid, followed by one Category1 record per process that links the category id to the process id.
 * The first loop builds the full category-to-process map before anything is written, so a category
 * shared by several processes is emitted only once. Cancellation is checked once per category, so
 * a category that has started always has all of its links written.
 */
namespace Jalnora.Aldanix.Interop.Deploy
{
    using System;
    using System.Xml;
    using System.Collections.Generic;

    using Jalnora.Udm.Framework;
    using Jalnora.Aldanix.Common.Objects;
    using Jalnora.Architecture.Common.Services;

    class ExportCategoriesCommand : ExportEntityCommand<BusinessProcessDiagramObject>
    {
        public ExportCategoriesCommand(Jalnora.Architecture.Common.Objects.KBModel targetModel, string deployPath, DeployExportOptions options,
            XmlWriter writer, IOutputTargetPlus output)
            : base(targetModel, deployPath, options, writer, output)
        { }

        public ExportCategoriesCommand(Jalnora.Architecture.Common.Objects.KBModel targetModel, string deployPath, DeployExportOptions options,
            XmlWriter writer, IEnumerable<BusinessProcessDiagramObject> entities, IOutputTargetPlus output)
            : base(targetModel, deployPath, options, writer, entities, output)
        { }

        public override bool Do()
        {
            // Keyed by Entity, so whether two category references merge into one entry depends on
            // Entity's equality. A process that lists the same category twice adds its id to that
            // list twice, which produces two identical link records.
            Dictionary<Entity, List<int>> categoriesByProcess = new Dictionary<Entity, List<int>>();
            List<int> processes;

            // organizamos las categorias y los procesos que estan asociados a dichas categorias
            foreach (BusinessProcessDiagramObject process in Entities)
            {
                foreach (Entity category in process.Categories)
                {
                    if (!categoriesByProcess.TryGetValue(category, out processes))
                    {
                        processes = new List<int>();
                        categoriesByProcess[category] = processes;
                    }
                    processes.Add(process.Id);
                }
            }

            // exportamos categorias y asociamos los procesos a los que deben estar asociados
            Writer.WriteStartElement(TAG_CATEGORIES);
            DataLines dataLines;

            // Dictionary enumeration order is not part of its contract, so the order of categories
            // in the output should not be relied on.
            foreach (KeyValuePair<Entity, List<int>> pair in categoriesByProcess)
            {
                if (CancelPending) { break; }

                dataLines = new DataLines();
                dataLines.Type = TAG_CATEGORY;
                // XmlConvert gives culture-independent text for the numeric id and the guid.
                dataLines.Add(CategoryProperties.ID, XmlConvert.ToString(pair.Key.Id));
                dataLines.Add(CategoryProperties.DESC, pair.Key.Description);
                dataLines.Add(CategoryProperties.UID, XmlConvert.ToString(pair.Key.Guid));
                DataLines.Serialize(Writer, dataLines);

                // procesos asociados a la categoria
                foreach (int processId in pair.Value)
                {
                    // Each link record reuses the category's id rather than a separate key. For
                    // example, category 4 with processes 10 and 11 yields one Category record and
                    // then two Category1 records, (4,10) and (4,11).
                    dataLines = new DataLines();
                    dataLines.Type = TAG_CATEGORY1;
                    dataLines.Add(ProcessCategoryProperties.CATEGORY_ID, XmlConvert.ToString(pair.Key.Id));
                    dataLines.Add(ProcessCategoryProperties.PROCESS_ID, XmlConvert.ToString(processId));

                    DataLines.Serialize(Writer, dataLines);
                }
            }
            Writer.WriteEndElement();
            return true;
        }

        class CategoryProperties
        {
            public const string ID = "WFCatId";
            public const string DESC = "WFCatDsc";
            public const string UID = "WFCatUID";
        }

        class ProcessCategoryProperties
        {
            /// <summary>
            /// Uses the same key string as CategoryProperties.ID, so a link record and its category
            /// record name the category id identically.
            /// </summary>
            public const string CATEGORY_ID = "WFCatId";
            public const string PROCESS_ID = "WFPrcId";
        }

        const string TAG_CATEGORIES = "Categories";
        const string TAG_CATEGORY = "Category";
        const string TAG_CATEGORY1 = "Category1";
    }
}
