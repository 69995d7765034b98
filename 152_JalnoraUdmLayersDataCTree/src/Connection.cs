/*
 * Opens a knowledge base directory through ISAMManager and wraps the ISAM transaction calls.
 * Connect registers the UDMTables schema, turns on server mode and passes the location to OpenKB.
 * OpenKB initializes the ISAM layer, makes the directory the process working directory and closes
 * that connection. It then either creates the tables when ModelEntityHistory.dat is absent, or
 * checks the stored KBInformation schema version and prepares and rebuilds the existing files,
 * before opening them and rewriting KBVersion.xml. Nonzero ISAM codes come back as return values
 * while opening and as CTreeException from the transaction methods.
 */
using System;
using System.IO;

using GXIOWrapper;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Layers.Data.CTree.Mappers;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Common;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Exceptions;

namespace Jalnora.Udm.Layers.Data.CTree
{
	/// <summary>
	/// Reached either through Instance, one shared object whose connection string starts null, or
	/// through the public constructor for a separate object.
	/// </summary>
	public class Connection
	{
		public const int SchemaVersion = 1;
		public const int SchemaMinorVersion = 2;

		#region Fields
		/// <summary>
		/// Used only by the parameterless Connect; Connect(string) uses its argument instead.
		/// </summary>
		private string connectionString;
		private bool useServer;
		#endregion

		#region Constructors Destructors
		private Connection() { }

		~Connection() { }
		#endregion

		#region Properties
		public static Connection Instance
		{
			get
			{
				return Nested.instance;
			}
		}

		public string ConnectionString
		{
			get
			{
				return connectionString;
			}
			set
			{
				connectionString = value;
			}
		}

		public bool UseServer
		{
			get
			{
				return useServer;
			}
			set
			{
				useServer = value;
			}
		}
		#endregion

		public Connection(string connectionString)
		{
			this.connectionString = connectionString;
		}

		
		public bool Connect()
		{
			return Connect(connectionString);
		}

		/// <summary>
		/// Returns true only when OpenKB yields 0. UseServer is set to true first, so
		/// DefileFileName gives the bare file name here. A GxException for a schema mismatch is not
		/// caught by OpenKB and reaches the caller.
		/// </summary>
		public bool Connect(string connectionString)
		{
			ISAMManager.RegisterLocalSchema("UDMTables");
			UseServer = true;
			string summaryFileName = null;
			return OpenKB(connectionString, ref summaryFileName) == 0;
		}

		public void Disconnect(string connectionString)
		{
			ISAMManager.Close(connectionString);
		}

		/// <summary>
		/// With UseServer false the name is combined with PathHelper.StartupPath; with it true the
		/// bare name is relative to the current directory that OpenKB sets.
		/// </summary>
		private string DefileFileName
		{
			get
			{

                if (UseServer)
                {
                    return "UDMFILES.WIN";
                }
                else
                {
                    return Path.Combine(PathHelper.StartupPath, "UDMFILES.WIN");		
                }
			}
		}
	
		/// <summary>
		/// Result is the code from ISAMManager.Open, 12 when the directory can't be made current,
		/// or a caught CTreeException's code. The working-directory change is process-wide and
		/// remains after return.
		/// </summary>
		int OpenKB(string kbLocation, ref string defileFileName)
		{
			int returnCode = 0;

            // Relative locations are resolved against the current directory before it is changed
            // below.
            kbLocation = Path.GetFullPath(kbLocation);
			returnCode = ISAMManager.Initialize(kbLocation);
			try
			{
				Environment.CurrentDirectory = kbLocation;
			}
			catch (DirectoryNotFoundException ex)
			{
				ExceptionManager.LogException(ex);
				ISAMManager.Close(kbLocation);
				return 12;
			}

			// I have to close the SERVER connection because the "CreateKB" uses the LOCAL one.
			ISAMManager.Close(kbLocation);

			returnCode = 0;
			defileFileName = DefileFileName;

			try
			{
				// The presence of this file is what decides between creating a new base and
				// opening an existing one.
				if (!File.Exists(kbLocation + @"\" + "ModelEntityHistory.dat"))
				{
					returnCode = CreateKB(kbLocation);
				}
				else
				{
					KBInformation currentKBInformation = KBInformation.Load(kbLocation);
					// Only the major schema version is compared, so a stored 1.0 opens under
					// current 1.2, while a stored 2.x or an unreadable KBVersion.xml throws.
					if ((currentKBInformation == null) || (currentKBInformation.SchemaVersion != KBInformation.Current.SchemaVersion))
					{
						throw new GxException(Jalnora.Udm.Layers.Data.CTree.Resources.Messages.FormatIncompatibleKBSchema(KBInformation.Current.ToString(), currentKBInformation != null ? currentKBInformation.ToString() : Jalnora.Udm.Layers.Data.CTree.Resources.Messages.Unknown));			
					}
					returnCode = ISAMManager.PrepareForCTree68(kbLocation, "UDMTables");
					ISAMManager.Rebuild(kbLocation, "UDMTables");
				}
				// Reached on both branches, so a newly created base and a rebuilt one are opened
				// the same way.
				returnCode = ISAMManager.Open(kbLocation, "UDMTables");

				// Overwrites the stored version with Current, so a base with an older minor
				// version is recorded as current once opened.
				KBInformation.Save(kbLocation);

			}
			catch (CTreeException e)
			{
				ExceptionManager.LogException(e);
				returnCode = e.Code;
			}

			return returnCode;
		}
			
		/// <summary>
		/// Close runs on both success and failure. A nonzero Create code is thrown and caught right
		/// here, so callers see only the code.
		/// </summary>
		private static int CreateKB(string kbLocation)
		{
			int returnCode = 0;

			try
			{
				returnCode = ISAMManager.Create(kbLocation, "UDMTables");
				if (returnCode != 0)
				{
					ISAMManager.Initialize(kbLocation);
					throw new CTreeException(string.Format("Create KB Error {0}", returnCode), returnCode);
				}
			}
			catch (CTreeException ex)
			{
				ExceptionManager.LogException(ex);
				returnCode = ex.Code;
			}

			ISAMManager.Close(kbLocation);
			return returnCode;
		}

		/// <summary>
		/// Each transaction method turns a nonzero ISAM code into a CTreeException carrying that
		/// code; only BeginTransaction takes a location.
		/// </summary>
		public void BeginTransaction(string kbLocation)
		{
            int returnCode = ISAMManager.BeginTransaction(kbLocation);
                if (returnCode != 0)
                {
                    throw new CTreeException(string.Format("Begin Transaction Error {0}", returnCode), returnCode);
                }
		}
		
		public void  CommitTransaction()
		{

			int returnCode = ISAMManager.CommitTransaction();
			if (returnCode != 0)
			{
				throw new CTreeException(string.Format("Commit Error {0}", returnCode), returnCode);
			}
		}
		
		public void  RollbackTransaction()
		{
			int returnCode = ISAMManager.RollbackTransaction();
			if (returnCode != 0)
			{
				throw new CTreeException(string.Format("Rollback Error {0}", returnCode), returnCode);
			}
		}
		
		public void  CleanUpTransaction()
		{
			int returnCode = ISAMManager.CleanUpTransaction();
			
			if (returnCode != 0)
			{
				throw new CTreeException(string.Format("CleanUp Transaction Error {0}", returnCode), returnCode);
			}
		}

		/// <summary>
		/// Holding the singleton in a nested type lets the runtime's type initialization create it
		/// on first need, without explicit locking.
		/// </summary>
		private class Nested
		{
			internal static readonly Connection instance = new Connection();
		}
	}
}
