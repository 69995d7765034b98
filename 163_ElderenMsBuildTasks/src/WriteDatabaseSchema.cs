/*
 * Writes database metadata for the target model's default data store to the file given in File.
 * The model's DataSource identifier selects the DBMS branch. That branch fills a ConnectionInfo
 * from the data store's extended properties, and a MetadataWriter then uses it to write the file.
 * While the writer runs, the task is registered as a database events listener, so object notices
 * and errors reach the build output. The listener is removed in finally, but only if it was added.
 * Any exception is logged, written as an error line and fails the task.
 */
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Services;
using Jalnora.MsBuild.Common;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Data.Runtime;
using Microsoft.Build.Framework;
using System;
using System.ComponentModel;
using System.Linq;
using Elderen.MsBuild.Tasks.Resources;

namespace Elderen.MsBuild.Tasks
{
	public class WriteDatabaseSchema : JalnoraTask, IDBListener
	{
		/// <summary>
		/// Holds the path already passed through ResolveFilePath by the File setter.
		/// </summary>
		private string m_SchemaFile;
		
		#region Task Parameters (Required)
		
		[Required]
		public string File
		{ 
			get
			{
				return m_SchemaFile;
			} 
			set
			{
				m_SchemaFile = ResolveFilePath(value);
			}
		}
		
		#endregion

		#region Overriden Methods

