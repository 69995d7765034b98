/*
 * Looks up a named category in the knowledge base's design model and writes its members to the
 * Objects output as one string grouped by object type. Members are sorted by type. Each new type
 * opens a group with its descriptor name and a colon, groups are split by semicolons, and names
 * inside a group by commas. The work runs inside a subscribed output section that the finally
 * block closes.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Jalnora.Architecture.Common.Objects ;
using Jalnora.Common.Helpers.Errors ;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors ;
using Jalnora.MsBuild.Common;
using Jalnora.Common.Audit;

namespace  Elderen.MsBuild.Tasks
{
    public class GetCategoryObjects : JalnoraTask
    {
        /// <summary>
        /// Holds text such as X:A,B;Y:C. It stays unassigned when the category is missing or KB is
        /// null.
        /// </summary>
        [Output]
        public string Objects { get; set; }

        public string CategoryName { get; set; }

        #region Run the task
        public override bool Execute()
        {
            bool success = true;
            
            // With no KB nothing runs, and the task still returns true.
            if (KB != null)
            {
                OutputSubscribe();
                try
                {
                    CommonServices.Output.StartSection(
                        "Get Category Objects",
                        Resources.Messages.GetCategoryObjects);
                    
                    KBCategory c = KBCategory.Get(KB.DesignModel, CategoryName);
                    // A missing category is reported as an error line, but success stays true and
                    // Objects is not assigned.
                    if (c == null)
                    {
                        CommonServices.Output.AddErrorLine(Resources.Messages.FormatCategoryNotFound(CategoryName));
                    }
                    else
                    {
                        StringBuilder sb = new StringBuilder();
                        Guid lastType = Guid.Empty;
                        // lastWrote keeps its empty value, so the check below skips only types
                        // whose descriptor is missing or has an empty name; their members are
                        // joined with a comma onto the previous group.
                        string lastWrote = string.Empty;

                        // Sorting by type keeps each type's members together, so each heading is
                        // written once. For A and B of type X and C of type Y: A writes X:A, B
                        // adds ,B, and C adds ;Y:C.
                        foreach (KBObject o in c.AllMembers.OrderBy(p=>p.Type))
                        {
                            bool newEntry = sb.Length > 0;
                            if (lastType != o.Type)
                            {
                                lastType = o.Type;
                                KBObjectDescriptor descriptor = KBObjectDescriptor.Get(o.Type);
                                string name = (descriptor == null) ? string.Empty : descriptor.Name;
                                if (name != lastWrote)
                                {
                                    if (newEntry)
                                    {
                                        sb.Append(';');
                                        // Cleared after a semicolon so the comma below is not
                                        // added as well.
                                        newEntry = false;
                                    }
                                    if (name.Length > 0)
                                    {
                                        sb.Append(name);
                                        sb.Append(':');
                                    }
                                }
                            }
                            if (newEntry)
                            {
                                sb.Append(',');
                            }
                            sb.Append(o.Name);
                        }
                        this.Objects = sb.ToString();
                    }
                }
                catch (Exception e)
                {
                    CommonServices.Output.AddErrorLine(e.Message);
                    success = false;
                }
                finally
                {
                    CommonServices.Output.EndSection(
                        "Get Category Objects",
                        Resources.Messages.GetCategoryObjects,
                        success);
                    OutputUnsubscribe();
                }
            }
            return success;
        }
        #endregion

    }
}
