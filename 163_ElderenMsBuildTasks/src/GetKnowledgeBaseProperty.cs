namespace Elderen.MsBuild.Tasks
{
	using System;
	using Microsoft.Build.Utilities;
	using Microsoft.Build.Framework;

	using CaldaTro.Common.Entities;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Common.Properties;
	using Jalnora.MsBuild.Common;

	/// <summary>
	/// Obtains a knowledge base property.
	/// </summary>
	public class GetKnowledgeBaseProperty : JalnoraTask
	{
		private string m_Name;
		private string m_Value;

		/// <summary>
		/// Obtains a knowledge base property.
		/// </summary>
		public GetKnowledgeBaseProperty() : base()
		{
		}

		/// <summary>
		/// Gets or sets the property name.
		/// </summary>
		[Required]
		public string Name
		{
			get { return this.m_Name; }
			set { this.m_Name = value; }
		}

		/// <summary>
		/// Gets the property value.
		/// </summary>
		[Output]
		public string PropertyValue
		{
			get { return this.m_Value; }
			set { this.m_Value = value; }
		}

		/// <summary>
		/// Executes the task.
		/// </summary>
		/// <returns>true if success, false otherwise.</returns>
		public override bool Execute()
		{
			// Stays false when there is no knowledge base or the property has no value; unlike the
			// other getters, a missing knowledge base is a failure here.
			bool success = false;
			this.OutputSubscribe();

			try
			{
				if (KB != null)
				{
					// Assigns the output and tests it in one step; a null value leaves
					// PropertyValue null.
					if ((this.m_Value = KB.Properties.GetPropertyValueString(this.m_Name)) != null)
					{
						CommonServices.Output.AddLine(Resources.Messages.FormatKBPropertyGet(m_Name, m_Value));
						success = true;
					}
				}
			}
			catch (Exception e)
			{
				// Only the message is reported; the task then returns false.
				CommonServices.Output.AddErrorLine(e.Message);
			}
			finally
			{
				this.OutputUnsubscribe();
			}

			return success;
		}
	}
}