		public override bool Execute()
		{
            // A missing path fails the task before any output subscription is made.
            if (m_SchemaFile == null)
            {
                return false;
            }

  			bool result = true;
			OutputSubscribe ();
			bool registeredEvent = false;
			try
			{
				CommonServices.Output.StartSection("Write Database Schema", Messages.WriteDatabaseSchemaTask);
				
				ConnectionInfo ci = new ConnectionInfo();

				KBModel targetModel = KB.DesignModel.Environment.TargetModel;
				DataStoresPart dsPart = targetModel.Parts[typeof(DataStoresPart).GUID] as DataStoresPart;
				// Uses the first data store whose category is the default one. If there is none,
				// nothing is written and the result stays true.
				var defaultDS = dsPart.DataStores.FirstOrDefault(ds => ds.DataStoreCategory.IsDefault);

				if (defaultDS != null)
				{
					CommonServices.Output.AddLine (Messages.ReadingConnectionInfo);
				
					ci.ConnectionType = "ADO .NET";

					// get the properties of default data store and specify the db connection type
					PropertyDescriptorCollection dsPropertyCollection =  defaultDS.GetPropertiesExtender().GetProperties();

					var ds = (DbmsCustomType)targetModel["DataSource"];
					// A missing DataSource yields 0, which reaches the default case; the exception
					// thrown there is caught below and fails the task.
					var dataStoreID = ds == null ? 0 : ds.Identifier;

					switch(dataStoreID)
					{
						case 12:
							ci.ConnectionDBMS = "SQL Server";
							ci.Database = ReadStrProperty(dsPropertyCollection, "CS_DBNAME", defaultDS, Messages.CannotReadDatabaseProperty);
							ci.Server = ReadStrProperty(dsPropertyCollection, "CS_SERVER", defaultDS, Messages.CannotReadServerProperty);
							// Only the exact texts "Yes" and "No" are handled; any other value
							// leaves the trusted flag and the credentials at their defaults. This
							// read is not wrapped by ReadStrProperty, so a missing property raises
							// a plain exception.
							switch (dsPropertyCollection["TRUSTED_CONNECTION"].GetValue(defaultDS).ToString())
							{
								case "Yes":
									ci.TrustedConnection = true;
									break;
								case "No":
									ci.TrustedConnection = false;
									ci.Username = ReadStrProperty(dsPropertyCollection, "USER_ID", defaultDS, Messages.CannotReadUserNameProperty);
									ci.Password = ReadStrProperty(dsPropertyCollection, "USER_PASSWORD", defaultDS, Messages.CannotReadUserPasswordProperty);
									break;
							}
							break;
						// The Oracle branch reads only the server, not a database name.
						case 7:
							ci.ConnectionDBMS = "Oracle";
							ci.Server = ReadStrProperty(dsPropertyCollection, "CS_SERVER", defaultDS, Messages.CannotReadServerProperty);
							switch (dsPropertyCollection["TRUSTED_CONNECTION"].GetValue(defaultDS).ToString())
							{
								case "Yes":
									ci.TrustedConnection = true;
									break;
								case "No":
									ci.TrustedConnection = false;
									ci.Username = ReadStrProperty(dsPropertyCollection, "USER_ID", defaultDS, Messages.CannotReadUserNameProperty);
									ci.Password = ReadStrProperty(dsPropertyCollection, "USER_PASSWORD", defaultDS, Messages.CannotReadUserPasswordProperty);
									break;
							}
							break;
                        // The MySQL branch never uses a trusted connection and always reads the
                        // user name and password.
                        case 18:
                            ci.ConnectionDBMS = "MySQL";
                            ci.Database = ReadStrProperty(dsPropertyCollection, "CS_DBNAME", defaultDS, Messages.CannotReadDatabaseProperty);
                            ci.Server = ReadStrProperty(dsPropertyCollection, "CS_SERVER", defaultDS, Messages.CannotReadServerProperty);
                            ci.TrustedConnection = false;
                            ci.Username = ReadStrProperty(dsPropertyCollection, "USER_ID", defaultDS, Messages.CannotReadUserNameProperty);
                            ci.Password = ReadStrProperty(dsPropertyCollection, "USER_PASSWORD", defaultDS, Messages.CannotReadUserPasswordProperty);
                            break;
						default:
							throw new ApplicationException(Messages.UnknownDBMS);
					}

					// The listener is added only after the connection info is complete; the flag
					// tells finally whether it must be removed.
					DBEventsHandler.Instance.AddListener (this);
					registeredEvent = true;

					CommonServices.Output.AddLine (Messages.WritingDatabaseMetadata);
				
					MetadataWriter mw = new MetadataWriter(ci);
					mw.WriteMetadata (m_SchemaFile);
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				CommonServices.Output.AddErrorLine(ex.Message);
				result = false;
			}
			finally
			{
				// This removal is skipped when the task failed before registration, because the
				// listener was never added.
				if (registeredEvent)
				{
					DBEventsHandler.Instance.RemoveListener (this);
				}
				CommonServices.Output.EndSection("Write Database Schema", Messages.WriteDatabaseSchemaTask, result);
				OutputUnsubscribe ();
			}
			return result;
		}
				
		#endregion

        #region Private Methods

        /// <summary>
        /// Returns the named data store property as text. PropertyDescriptorCollection gives null
        /// for an unknown name, so a missing property or a null value throws here. Any such failure
        /// is wrapped in a GxException with exMessage as its message. When exMessage is null or
        /// empty, the original exception is rethrown unchanged.
        /// </summary>
        private static string ReadStrProperty(PropertyDescriptorCollection dataStoreProperties, string propName, GxDataStore dataStore, string exMessage)
        {
            try
            {
                return dataStoreProperties[propName].GetValue(dataStore).ToString();
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(exMessage))
                {
                    throw new GxException(exMessage, e);
                }
                else
                {
                    throw;
                }
            }
        }

        #endregion

		#region IDBListener Members
		
		/// <summary>
		/// Progress callbacks from the metadata writer are ignored.
		/// </summary>
		public void StartActivity ()
		{ }
		
		public void UpdateObjectsQuantity (int objsQty)
		{ }
		
		public void StopActivity ()
		{ }
		
		/// <summary>
		/// Each object notice from the metadata writer is copied to the build output.
		/// </summary>
		public void NotifyAboutObject (string message)
		{
			CommonServices.Output.AddLine (message);			
		}
		
		public void HandleError (string errorMessage)
		{
			CommonServices.Output.AddErrorLine (errorMessage);
		}
		
		/// <summary>
		/// Only the message is written; the inner exception is not reported.
		/// </summary>
		public void HandleError (string errorMessage, Exception innerException)
		{
			CommonServices.Output.AddErrorLine (errorMessage);
		}
		
		#endregion
	}
}
