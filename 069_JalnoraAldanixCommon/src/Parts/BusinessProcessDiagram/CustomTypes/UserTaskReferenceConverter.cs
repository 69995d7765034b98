using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Aldanix.Diagram;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
	/// <summary>
	/// This is a specialization of the <code>TypeConverter</code> class that knows to convert a string
	/// to an <code>UserTaskReference</code>, and to write all user tasks known to the system.
	/// </summary>
	/// <remarks>
	/// This converter will only provide the list of UserTask entities in the knowledge base.
	/// It effectively acts as a filter, reducing the number of entities which are returned.
	/// </remarks>
	public class UserTaskReferenceConverter : ActivityReferenceConverter
    {
		/// <summary>
		/// Creates a new instance of an <code>ActivityReference</code> object.
		/// </summary>
		/// <param name="id">The <code>ActivityReference</code>'s identifier.</param>
		/// <returns>The newly allocated reference (or <code>null</code> if an error occurs).</returns>
		protected override ActivityReference CreateInstance(int id)
		{
			// Each listed entry is built from the task's Id, so the reference type decides how the
			// property grid shows and stores the choice.
			return new UserTaskReference(id);
		}

		/// <summary>
		/// Gets a collection of standard values for the data type this validator is designed for.
		/// </summary>
		/// <param name="context">The formatting context, which may be <code>null</code>.</param>
		/// <returns>A <code>StandardValuesCollection</code> that holds a standard set of valid values (can be empty).</returns>
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			List<UserTaskReference> taskReferences = new List<UserTaskReference>();

            // Without a FlowNode instance there is no document to search, so the list comes back
            // empty instead of throwing.
            FlowNode node = (context != null) ? (context.Instance as FlowNode) : null;

			if ((node != null) && (node.Document != null))
			{
				// Only user tasks qualify, and the node itself is left out so a task cannot
				// reference itself.
				taskReferences.AddRange(from task in node.Document.GetElements<Task>()
				                        where (task.Guid != node.Guid) && (task.TaskType == Properties.Task.Type_Enum.User)
				                        select new UserTaskReference(task.Id));
            }
			return new StandardValuesCollection(taskReferences);
        }
    }
}
