/*
 * Turns the items of a team development update into either a file or a single output line.
 * Serialize builds a preview of each item and sorts the previews. It writes them to a file when a
 * path is given, and otherwise LogMessage writes them to the common output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Elderen.MsBuild.Tasks.Helper;
using Jalnora.Architecture.Common.Services.TeamDev;
using System.Text;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
namespace NormeTra.MsBuild.Tasks.Util
{
    class FileSerializer
    {
        public static void Serialize(ITeamDevClientUpdate task, KBModel model, string outputFile)
        {
            // Sorting on the type text plus the display name groups items of the same type
            // together, ordered by name within each type.
            List<IExportItem> items = task.Items
                                .Select(item => task.GetItemPreview(item))
                                .OrderBy(item => item.Type.ToString() + ":" + item.DisplayName)
                                .ToList();
            if (!String.IsNullOrEmpty(outputFile))
            {
                // Serialize changes into specified file
                ObjectListHelper.SerializeList(items, outputFile);
            }
            else
            {
                // Send changes to output
                LogMessage(model, items);
            }
        }

        private static void LogMessage(KBModel model, List<IExportItem> items)
        {
            string format = "{0}:{1}";
            StringBuilder sb = new StringBuilder();
            foreach (IExportItem item in items)
            {
                KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(item.Type);
                if (descriptor != null)
                {
                    // When the preview has no object name, the name is looked up in the model by
                    // Guid. If that also fails, the entry is written with an empty name.
                    string name = item.ObjectName;
                    if (string.IsNullOrEmpty(name))
                    {
                        KBObject obj = model.Objects.Get(item.Guid);
                        if (obj != null)
                        {
                            name = obj.Name;
                        }
                    }
                    sb.AppendFormat(format, descriptor.Name, name);
                    // After the first written entry the format gains a leading semicolon, so two
                    // items become "Type1:A;Type2:B" with no trailing separator.
                    format = ";{0}:{1}";
                }
            }
            // Empty when there were no items or when none of them had a known descriptor.
            if (sb.Length == 0)
            {
                CommonServices.Output.AddLine("0 objects");
            }
            else
            {
                CommonServices.Output.AddLine(sb.ToString());
            }
        }
    }
}
