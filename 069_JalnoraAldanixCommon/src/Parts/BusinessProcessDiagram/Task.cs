using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// A unit of work of a process: a user task (done through an application), a script (batch)
	/// task or a task with no type.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("Task", DefinitionLoader = "CaldaTro.Resolvers.TaskDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	public class Task : Activity
	{
		public Task()
		{
		}

		public Task(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		/// <summary>
		/// PWFTaskType: N (none), U (user) or S (script); anything else reads as None.
		/// </summary>
		public Common.Properties.Task.Type_Enum TaskType
		{
			get
			{
				switch (GetPropertyValue<string>("PWFTaskType"))
				{
					case "U": return Common.Properties.Task.Type_Enum.User;
					case "S": return Common.Properties.Task.Type_Enum.Script;
					default: return Common.Properties.Task.Type_Enum.None;
				}
			}
			set
			{
				string type = "N";
				switch (value)
				{
					case Common.Properties.Task.Type_Enum.User: type = "U"; break;
					case Common.Properties.Task.Type_Enum.Script: type = "S"; break;
				}
				SetPropertyValue("PWFTaskType", type);
			}
		}

		/// <summary>
		/// The web application that a user task runs (PWFTaskHTMLApp).
		/// </summary>
		public ApplicationDeclaration WebApplication
		{
			get { return GetPropertyValue<ApplicationDeclaration>("PWFTaskHTMLApp"); }
			set { SetPropertyValue("PWFTaskHTMLApp", value); }
		}

		/// <summary>
		/// The procedure that a batch task runs (PWFTaskBatchPrc).
		/// </summary>
		public ApplicationDeclaration BatchApplication
		{
			get { return GetPropertyValue<ApplicationDeclaration>("PWFTaskBatchPrc"); }
			set { SetPropertyValue("PWFTaskBatchPrc", value); }
		}

		public override string Type { get { return Messages.Task; } }
	}
}
