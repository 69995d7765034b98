namespace Elderen.MsBuild.Tasks
{
	using System;
	using Microsoft.Build.Utilities;
	using Microsoft.Build.Framework;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Entities;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Architecture.Common.Objects;

	using Jalnora.MsBuild.Common;


	/// <summary>
	/// Obtains the Data Store properties.
	/// </summary>
	public class GetDataStoreProperty : JalnoraTask
	{
		internal const string DBMS_PROPERTY = "Dbms";
		internal const string DEFAULT_CATEGORY = "Default";

		/// <summary>
		/// When DataStore is not set, the data store whose category name is "Default" is used.
		/// </summary>
		private string m_Datastore = DEFAULT_CATEGORY;
		private string m_Name;
		private string m_Value;

		/// <summary>
		/// Obtains a database property.
		/// </summary>
		public GetDataStoreProperty() : base()
		{
		}

		public string DataStore 
		{
			get { return this.m_Datastore; }
			set { this.m_Datastore = value; } 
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
			if (KB != null)
			{
				this.OutputSubscribe();

				try
				{
					// DefaultModel
					KBModel targetModel = KB.DesignModel.Environment.TargetModel;
					if (targetModel.IsValid)
					{
						CaldaTro.Common.GxModel model = targetModel.GetAs<CaldaTro.Common.GxModel>();

						// Find datastore
						PropertiesObject datastore = null;
						GxDataStore selectedDataStore = null;
                        foreach (GxDataStore dataStore in model.DataStores)
						{
                            // The match ignores case and surrounding spaces, and the first
                            // matching data store is used.
                            if (dataStore.DataStoreCategory.Name.ToLower().Trim() == m_Datastore.ToLower().Trim())
							{
                                selectedDataStore = dataStore;
								datastore = PropertiesObject.GetFrom(dataStore);
								break;
							}
						}

						// Notify that the data store doesn't exist and return...
						if (datastore == null)
						{
							CommonServices.Output.AddErrorLine(Resources.Messages.FormatDataStoreNotFound(m_Datastore));
							return false;
						}

						// The reserved name "Dbms" returns the data store description instead of a
						// property value.
						if (this.Name == DBMS_PROPERTY)
						{
							// If Name Dbms is passed return Dbms True Name instead of Properties
							this.PropertyValue = selectedDataStore.Description;
							return true;
						}
						else
						{
							// A null value fails without any error line; a value that is found is
							// echoed to the output.
							if ((m_Value = datastore.GetPropertyValueString(this.m_Name)) != null)
							{
								CommonServices.Output.AddLine(Resources.Messages.FormatEnvironmentPropertySet(m_Name, m_Value));
								return true;
							}
							return false;
						}
					}
					// An invalid target model returns false without any message.
					return false;
				}
				finally
				{
					OutputUnsubscribe();
				}
			}
			// With no open knowledge base the task returns true and PropertyValue stays null.
			return true;
		}
	}
}
