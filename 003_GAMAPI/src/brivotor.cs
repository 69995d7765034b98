/*
 * Imports a GAM data package, a directory of JSON-lines files with one entity type per file, into
 * the Default data store, and rewrites role and user ids on the way. Main or executeCmdLine turn
 * command-line arguments into a call to execute. execute calls initialize to build the cursor
 * provider, buffers and collections, then runs executePrivate. executePrivate first has S111 check
 * that all thirteen package files open, then imports the files stage by stage in a fixed order
 * while the shared error flag stays clear, committing each finished stage when the next one
 * begins. The Role and User stages fill old-to-new id lists that the later membership and
 * permission stages use, and brivotor__default supplies the SQL for the eleven existence-check
 * queries and copies fetched rows into the buffers executePrivate reads.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Encryption;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GAM.API
{
	/// <summary>
	/// Runs the whole import as one procedure. All working state sits in instance fields:
	/// initialize resets them, and the stages share them, so values such as the keys, the new
	/// application id and the two mapping lists carry from one stage to the next.
	/// </summary>
	public class brivotor : GXProcedure
	{
		/// <summary>
		/// Maps the first remaining argument to the package directory and the second to the name
		/// given to the imported application. It runs the import and returns 0. If any exception
		/// escapes the constructor or the import, it logs the exception and returns 1.
		/// </summary>
		public static int Main( string[] args )
		{
			try
			{
			System.Collections.ArrayList argsList = new System.Collections.ArrayList();
			foreach ( string arg in args )
			{
				// Arguments starting with \config: only set the configuration file and are left
				// out of the positional list, so they never shift the other arguments. For example
				// \config:my.config sets the file name my.config, because Substring(8) skips the
				// eight characters of the prefix.
				if ( arg.StartsWith("\\config:") )
				{
					GeneXus.Configuration.Config.ConfigFileName = arg.Substring(8);
				}
				else
				{
					argsList.Add(arg);
				}
			}
			args = ( string[])argsList.ToArray( typeof( string));
			string executePath ;
			executePath = new String(' ',0);
			string OldKey ;
			OldKey = new String(' ',0);
			// Missing arguments become empty strings instead of failing here. The second value is
			// held in a variable called OldKey but reaches execute as its application-name
			// parameter.
			if ( 0 < args.Length )
			{
				executePath = args[0];
			}
			else
			{
				executePath = "";
			}
			if ( 1 < args.Length )
			{
				OldKey = args[1];
			}
			else
			{
				OldKey = "";
			}
			new brivotor().execute(executePath, OldKey);
			return 0 ;
			}
			catch ( Exception e )
			{
			// The exception is written both to the event log under a fixed source label and to the
			// console, and the nonzero return tells the calling process that the run failed.
			GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			Console.WriteLine(e.ToString());
			return 1 ;
			}
		}

		/// <summary>
		/// Uses the same positional mapping as Main for a caller that already holds an instance.
		/// There is no \config: filtering here, so such an argument is taken as the directory or
		/// the name.
		/// </summary>
		public void executeCmdLine( string[] args)
		{
			string executePath ;
			executePath = new String(' ',0);
			string OldKey ;
			OldKey = new String(' ',0);
			if ( 0 < args.Length )
			{
				executePath = args[0];
			}
			else
			{
				executePath = "";
			}
			if ( 1 < args.Length )
			{
				OldKey = args[1];
			}
			else
			{
				OldKey = "";
			}
			execute(executePath, OldKey);
		}

		/// <summary>
		/// Standalone constructor. It creates its own context and loads that context's data stores,
		/// and IsMain true makes cleanup close those connections when the run ends.
		/// </summary>
		public brivotor( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Constructor for a caller that passes its own context. The Default data store comes from
		/// that context, so the commits made between stages act on the caller's data stores, and
		/// IsMain false keeps cleanup from closing the caller's connections.
		/// </summary>
		public brivotor( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void release( )
		{
		}

		/// <summary>
		/// The order matters: initialize must run before executePrivate because it creates
		/// pr_default, the cursor buffers, the mapping collections and the SDT objects that
		/// executePrivate uses. It also clears values left over from an earlier execute on the same
		/// instance.
		/// </summary>
		public void execute( string aP0_TargetDirPath ,
							 string aP1_AppName )
		{
			this.AV60TargetDirPath = aP0_TargetDirPath;
			this.AV71AppName = aP1_AppName;
			initialize();
			executePrivate();
		}

		void executePrivate( )
		{
			// The message templates are filled here because initialize blanks them just before.
			// Later code puts a file name or a count into their {0} placeholders with
			// StringReplace.
			AV35MSG_ROLLING_BACK_FAIL = "Could not complete rollback.";
			AV27MSG_CANT_OPEN_FILE = "Could not open file {0}.";
			AV28MSG_CANT_READ_LINE = "Could not read line from file {0}.";
			AV37MSG_START_IMPORT = "Import {0}.";
			AV32MSG_IMPORT_SUC = "Import completed successfully.";
			AV29MSG_CANT_REGS_INS = "{0} records(s) inserted.";
			AV33MSG_NO_REGS_INS = "No data was inserted.";
			AV31MSG_IMPORT_ERR = "Could not complete import.";
			AV38MSG_TRN_ERROR = "Could not import data to database.";
			AV39MSG_TRN_OK = "Data was successfully inserted.";
			AV34MSG_ROLLING_BACK = "Proceeding with rollback to initial state... OK.";
			AV30MSG_FILE_NOT_FOUND = "Could not find file {0}.";
			AV36MSG_SEPARATOR = "========";
			AV45res = (short)(0);
			AV44RepositoryAlreadyExists = false;
			AV24IsCommitSended = false;
			// AV20Error is the single gate for the whole run. Once it is true, every later stage
			// is skipped and the final branch prints the collected messages and mappings instead
			// of committing.
			AV20Error = false;
			AV21ErrorMsg = "";
			AV26Messages.Clear();
			context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, "Deploy data process started ", AV36MSG_SEPARATOR));
			AV41PackageDirPath = AV60TargetDirPath;
			// Substring at position Len with length 1 reads the last character, so C:\pkg becomes
			// C:\pkg\ while C:\pkg\ is left unchanged. Every package file name below is appended
			// directly to this value, so the separator must be there.
			if ( StringUtil.StrCmp(StringUtil.Substring( AV41PackageDirPath, StringUtil.Len( AV41PackageDirPath), 1), "\\") != 0 )
			{
				AV41PackageDirPath = AV41PackageDirPath + "\\";
			}
			/* Execute user subroutine: 'CHECK INPUT FILES' */
			S111 ();
			// When returnInSub is set, the run ends here through cleanup before any query or file
			// import.
			if ( returnInSub )
			{
				cleanup();
				return;
			}
			// A missing file only changes this message. The error flag S111 left set keeps the
			// Repository read loop and every import stage below from running.
			if ( AV20Error )
			{
				context.StatusMessage( "Error in package.");
			}
			else
			{
				context.StatusMessage( "Package is correct.");
			}
			/* Using cursor P004N2 */
			pr_default.execute(0);
			// getStatus returns 101 when no row is available, which ends each query loop in this
			// method. Because of the break, only the first REPOSITORY row, the lowest RepId, is
			// used. Its version and upgrade values produce AV75LocalKey, the key passwords are
			// re-encrypted with. With no rows, AV75LocalKey keeps the value initialize gave it.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1RepId = P004N2_A1RepId[0];
				A201RepUpg = P004N2_A201RepUpg[0];
				A200RepVer = P004N2_A200RepVer[0];
				GXt_char1 = AV75LocalKey;
				new GAM.API.gamreturnrepositorykey(context ).execute(  "",  A200RepVer,  "",  A201RepUpg, out  GXt_char1) ;
				AV75LocalKey = GXt_char1;
				/* Exit For each command. Update data (if necessary), close cursors & exit. */
				if (true) break;
			}
			// The cursor is closed right after its single read so cursor 0 is free before the file
			// stages use pr_default for the other queries.
			pr_default.close(0);
			AV22file_path = AV41PackageDirPath + "Repository.json";
			// Unlike the later stages, the open result is ORed into AV20Error, so an error S111
			// already found is not cleared by a successful open of Repository.json.
			AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
			AV20Error = AV20Error || (bool)(((AV45res==0) ? 0 : 1)!=0);
			if ( AV20Error )
			{
				AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
			}
			AV40nRegs = 0;
			// Each line is parsed into a fresh SdtRepository, so when the file has several lines
			// the last one read decides the old key.
			while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
			{
				GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
				AV45res = GXt_int2;
				// A read result can overwrite the flag instead of being ORed into it because the
				// loop is entered only while the flag is false. Every later stage's open and read
				// lines rely on the same rule.
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
				}
				AV43Repository = new GAM.API.SdtRepository(context);
				AV43Repository.FromJSonString(AV25json);
			}
			AV45res = context.FileIOInstance.dfrclose();
			// The old key is derived from the repository as exported in the package. With
			// AV75LocalKey it lets the Users stage move each password from the package's key to
			// this database's key. If Repository.json gave no line, the empty SdtRepository built
			// in initialize is used here.
			GXt_char1 = AV74OldKey;
			new GAM.API.gamreturnrepositorykey(context ).execute(  "",  AV43Repository.gxTpr_Repver,  "",  AV43Repository.gxTpr_Repupg, out  GXt_char1) ;
			AV74OldKey = GXt_char1;
			if ( ! AV20Error )
			{
				// Applications stage. Each non-empty line is an exported application, saved under
				// the name passed to execute with a newly generated GUID, and its assigned id
				// becomes AV62AppId for the later application role and permission stages.
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "Application"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "Applications.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					AV14Application = new GAM.API.SdtApplication(context);
					AV14Application.FromJSonString(AV25json);
					/* Using cursor P004N3 */
					pr_default.execute(1, new Object[] {AV71AppName});
					while ( (pr_default.getStatus(1) != 101) )
					{
						A310AppName = P004N3_A310AppName[0];
						A1RepId = P004N3_A1RepId[0];
						A131AppId = P004N3_A131AppId[0];
						AV20Error = true;
						context.StatusMessage( StringUtil.Concat( "Application ", AV71AppName, " already in the GAM database."));
						/* Exit For each command. Update data (if necessary), close cursors & exit. */
						if (true) break;
					}
					pr_default.close(1);
					// Blank or whitespace-only lines are skipped, as in every later stage, and
					// nothing is saved after a failed read or once the name was found.
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						GXt_char1 = "";
						// Both the GUID and the name from the caller replace the exported values
						// before Save, so the stored application always carries the name the
						// duplicate check above was run for.
						new GAM.API.gamgenerateguid(context ).execute( out  GXt_char1) ;
						AV14Application.gxTpr_Appguid = GXt_char1;
						AV14Application.gxTpr_Appname = AV71AppName;
						AV68AppMigration = new SdtSDTApplicationMigration(context);
						AV14Application.Save();
						// On failure the saved object's messages replace AV26Messages instead of
						// being added, so the final report shows the messages of the last failing
						// save only. Every stage below handles errors the same way.
						if ( ! AV14Application.Success() )
						{
							AV20Error = true;
							AV26Messages = AV14Application.GetMessages();
						}
						else
						{
							// AV62AppId keeps the id Save assigned. ApplicationRole,
							// UserMemAppRole and RoleAppPrm later write it into their rows.
							AV62AppId = AV14Application.gxTpr_Appid;
							AV70AppGUID = AV14Application.gxTpr_Appguid;
							AV40nRegs = (short)(AV40nRegs+1);
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					// The count is printed through Str with width 4 and no decimals, then trimmed,
					// so three saved records give "3 records(s) inserted." A count of zero prints
					// the no-data message instead. Every stage ends with this report.
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			if ( ! AV20Error )
			{
				// Each commit sits at the head of the next stage and covers the stage that just
				// finished. A failure in a later stage therefore does not undo stages that were
				// already committed.
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "Role"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "Role.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						AV63Role = new GAM.API.SdtRole(context);
						AV63Role.FromJSonString(AV25json);
						// The found flag is reset for every line so that a match from the previous
						// line cannot suppress this line's save.
						AV82GXLvl134 = 0;
						/* Using cursor P004N4 */
						pr_default.execute(2, new Object[] {AV63Role.gxTpr_Repid, AV63Role.gxTpr_Roledsc});
						while ( (pr_default.getStatus(2) != 101) )
						{
							A15RoleDsc = P004N4_A15RoleDsc[0];
							A1RepId = P004N4_A1RepId[0];
							A2RoleId = P004N4_A2RoleId[0];
							AV82GXLvl134 = 1;
							AV65RoleMigration = new SdtSDTRoleMigration(context);
							AV65RoleMigration.gxTpr_Roleoldid = AV63Role.gxTpr_Roleid;
							AV65RoleMigration.gxTpr_Rolenewid = A2RoleId;
							AV64RoleCollection.Add(AV65RoleMigration, 0);
							pr_default.readNext(2);
						}
						pr_default.close(2);
						// The role is saved only when no stored role matched. The package id is
						// captured before Save and the id read after Save is stored as the new id,
						// so the mapping pairs the exported id with the id this database gave the
						// role.
						if ( AV82GXLvl134 == 0 )
						{
							AV65RoleMigration = new SdtSDTRoleMigration(context);
							AV65RoleMigration.gxTpr_Roleoldid = AV63Role.gxTpr_Roleid;
							AV63Role.Save();
							AV65RoleMigration.gxTpr_Rolenewid = AV63Role.gxTpr_Roleid;
							if ( ! AV63Role.Success() )
							{
								AV20Error = true;
								AV26Messages = AV63Role.GetMessages();
							}
							else
							{
								// A mapping is added only after a successful save, so a role that
								// failed to save never enters AV64RoleCollection.
								AV64RoleCollection.Add(AV65RoleMigration, 0);
								context.StatusMessage( StringUtil.Concat( "Role ", StringUtil.Trim( AV63Role.gxTpr_Roledsc), " successfully saved."));
								AV40nRegs = (short)(AV40nRegs+1);
							}
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			if ( ! AV20Error )
			{
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "User"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "Users.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						AV55User = new GAM.API.SdtUser(context);
						AV55User.FromJSonString(AV25json);
						AV83GXLvl190 = 0;
						/* Using cursor P004N5 */
						pr_default.execute(3, new Object[] {AV55User.gxTpr_Userauttypename, AV55User.gxTpr_Username});
						while ( (pr_default.getStatus(3) != 101) )
						{
							A40UserName = P004N5_A40UserName[0];
							A358UserAutTypeName = P004N5_A358UserAutTypeName[0];
							A38UserId = P004N5_A38UserId[0];
							AV83GXLvl190 = 1;
							AV67UserMigration = new SdtSDTUserMigration(context);
							AV67UserMigration.gxTpr_Useroldid = AV55User.gxTpr_Userid;
							AV67UserMigration.gxTpr_Usernewid = A38UserId;
							AV66UserCollection.Add(AV67UserMigration, 0);
							pr_default.readNext(3);
						}
						pr_default.close(3);
						if ( AV83GXLvl190 == 0 )
						{
							AV67UserMigration = new SdtSDTUserMigration(context);
							// Only new users go through this step. The password is decrypted with
							// the key of the package's repository and encrypted again with the key
							// of this database's repository before Save. Existing users keep what
							// is already stored.
							AV76UserPwd = Crypto.Decrypt64( AV55User.gxTpr_Userpwd, AV74OldKey);
							AV55User.gxTpr_Userpwd = Crypto.Encrypt64( AV76UserPwd, AV75LocalKey);
							AV67UserMigration.gxTpr_Useroldid = AV55User.gxTpr_Userid;
							AV55User.Save();
							AV67UserMigration.gxTpr_Usernewid = AV55User.gxTpr_Userid;
							if ( ! AV55User.Success() )
							{
								AV20Error = true;
								AV26Messages = AV55User.GetMessages();
							}
							else
							{
								context.StatusMessage( StringUtil.Concat( "User ", AV55User.gxTpr_Username, " successfully saved."));
								AV40nRegs = (short)(AV40nRegs+1);
								AV66UserCollection.Add(AV67UserMigration, 0);
							}
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			if ( ! AV20Error )
			{
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "UserRepository"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "UserRepositories.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						AV59UserRepository = new GAM.API.SdtUserRepository(context);
						AV59UserRepository.FromJSonString(AV25json);
						// Scans every user mapping for this row's package user id. A row whose
						// user has no mapping is never saved.
						AV84GXV1 = 1;
						while ( AV84GXV1 <= AV66UserCollection.Count )
						{
							AV67UserMigration = ((GAM.API.SdtSDTUserMigration)AV66UserCollection.Item(AV84GXV1));
							if ( AV59UserRepository.gxTpr_Userid == AV67UserMigration.gxTpr_Useroldid )
							{
								AV85GXLvl250 = 0;
								/* Using cursor P004N6 */
								pr_default.execute(4, new Object[] {AV67UserMigration.gxTpr_Usernewid, AV59UserRepository.gxTpr_Repid});
								while ( (pr_default.getStatus(4) != 101) )
								{
									A1RepId = P004N6_A1RepId[0];
									A38UserId = P004N6_A38UserId[0];
									A440UserRepCreUser = P004N6_A440UserRepCreUser[0];
									n440UserRepCreUser = P004N6_n440UserRepCreUser[0];
									AV85GXLvl250 = 1;
									/* Exit For each command. Update data (if necessary), close cursors & exit. */
									if (true) break;
								}
								pr_default.close(4);
								if ( AV85GXLvl250 == 0 )
								{
									AV59UserRepository.gxTpr_Userid = AV67UserMigration.gxTpr_Usernewid;
									AV59UserRepository.Save();
									if ( ! AV59UserRepository.Success() )
									{
										AV20Error = true;
										AV26Messages = AV59UserRepository.GetMessages();
									}
									else
									{
										AV40nRegs = (short)(AV40nRegs+1);
									}
								}
							}
							AV84GXV1 = (int)(AV84GXV1+1);
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			if ( ! AV20Error )
			{
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "RoleMemRole"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "RoleMemRoles.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						AV46RoleMemRole = new GAM.API.SdtRoleMemRole(context);
						AV46RoleMemRole.FromJSonString(AV25json);
						AV86GXV2 = 1;
						// The original ids are copied into locals before the scan because the loop
						// rewrites the row's fields in place. Comparing against the locals keeps a
						// rewritten id from matching a later mapping. Example: with mappings 5 to
						// 9 and then 9 to 12, child id 5 becomes 9 and stays 9, because the second
						// mapping is compared with the saved 5.
						long chlRoleOldId = AV46RoleMemRole.gxTpr_Rolememrolechlroleid;
						long parRoleOldId = AV46RoleMemRole.gxTpr_Rolememroleparroleid;
						bool chlRoleMapped = false;
						while ( AV86GXV2 <= AV64RoleCollection.Count )
						{
							AV65RoleMigration = ((GAM.API.SdtSDTRoleMigration)AV64RoleCollection.Item(AV86GXV2));
							// Both role IDs of the row are remapped to the imported roles' new IDs.
							if ( AV65RoleMigration.gxTpr_Roleoldid == chlRoleOldId )
							{
								AV46RoleMemRole.gxTpr_Rolememrolechlroleid = (int)(AV65RoleMigration.gxTpr_Rolenewid);
								chlRoleMapped = true;
							}
							if ( AV65RoleMigration.gxTpr_Roleoldid == parRoleOldId )
							{
								AV46RoleMemRole.gxTpr_Rolememroleparroleid = (int)(AV65RoleMigration.gxTpr_Rolenewid);
							}
							AV86GXV2 = (int)(AV86GXV2+1);
						}
						// The row is saved only when its child role was mapped. An unmapped parent
						// keeps its package id, and this stage runs no existence query before
						// Save.
						if ( chlRoleMapped )
						{
							AV46RoleMemRole.Save();
							if ( ! AV46RoleMemRole.Success() )
							{
								AV20Error = true;
								AV26Messages = AV46RoleMemRole.GetMessages();
							}
							else
							{
								AV40nRegs = (short)(AV40nRegs+1);
							}
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			if ( ! AV20Error )
			{
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "UserMemRole"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "UserMemRoles.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						AV58UserMemRole = new GAM.API.SdtUserMemRole(context);
						AV58UserMemRole.FromJSonString(AV25json);
						// For each user mapping, the role scan stops at the first mapping whose
						// old id equals the row's role id, whether or not the user matched. The
						// row is rewritten and checked only when the user matches as well.
						AV87GXV3 = 1;
						while ( AV87GXV3 <= AV66UserCollection.Count )
						{
							AV67UserMigration = ((GAM.API.SdtSDTUserMigration)AV66UserCollection.Item(AV87GXV3));
							AV88GXV4 = 1;
							while ( AV88GXV4 <= AV64RoleCollection.Count )
							{
								AV65RoleMigration = ((GAM.API.SdtSDTRoleMigration)AV64RoleCollection.Item(AV88GXV4));
								if ( AV65RoleMigration.gxTpr_Roleoldid == AV58UserMemRole.gxTpr_Usermemroleroleid )
								{
									if ( AV58UserMemRole.gxTpr_Userid == AV67UserMigration.gxTpr_Useroldid )
									{
										// The row is changed in place, so after a remap its IDs
										// are new IDs. The outer scan ends after this pass so the
										// row is not compared again.
										AV87GXV3 = AV66UserCollection.Count;
										AV58UserMemRole.gxTpr_Userid = AV67UserMigration.gxTpr_Usernewid;
										AV58UserMemRole.gxTpr_Usermemroleroleid = (int)(AV65RoleMigration.gxTpr_Rolenewid);
										AV89GXLvl355 = 0;
										/* Using cursor P004N7 */
										pr_default.execute(5, new Object[] {AV58UserMemRole.gxTpr_Userid, AV58UserMemRole.gxTpr_Repid, AV58UserMemRole.gxTpr_Usermemroleroleid});
										while ( (pr_default.getStatus(5) != 101) )
										{
											A78UserMemRoleRoleId = P004N7_A78UserMemRoleRoleId[0];
											A1RepId = P004N7_A1RepId[0];
											A38UserId = P004N7_A38UserId[0];
											AV89GXLvl355 = 1;
											/* Exit For each command. Update data (if necessary), close cursors & exit. */
											if (true) break;
										}
										pr_default.close(5);
										if ( AV89GXLvl355 == 0 )
										{
											AV58UserMemRole.Save();
											if ( ! AV58UserMemRole.Success() )
											{
												AV20Error = true;
												AV26Messages = AV58UserMemRole.GetMessages();
											}
											else
											{
												AV40nRegs = (short)(AV40nRegs+1);
											}
										}
									}
									/* Exit For each command. Update data (if necessary), close cursors & exit. */
									if (true) break;
								}
								AV88GXV4 = (int)(AV88GXV4+1);
							}
							// Example for the early end set above: with three user mappings and
							// the match at the second, AV87GXV3 is set to 3 and this increment
							// makes it 4, which is above Count and ends the outer loop.
							AV87GXV3 = (int)(AV87GXV3+1);
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			if ( ! AV20Error )
			{
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "AppTypeAction"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "AppTypeAction.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						AV19AppTypeAction = new GAM.API.SdtAppTypeAction(context);
						AV19AppTypeAction.FromJSonString(AV25json);
						AV90GXLvl409 = 0;
						/* Using cursor P004N8 */
						pr_default.execute(6, new Object[] {AV19AppTypeAction.gxTpr_Repid, AV19AppTypeAction.gxTpr_Apptypeid, AV19AppTypeAction.gxTpr_Apptypeactid});
						while ( (pr_default.getStatus(6) != 101) )
						{
							A322AppTypeActId = P004N8_A322AppTypeActId[0];
							A328AppTypeId = P004N8_A328AppTypeId[0];
							A1RepId = P004N8_A1RepId[0];
							AV90GXLvl409 = 1;
							/* Exit For each command. Update data (if necessary), close cursors & exit. */
							if (true) break;
						}
						pr_default.close(6);
						if ( AV90GXLvl409 == 0 )
						{
							AV19AppTypeAction.Save();
							if ( ! AV19AppTypeAction.Success() )
							{
								AV20Error = true;
								AV26Messages = AV19AppTypeAction.GetMessages();
							}
							else
							{
								AV40nRegs = (short)(AV40nRegs+1);
							}
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			if ( ! AV20Error )
			{
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "AppTypePermission"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "AppTypePermission.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						AV9AppTypePermission = new GAM.API.SdtAppTypePermission(context);
						AV9AppTypePermission.FromJSonString(AV25json);
						AV91GXLvl457 = 0;
						/* Using cursor P004N9 */
						pr_default.execute(7, new Object[] {AV9AppTypePermission.gxTpr_Repid, AV9AppTypePermission.gxTpr_Apptypeid, AV9AppTypePermission.gxTpr_Apptypeprmid});
						while ( (pr_default.getStatus(7) != 101) )
						{
							A169AppTypePrmId = P004N9_A169AppTypePrmId[0];
							A328AppTypeId = P004N9_A328AppTypeId[0];
							A1RepId = P004N9_A1RepId[0];
							AV91GXLvl457 = 1;
							/* Exit For each command. Update data (if necessary), close cursors & exit. */
							if (true) break;
						}
						pr_default.close(7);
						if ( AV91GXLvl457 == 0 )
						{
							AV9AppTypePermission.Save();
							if ( ! AV9AppTypePermission.Success() )
							{
								AV20Error = true;
								AV26Messages = AV9AppTypePermission.GetMessages();
							}
							else
							{
								AV40nRegs = (short)(AV40nRegs+1);
							}
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			if ( ! AV20Error )
			{
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "ApplicationRole"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "ApplicationRole.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						AV15ApplicationRole = new GAM.API.SdtApplicationRole(context);
						AV15ApplicationRole.FromJSonString(AV25json);
						// The first role mapping whose old id matches decides the row, and the
						// break below ends the scan whether or not the row was saved. Rows with no
						// matching mapping are skipped.
						AV92GXV5 = 1;
						while ( AV92GXV5 <= AV64RoleCollection.Count )
						{
							AV65RoleMigration = ((GAM.API.SdtSDTRoleMigration)AV64RoleCollection.Item(AV92GXV5));
							if ( AV65RoleMigration.gxTpr_Roleoldid == AV15ApplicationRole.gxTpr_Approleroleid )
							{
								AV15ApplicationRole.gxTpr_Approleroleid = AV65RoleMigration.gxTpr_Rolenewid;
								// Application id 1 is kept as exported, and any other application
								// id is replaced by AV62AppId from the Applications stage.
								// Example: a row for application 7 is stored with the new
								// application's id, while a row for application 1 stays 1.
								if ( AV15ApplicationRole.gxTpr_Approleappid != 1 )
								{
									AV15ApplicationRole.gxTpr_Approleappid = AV62AppId;
								}
								AV93GXLvl511 = 0;
								/* Using cursor P004N10 */
								pr_default.execute(8, new Object[] {AV15ApplicationRole.gxTpr_Repid, AV15ApplicationRole.gxTpr_Approleappid, AV15ApplicationRole.gxTpr_Approleroleid});
								while ( (pr_default.getStatus(8) != 101) )
								{
									A488AppRoleRoleId = P004N10_A488AppRoleRoleId[0];
									A487AppRoleAppId = P004N10_A487AppRoleAppId[0];
									A1RepId = P004N10_A1RepId[0];
									A489AppRoleCreDate = P004N10_A489AppRoleCreDate[0];
									n489AppRoleCreDate = P004N10_n489AppRoleCreDate[0];
									AV93GXLvl511 = 1;
									/* Exit For each command. Update data (if necessary), close cursors & exit. */
									if (true) break;
								}
								pr_default.close(8);
								if ( AV93GXLvl511 == 0 )
								{
									AV15ApplicationRole.Save();
									if ( ! AV15ApplicationRole.Success() )
									{
										AV20Error = true;
										AV26Messages = AV15ApplicationRole.GetMessages();
									}
									else
									{
										AV40nRegs = (short)(AV40nRegs+1);
									}
								}
								/* Exit For each command. Update data (if necessary), close cursors & exit. */
								if (true) break;
							}
							AV92GXV5 = (int)(AV92GXV5+1);
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			if ( ! AV20Error )
			{
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "UserMemAppRole"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "UserMemAppRoles.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						AV57UserMemAppRole = new GAM.API.SdtUserMemAppRole(context);
						AV57UserMemAppRole.FromJSonString(AV25json);
						AV94GXV6 = 1;
						while ( AV94GXV6 <= AV66UserCollection.Count )
						{
							AV67UserMigration = ((GAM.API.SdtSDTUserMigration)AV66UserCollection.Item(AV94GXV6));
							AV95GXV7 = 1;
							while ( AV95GXV7 <= AV64RoleCollection.Count )
							{
								AV65RoleMigration = ((GAM.API.SdtSDTRoleMigration)AV64RoleCollection.Item(AV95GXV7));
								// A row is rewritten only when both its role id and its user id
								// equal the old ids of the current role and user mappings. The
								// inner break then ends the role scan for this user mapping, and
								// the outer scan goes on with the next user mapping.
								if ( ( AV57UserMemAppRole.gxTpr_Usermemapproleroleid == AV65RoleMigration.gxTpr_Roleoldid ) && ( AV57UserMemAppRole.gxTpr_Userid == AV67UserMigration.gxTpr_Useroldid ) )
								{
									AV57UserMemAppRole.gxTpr_Userid = AV67UserMigration.gxTpr_Usernewid;
									AV57UserMemAppRole.gxTpr_Usermemapproleroleid = AV65RoleMigration.gxTpr_Rolenewid;
									// Same application id rule as the ApplicationRole stage: 1 is
									// kept, and any other value becomes AV62AppId.
									if ( AV57UserMemAppRole.gxTpr_Usermemapproleappid != 1 )
									{
										AV57UserMemAppRole.gxTpr_Usermemapproleappid = AV62AppId;
									}
									AV96GXLvl571 = 0;
									/* Using cursor P004N11 */
									pr_default.execute(9, new Object[] {AV57UserMemAppRole.gxTpr_Userid, AV57UserMemAppRole.gxTpr_Repid, AV57UserMemAppRole.gxTpr_Usermemapproleappid, AV57UserMemAppRole.gxTpr_Usermemapproleroleid});
									while ( (pr_default.getStatus(9) != 101) )
									{
										A494UserMemAppRoleRoleId = P004N11_A494UserMemAppRoleRoleId[0];
										A493UserMemAppRoleAppId = P004N11_A493UserMemAppRoleAppId[0];
										A38UserId = P004N11_A38UserId[0];
										A1RepId = P004N11_A1RepId[0];
										AV96GXLvl571 = 1;
										/* Exit For each command. Update data (if necessary), close cursors & exit. */
										if (true) break;
									}
									pr_default.close(9);
									if ( AV96GXLvl571 == 0 )
									{
										AV57UserMemAppRole.Save();
										if ( ! AV57UserMemAppRole.Success() )
										{
											AV20Error = true;
											AV26Messages = AV57UserMemAppRole.GetMessages();
										}
										else
										{
											AV40nRegs = (short)(AV40nRegs+1);
										}
									}
									/* Exit For each command. Update data (if necessary), close cursors & exit. */
									if (true) break;
								}
								AV95GXV7 = (int)(AV95GXV7+1);
							}
							AV94GXV6 = (int)(AV94GXV6+1);
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			if ( ! AV20Error )
			{
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "RoleAppTypePrm"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "RoleAppTypePrm.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					AV73found = false;
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						// Only the role id is remapped. Repository, application type and
						// permission ids are used as exported, and the existence check below tests
						// all four before saving.
						AV11RoleAppTypePrm = new GAM.API.SdtRoleAppTypePrm(context);
						AV11RoleAppTypePrm.FromJSonString(AV25json);
						AV97GXV8 = 1;
						while ( AV97GXV8 <= AV64RoleCollection.Count )
						{
							AV65RoleMigration = ((GAM.API.SdtSDTRoleMigration)AV64RoleCollection.Item(AV97GXV8));
							if ( AV11RoleAppTypePrm.gxTpr_Roleid == AV65RoleMigration.gxTpr_Roleoldid )
							{
								AV11RoleAppTypePrm.gxTpr_Roleid = AV65RoleMigration.gxTpr_Rolenewid;
								AV98GXLvl628 = 0;
								/* Using cursor P004N12 */
								pr_default.execute(10, new Object[] {AV11RoleAppTypePrm.gxTpr_Repid, AV11RoleAppTypePrm.gxTpr_Roleid, AV11RoleAppTypePrm.gxTpr_Apptypeid, AV11RoleAppTypePrm.gxTpr_Apptypeprmid});
								while ( (pr_default.getStatus(10) != 101) )
								{
									A169AppTypePrmId = P004N12_A169AppTypePrmId[0];
									A328AppTypeId = P004N12_A328AppTypeId[0];
									A2RoleId = P004N12_A2RoleId[0];
									A1RepId = P004N12_A1RepId[0];
									A504RoleAppTypePrmAllItems = P004N12_A504RoleAppTypePrmAllItems[0];
									AV98GXLvl628 = 1;
									/* Exit For each command. Update data (if necessary), close cursors & exit. */
									if (true) break;
								}
								pr_default.close(10);
								if ( AV98GXLvl628 == 0 )
								{
									AV11RoleAppTypePrm.Save();
									if ( ! AV11RoleAppTypePrm.Success() )
									{
										AV20Error = true;
										AV26Messages = AV11RoleAppTypePrm.GetMessages();
									}
									else
									{
										AV40nRegs = (short)(AV40nRegs+1);
									}
								}
								/* Exit For each command. Update data (if necessary), close cursors & exit. */
								if (true) break;
							}
							AV97GXV8 = (int)(AV97GXV8+1);
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			if ( ! AV20Error )
			{
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( StringUtil.Concat( AV36MSG_SEPARATOR, " ", StringUtil.StringReplace( AV37MSG_START_IMPORT, "{0}", "RoleAppPrm"), " ", AV36MSG_SEPARATOR));
				AV22file_path = AV41PackageDirPath + "RoleAppPrm.json";
				AV45res = (short)(context.FileIOInstance.dfropen( AV22file_path, 9999, "", "\"", ""));
				AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
				if ( AV20Error )
				{
					AV21ErrorMsg = StringUtil.StringReplace( AV27MSG_CANT_OPEN_FILE, "{0}", AV22file_path);
				}
				AV40nRegs = 0;
				while ( ( context.FileIOInstance.dfrnext( ) == 0 ) && ! AV20Error )
				{
					GXt_int2 = (short)(context.FileIOInstance.dfrgtxt( out AV25json, 9999));
					AV45res = GXt_int2;
					AV20Error = (bool)(((AV45res==0) ? 0 : 1)!=0);
					if ( AV20Error )
					{
						AV21ErrorMsg = StringUtil.StringReplace( AV28MSG_CANT_READ_LINE, "{0}", AV22file_path);
					}
					AV73found = false;
					if ( ! ( AV20Error || String.IsNullOrEmpty(StringUtil.RTrim( AV25json)) ) )
					{
						AV77RoleAppPrm = new GAM.API.SdtRoleAppPrm(context);
						AV77RoleAppPrm.FromJSonString(AV25json);
						// The application id is replaced on every row with AV62AppId, unlike the
						// two application role stages, which keep application id 1.
						AV77RoleAppPrm.gxTpr_Appid = AV62AppId;
						AV99GXV9 = 1;
						while ( AV99GXV9 <= AV64RoleCollection.Count )
						{
							AV65RoleMigration = ((GAM.API.SdtSDTRoleMigration)AV64RoleCollection.Item(AV99GXV9));
							// The row is saved at the first mapping whose old role id matches,
							// with no existence check, and the break ends the scan. Rows with no
							// matching role mapping are never saved.
							if ( AV77RoleAppPrm.gxTpr_Roleid == AV65RoleMigration.gxTpr_Roleoldid )
							{
								AV77RoleAppPrm.gxTpr_Roleid = AV65RoleMigration.gxTpr_Rolenewid;
								AV77RoleAppPrm.Save();
								if ( ! AV77RoleAppPrm.Success() )
								{
									AV20Error = true;
									AV26Messages = AV77RoleAppPrm.GetMessages();
								}
								else
								{
									AV40nRegs = (short)(AV40nRegs+1);
								}
								/* Exit For each command. Update data (if necessary), close cursors & exit. */
								if (true) break;
							}
							AV99GXV9 = (int)(AV99GXV9+1);
						}
					}
				}
				AV45res = context.FileIOInstance.dfrclose();
				if ( ! AV20Error )
				{
					context.StatusMessage( AV32MSG_IMPORT_SUC);
					if ( AV40nRegs > 0 )
					{
						context.StatusMessage( StringUtil.StringReplace( AV29MSG_CANT_REGS_INS, "{0}", StringUtil.Trim( StringUtil.Str( (decimal)(AV40nRegs), 4, 0))));
					}
					else
					{
						context.StatusMessage( AV33MSG_NO_REGS_INS);
					}
				}
				else
				{
					context.StatusMessage( AV31MSG_IMPORT_ERR);
				}
			}
			// On success a last commit covers the RoleAppPrm stage. On failure no further commit
			// is made, and the branch below reports instead.
			if ( ! AV20Error )
			{
				context.CommitDataStores("DP_ImportGAMData");
				context.StatusMessage( "No errors found");
			}
			else
			{
				AV100GXV10 = 1;
				while ( AV100GXV10 <= AV26Messages.Count )
				{
					AV61Message = ((GAM.API.SdtMessages_Message)AV26Messages.Item(AV100GXV10));
					// Each message prints as its type number, its id and its description in the
					// pattern %1%2:%3. For example, type 1 with id X and description Y prints
					// 1X:Y.
					context.StatusMessage( StringUtil.Format( "%1%2:%3", StringUtil.LTrim( StringUtil.Str( (decimal)(AV61Message.gxTpr_Type), 2, 0)), AV61Message.gxTpr_Id, AV61Message.gxTpr_Description, "", "", "", "", "", ""));
					AV100GXV10 = (int)(AV100GXV10+1);
				}
				AV101GXV11 = 1;
				// The role and user mappings built before the failure are listed as well, with ids
				// formatted to at most 12 digits and left-trimmed, which shows which package ids
				// had already been matched or saved.
				while ( AV101GXV11 <= AV64RoleCollection.Count )
				{
					AV65RoleMigration = ((GAM.API.SdtSDTRoleMigration)AV64RoleCollection.Item(AV101GXV11));
					context.StatusMessage( StringUtil.Format( "Migated Role from %1 to %2", StringUtil.LTrim( StringUtil.Str( AV65RoleMigration.gxTpr_Roleoldid, 12, 0)), StringUtil.LTrim( StringUtil.Str( AV65RoleMigration.gxTpr_Rolenewid, 12, 0)), "", "", "", "", "", "", ""));
					AV101GXV11 = (int)(AV101GXV11+1);
				}
				AV102GXV12 = 1;
				while ( AV102GXV12 <= AV66UserCollection.Count )
				{
					AV67UserMigration = ((GAM.API.SdtSDTUserMigration)AV66UserCollection.Item(AV102GXV12));
					context.StatusMessage( StringUtil.Format( "Migated User from %1 to %2", StringUtil.LTrim( StringUtil.Str( AV67UserMigration.gxTpr_Useroldid, 12, 0)), StringUtil.LTrim( StringUtil.Str( AV67UserMigration.gxTpr_Usernewid, 12, 0)), "", "", "", "", "", "", ""));
					AV102GXV12 = (int)(AV102GXV12+1);
				}
			}
			// cleanup closes the connections only for an instance built by the standalone
			// constructor, then calls exitApplication.
			cleanup();
		}

		/// <summary>
		/// Opens and closes each of the thirteen package files in turn without reading them. Every
		/// file that does not open is reported by name and sets AV20Error, and the check goes on,
		/// so one run lists all missing files.
		/// </summary>
		protected void S111( )
		{
			/* 'CHECK INPUT FILES' Routine */
			context.StatusMessage( "Verifying package correctness.");
			context.StatusMessage( "Checking directory "+StringUtil.Trim( AV41PackageDirPath)+"...");
			AV22file_path = AV41PackageDirPath + "RoleAppPrm.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "RoleAppPrm.json"));
			}
			// dfrclose runs even when the open failed. Its result replaces AV45res, and the next
			// open overwrites it again, so only open results decide the error flag.
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "ApplicationRole.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "ApplicationRole.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "Users.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "Users.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "UserRepositories.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "UserRepositories.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "Repository.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "Repository.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "UserMemRoles.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "UserMemRoles.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "UserMemAppRoles.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "UserMemAppRoles.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "Applications.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "Applications.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "AppTypeAction.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "AppTypeAction.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "AppTypePermission.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "AppTypePermission.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "RoleAppTypePrm.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "RoleAppTypePrm.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "RoleMemRoles.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "RoleMemRoles.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
			AV22file_path = AV41PackageDirPath + "Role.json";
			AV45res = (short)(context.FileIOInstance.dfropen( StringUtil.Trim( AV22file_path), 9999, "", "\"", ""));
			if ( AV45res != 0 )
			{
				AV20Error = true;
				context.StatusMessage( StringUtil.StringReplace( AV30MSG_FILE_NOT_FOUND, "{0}", "Role.json"));
			}
			AV45res = context.FileIOInstance.dfrclose();
		}

		/// <summary>
		/// The cursors were already closed one by one right after each use in executePrivate.
		/// IsMain decides whether this instance owns the connections it would close.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Blanks every field and allocates the collections, SDT objects and one-element buffer
		/// arrays the run depends on. Later code assumes these objects exist, for example the
		/// old-key step when Repository.json gave no line.
		/// </summary>
		public override void initialize( )
		{
			AV35MSG_ROLLING_BACK_FAIL = "";
			AV27MSG_CANT_OPEN_FILE = "";
			AV28MSG_CANT_READ_LINE = "";
			AV37MSG_START_IMPORT = "";
			AV32MSG_IMPORT_SUC = "";
			AV29MSG_CANT_REGS_INS = "";
			AV33MSG_NO_REGS_INS = "";
			AV31MSG_IMPORT_ERR = "";
			AV38MSG_TRN_ERROR = "";
			AV39MSG_TRN_OK = "";
			AV34MSG_ROLLING_BACK = "";
			AV30MSG_FILE_NOT_FOUND = "";
			AV36MSG_SEPARATOR = "";
			AV21ErrorMsg = "";
			AV26Messages = new GxObjectCollection( context, "Messages.Message", "Genexus", "SdtMessages_Message", "GAM.API");
			AV41PackageDirPath = "";
			scmdbuf = "";
			// Each cursor column gets a one-element array. getResults writes the current row into
			// element 0, and executePrivate reads it from there after every fetch.
			P004N2_A1RepId = new int[1] ;
			P004N2_A201RepUpg = new string[] {""} ;
			P004N2_A200RepVer = new string[] {""} ;
			A201RepUpg = "";
			A200RepVer = "";
			AV75LocalKey = "";
			AV22file_path = "";
			AV25json = "";
			AV43Repository = new GAM.API.SdtRepository(context);
			AV74OldKey = "";
			AV14Application = new GAM.API.SdtApplication(context);
			P004N3_A310AppName = new string[] {""} ;
			P004N3_A1RepId = new int[1] ;
			P004N3_A131AppId = new long[1] ;
			A310AppName = "";
			GXt_char1 = "";
			AV68AppMigration = new GAM.API.SdtSDTApplicationMigration(context);
			AV70AppGUID = "";
			AV63Role = new GAM.API.SdtRole(context);
			P004N4_A15RoleDsc = new string[] {""} ;
			P004N4_A1RepId = new int[1] ;
			P004N4_A2RoleId = new long[1] ;
			A15RoleDsc = "";
			AV65RoleMigration = new GAM.API.SdtSDTRoleMigration(context);
			// Both mapping lists start empty on each execute call, so mappings never carry over
			// from an earlier run on the same instance.
			AV64RoleCollection = new GxObjectCollection( context, "SDTRoleMigration", "GAM", "SdtSDTRoleMigration", "GAM.API");
			AV55User = new GAM.API.SdtUser(context);
			P004N5_A40UserName = new string[] {""} ;
			P004N5_A358UserAutTypeName = new string[] {""} ;
			P004N5_A38UserId = new long[1] ;
			A40UserName = "";
			A358UserAutTypeName = "";
			AV67UserMigration = new GAM.API.SdtSDTUserMigration(context);
			AV66UserCollection = new GxObjectCollection( context, "SDTUserMigration", "GAM", "SdtSDTUserMigration", "GAM.API");
			AV76UserPwd = "";
			AV59UserRepository = new GAM.API.SdtUserRepository(context);
			P004N6_A1RepId = new int[1] ;
			P004N6_A38UserId = new long[1] ;
			P004N6_A440UserRepCreUser = new string[] {""} ;
			P004N6_n440UserRepCreUser = new bool[] {false} ;
			A440UserRepCreUser = "";
			AV46RoleMemRole = new GAM.API.SdtRoleMemRole(context);
			AV58UserMemRole = new GAM.API.SdtUserMemRole(context);
			P004N7_A78UserMemRoleRoleId = new int[1] ;
			P004N7_A1RepId = new int[1] ;
			P004N7_A38UserId = new long[1] ;
			AV19AppTypeAction = new GAM.API.SdtAppTypeAction(context);
			P004N8_A322AppTypeActId = new long[1] ;
			P004N8_A328AppTypeId = new long[1] ;
			P004N8_A1RepId = new int[1] ;
			AV9AppTypePermission = new GAM.API.SdtAppTypePermission(context);
			P004N9_A169AppTypePrmId = new long[1] ;
			P004N9_A328AppTypeId = new long[1] ;
			P004N9_A1RepId = new int[1] ;
			AV15ApplicationRole = new GAM.API.SdtApplicationRole(context);
			P004N10_A488AppRoleRoleId = new long[1] ;
			P004N10_A487AppRoleAppId = new long[1] ;
			P004N10_A1RepId = new int[1] ;
			P004N10_A489AppRoleCreDate = new DateTime[] {DateTime.MinValue} ;
			P004N10_n489AppRoleCreDate = new bool[] {false} ;
			A489AppRoleCreDate = DateTime.MinValue;
			AV57UserMemAppRole = new GAM.API.SdtUserMemAppRole(context);
			P004N11_A494UserMemAppRoleRoleId = new long[1] ;
			P004N11_A493UserMemAppRoleAppId = new long[1] ;
			P004N11_A38UserId = new long[1] ;
			P004N11_A1RepId = new int[1] ;
			AV11RoleAppTypePrm = new GAM.API.SdtRoleAppTypePrm(context);
			P004N12_A169AppTypePrmId = new long[1] ;
			P004N12_A328AppTypeId = new long[1] ;
			P004N12_A2RoleId = new long[1] ;
			P004N12_A1RepId = new int[1] ;
			P004N12_A504RoleAppTypePrmAllItems = new bool[] {false} ;
			AV77RoleAppPrm = new GAM.API.SdtRoleAppPrm(context);
			AV61Message = new GAM.API.SdtMessages_Message(context);
			// The buffer groups are listed in cursor order. Group n must match def[n] and case n
			// of getResults in brivotor__default column by column, so reordering one of the three
			// without the others would put values into the wrong arrays or fail their casts.
			pr_default = new DataStoreProvider(context, new brivotor__default(),
				new Object[][] {
					new Object[] {
					P004N2_A1RepId, P004N2_A201RepUpg, P004N2_A200RepVer
					}
					, new Object[] {
					P004N3_A310AppName, P004N3_A1RepId, P004N3_A131AppId
					}
					, new Object[] {
					P004N4_A15RoleDsc, P004N4_A1RepId, P004N4_A2RoleId
					}
					, new Object[] {
					P004N5_A40UserName, P004N5_A358UserAutTypeName, P004N5_A38UserId
					}
					, new Object[] {
					P004N6_A1RepId, P004N6_A38UserId, P004N6_A440UserRepCreUser, P004N6_n440UserRepCreUser
					}
					, new Object[] {
					P004N7_A78UserMemRoleRoleId, P004N7_A1RepId, P004N7_A38UserId
					}
					, new Object[] {
					P004N8_A322AppTypeActId, P004N8_A328AppTypeId, P004N8_A1RepId
					}
					, new Object[] {
					P004N9_A169AppTypePrmId, P004N9_A328AppTypeId, P004N9_A1RepId
					}
					, new Object[] {
					P004N10_A488AppRoleRoleId, P004N10_A487AppRoleAppId, P004N10_A1RepId, P004N10_A489AppRoleCreDate, P004N10_n489AppRoleCreDate
					}
					, new Object[] {
					P004N11_A494UserMemAppRoleRoleId, P004N11_A493UserMemAppRoleAppId, P004N11_A38UserId, P004N11_A1RepId
					}
					, new Object[] {
					P004N12_A169AppTypePrmId, P004N12_A328AppTypeId, P004N12_A2RoleId, P004N12_A1RepId, P004N12_A504RoleAppTypePrmAllItems
					}
				}
			);
			// Clears the context's error code before the run begins.
			context.Gx_err = 0;
		}

		/// <summary>
		/// Result code of the last file call. Opens and reads count as successful only when it is
		/// 0.
		/// </summary>
		private short AV45res ;
		/// <summary>
		/// Number of records saved in the current stage. It is reset when each stage begins and
		/// printed in that stage's report.
		/// </summary>
		private short AV40nRegs ;
		/// <summary>
		/// Found flags for the existence queries. Each is set to 0 before its query and to 1 when a
		/// row is fetched, and a 0 after the query is what allows the save.
		/// </summary>
		private short AV82GXLvl134 ;
		private short AV83GXLvl190 ;
		private short AV85GXLvl250 ;
		private short AV89GXLvl355 ;
		private short AV90GXLvl409 ;
		private short AV91GXLvl457 ;
		private short AV93GXLvl511 ;
		private short AV96GXLvl571 ;
		private short AV98GXLvl628 ;
		private short GXt_int2 ;
		private int A1RepId ;
		/// <summary>
		/// Loop positions over the GeneXus collections run from 1 to Count inclusive, because Item
		/// takes positions starting at 1.
		/// </summary>
		private int AV84GXV1 ;
		private int AV86GXV2 ;
		private int AV87GXV3 ;
		private int AV88GXV4 ;
		private int A78UserMemRoleRoleId ;
		private int AV92GXV5 ;
		private int AV94GXV6 ;
		private int AV95GXV7 ;
		private int AV97GXV8 ;
		private int AV99GXV9 ;
		private int AV100GXV10 ;
		private int AV101GXV11 ;
		private int AV102GXV12 ;
		private long A131AppId ;
		/// <summary>
		/// Id assigned to the application saved in the Applications stage. It keeps its default
		/// until that save succeeds.
		/// </summary>
		private long AV62AppId ;
		private long A2RoleId ;
		private long A38UserId ;
		private long A322AppTypeActId ;
		private long A328AppTypeId ;
		private long A169AppTypePrmId ;
		private long A488AppRoleRoleId ;
		private long A487AppRoleAppId ;
		private long A494UserMemAppRoleRoleId ;
		private long A493UserMemAppRoleAppId ;
		private string AV60TargetDirPath ;
		/// <summary>
		/// Name the imported application is stored under. It is also the value the duplicate-name
		/// query checks.
		/// </summary>
		private string AV71AppName ;
		private string AV35MSG_ROLLING_BACK_FAIL ;
		private string AV27MSG_CANT_OPEN_FILE ;
		private string AV28MSG_CANT_READ_LINE ;
		private string AV37MSG_START_IMPORT ;
		private string AV32MSG_IMPORT_SUC ;
		private string AV29MSG_CANT_REGS_INS ;
		private string AV33MSG_NO_REGS_INS ;
		private string AV31MSG_IMPORT_ERR ;
		private string AV38MSG_TRN_ERROR ;
		private string AV39MSG_TRN_OK ;
		private string AV34MSG_ROLLING_BACK ;
		private string AV30MSG_FILE_NOT_FOUND ;
		private string AV36MSG_SEPARATOR ;
		private string AV21ErrorMsg ;
		private string AV41PackageDirPath ;
		private string scmdbuf ;
		private string A201RepUpg ;
		private string A200RepVer ;
		/// <summary>
		/// Key derived from the first stored repository row. New users' passwords are encrypted
		/// with it.
		/// </summary>
		private string AV75LocalKey ;
		private string AV22file_path ;
		private string AV25json ;
		/// <summary>
		/// Key derived from the repository described in Repository.json. New users' passwords are
		/// decrypted with it.
		/// </summary>
		private string AV74OldKey ;
		private string A310AppName ;
		private string GXt_char1 ;
		private string AV70AppGUID ;
		private string A15RoleDsc ;
		private string A358UserAutTypeName ;
		private string AV76UserPwd ;
		private DateTime A489AppRoleCreDate ;
		private bool AV44RepositoryAlreadyExists ;
		private bool AV24IsCommitSended ;
		/// <summary>
		/// Shared error flag. It is ORed with results only by the Repository.json open, overwritten
		/// by every later open and read, and set by any failed save.
		/// </summary>
		private bool AV20Error ;
		private bool returnInSub ;
		private bool n440UserRepCreUser ;
		private bool n489AppRoleCreDate ;
		private bool AV73found ;
		private bool A504RoleAppTypePrmAllItems ;
		private string A40UserName ;
		private string A440UserRepCreUser ;
		private IGxDataStore dsDefault ;
		/// <summary>
		/// Provider for the eleven cursors. The cursor number passed to execute, getStatus,
		/// readNext and close is the position in brivotor__default's def array.
		/// </summary>
		private IDataStoreProvider pr_default ;
		private int[] P004N2_A1RepId ;
		private string[] P004N2_A201RepUpg ;
		private string[] P004N2_A200RepVer ;
		private string[] P004N3_A310AppName ;
		private int[] P004N3_A1RepId ;
		private long[] P004N3_A131AppId ;
		private string[] P004N4_A15RoleDsc ;
		private int[] P004N4_A1RepId ;
		private long[] P004N4_A2RoleId ;
		private string[] P004N5_A40UserName ;
		private string[] P004N5_A358UserAutTypeName ;
		private long[] P004N5_A38UserId ;
		private int[] P004N6_A1RepId ;
		private long[] P004N6_A38UserId ;
		private string[] P004N6_A440UserRepCreUser ;
		private bool[] P004N6_n440UserRepCreUser ;
		private int[] P004N7_A78UserMemRoleRoleId ;
		private int[] P004N7_A1RepId ;
		private long[] P004N7_A38UserId ;
		private long[] P004N8_A322AppTypeActId ;
		private long[] P004N8_A328AppTypeId ;
		private int[] P004N8_A1RepId ;
		private long[] P004N9_A169AppTypePrmId ;
		private long[] P004N9_A328AppTypeId ;
		private int[] P004N9_A1RepId ;
		private long[] P004N10_A488AppRoleRoleId ;
		private long[] P004N10_A487AppRoleAppId ;
		private int[] P004N10_A1RepId ;
		private DateTime[] P004N10_A489AppRoleCreDate ;
		private bool[] P004N10_n489AppRoleCreDate ;
		private long[] P004N11_A494UserMemAppRoleRoleId ;
		private long[] P004N11_A493UserMemAppRoleAppId ;
		private long[] P004N11_A38UserId ;
		private int[] P004N11_A1RepId ;
		private long[] P004N12_A169AppTypePrmId ;
		private long[] P004N12_A328AppTypeId ;
		private long[] P004N12_A2RoleId ;
		private int[] P004N12_A1RepId ;
		private bool[] P004N12_A504RoleAppTypePrmAllItems ;
		[ObjectCollection(ItemType=typeof( SdtMessages_Message ))]
		private IGxCollection AV26Messages ;
		[ObjectCollection(ItemType=typeof( SdtSDTRoleMigration ))]
		private IGxCollection AV64RoleCollection ;
		[ObjectCollection(ItemType=typeof( SdtSDTUserMigration ))]
		private IGxCollection AV66UserCollection ;
		private SdtAppTypePermission AV9AppTypePermission ;
		private SdtMessages_Message AV61Message ;
		private SdtRoleAppTypePrm AV11RoleAppTypePrm ;
		private SdtSDTApplicationMigration AV68AppMigration ;
		private SdtApplication AV14Application ;
		private SdtApplicationRole AV15ApplicationRole ;
		private SdtAppTypeAction AV19AppTypeAction ;
		private SdtRepository AV43Repository ;
		private SdtRole AV63Role ;
		private SdtSDTRoleMigration AV65RoleMigration ;
		private SdtRoleMemRole AV46RoleMemRole ;
		private SdtUser AV55User ;
		private SdtSDTUserMigration AV67UserMigration ;
		private SdtUserMemAppRole AV57UserMemAppRole ;
		private SdtUserMemRole AV58UserMemRole ;
		private SdtUserRepository AV59UserRepository ;
		private SdtRoleAppPrm AV77RoleAppPrm ;
	}

	/// <summary>
	/// Describes the eleven cursors brivotor runs and copies each fetched row into the buffer
	/// arrays that brivotor registered for that cursor.
	/// </summary>
	public class brivotor__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// The position of each cursor in this array is the cursor number brivotor passes to
		/// pr_default.
		/// </summary>
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
				new ForEachCursor(def[0])
				,new ForEachCursor(def[1])
				,new ForEachCursor(def[2])
				,new ForEachCursor(def[3])
				,new ForEachCursor(def[4])
				,new ForEachCursor(def[5])
				,new ForEachCursor(def[6])
				,new ForEachCursor(def[7])
				,new ForEachCursor(def[8])
				,new ForEachCursor(def[9])
				,new ForEachCursor(def[10])
			};
		}

		/// <summary>
		/// Static, so it is built once and then shared by every instance, since cursorDefinitions
		/// fills it only while it is null.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 // The ? parameters of each statement are bound in the order of the Object array
				 // brivotor passes to execute. For example, P004N4 takes the repository id first
				 // and the role description second.
				 def = new CursorDef[] {
					 new ForEachCursorDef("P004N2", "SELECT ![RepId], RepUpg, RepVer FROM ![REPOSITORY] ORDER BY ![RepId]  ,FOR UPDATE OF ![REPOSITORY]",true, GxErrorMask.GX_NOMASK, true, this,100,0,false )
					, new ForEachCursorDef("P004N3", "SELECT AppName, RepId, AppId FROM ![APPLICATION] WHERE AppName = ?  ,FOR UPDATE OF ![APPLICATION]",true, GxErrorMask.GX_NOMASK, true, this,0,0,false )
					, new ForEachCursorDef("P004N4", "SELECT ![RoleDsc], RepId, RoleId FROM ![ROLE] WHERE (RepId = ?) AND (RoleDsc = ( ?)) ORDER BY RepId, RoleDsc  ,FOR UPDATE OF ![ROLE]",true, GxErrorMask.GX_NOMASK, true, this,0,0,false )
					, new ForEachCursorDef("P004N5", "SELECT T1.[UserName], T1.[UserAutTypeName], T1.[UserId] FROM ([USER] T1 INNER JOIN [AUTHENTICATIONTYPE] T2 ON T2.[UserAutTypeName] = T1.[UserAutTypeName]) WHERE T1.[UserAutTypeName] = ( ?) and T1.[UserName] = ( ?) ORDER BY T1.[UserAutTypeName], T1.[UserName] ,FOR UPDATE OF [USER],[AUTHENTICATIONTYPE]",true, GxErrorMask.GX_NOMASK, true, this,0,0,false )
					, new ForEachCursorDef("P004N6", "SELECT RepId, UserId, UserRepCreUser FROM [USERREPOSITORY] WHERE (UserId = ?) AND (RepId = ?) ORDER BY UserId, RepId ,FOR UPDATE OF [USERREPOSITORY]",true, GxErrorMask.GX_NOMASK, true, this,0,0,false )
					, new ForEachCursorDef("P004N7", "SELECT RoleId, RepId, UserId FROM [USERMEMROLE] WHERE (UserId = ?) AND (RepId = ?) AND (RoleId = ?) ORDER BY UserId, RepId, RoleId ,FOR UPDATE OF [USERMEMROLE]",true, GxErrorMask.GX_NOMASK, true, this,0,0,false )
					, new ForEachCursorDef("P004N8", "SELECT AppTypeActId, AppTypeId, RepId FROM ![APPTYPEACTION] WHERE (RepId = ?) AND (AppTypeId = ?) AND (AppTypeActId = ?) ORDER BY RepId, AppTypeId, AppTypeActId ,FOR UPDATE OF ![APPTYPEACTION]",true, GxErrorMask.GX_NOMASK, true, this,0,0,false )
					, new ForEachCursorDef("P004N9", "SELECT AppTypePrmId, AppTypeId, RepId FROM ![APPTYPEPERMISSION] WHERE (RepId = ?) AND (AppTypeId = ?) AND (AppTypePrmId = ?) ORDER BY RepId, AppTypeId, AppTypePrmId ,FOR UPDATE OF ![APPTYPEPERMISSION]",true, GxErrorMask.GX_NOMASK, true, this,0,0,false )
					, new ForEachCursorDef("P004N10", "SELECT RoleId, AppId, RepId, AppRoleCreDate FROM ![APPLICATIONROLE] WHERE (RepId = ?) AND (AppId = ?) AND (RoleId = ?) ORDER BY RepId, AppId, RoleId ,FOR UPDATE OF ![APPLICATIONROLE]",true, GxErrorMask.GX_NOMASK, true, this,0,0,false )
					, new ForEachCursorDef("P004N11", "SELECT RoleId, AppId, UserId, RepId FROM [USERMEMAPPROLE] WHERE (UserId = ?) AND (RepId = ?) AND (AppId = ?) AND (RoleId = ?) ORDER BY UserId, RepId, AppId, RoleId ,FOR UPDATE OF [USERMEMAPPROLE]",true, GxErrorMask.GX_NOMASK, true, this,0,0,false )
					, new ForEachCursorDef("P004N12", "SELECT AppTypePrmId, AppTypeId, RoleId, RepId, RoleAppTypePrmAllItems FROM ![ROLEAPPTYPEPRM] WHERE (RepId = ?) AND (RoleId = ?) AND (AppTypeId = ?) AND (AppTypePrmId = ?) ORDER BY RepId, RoleId, AppTypeId, AppTypePrmId ,FOR UPDATE OF ![ROLEAPPTYPEPRM]",true, GxErrorMask.GX_NOMASK, true, this,0,0,false )
				};
			}
		}

		/// <summary>
		/// Column ordinals start at 1. Each case writes exactly the columns of its cursor's SELECT,
		/// in order, into element 0 of the matching buffer array.
		/// </summary>
		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					case 0 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((string[]) buf[1])[0] = rslt.getString(2, 1);
						((string[]) buf[2])[0] = rslt.getString(3, 1);
						return;
					case 1 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((long[]) buf[2])[0] = rslt.getLong(3);
						return;
					case 2 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((long[]) buf[2])[0] = rslt.getLong(3);
						return;
					case 3 :
						((string[]) buf[0])[0] = rslt.getVarchar(1);
						((string[]) buf[1])[0] = rslt.getVarchar(2);
						((long[]) buf[2])[0] = rslt.getLong(3);
						return;
					// UserRepCreUser is read as text, and wasNull on the same column then stores
					// in the next array whether it was null. Case 8 does the same for
					// AppRoleCreDate.
					case 4 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((long[]) buf[1])[0] = rslt.getLong(2);
						((string[]) buf[2])[0] = rslt.getVarchar(3);
						((bool[]) buf[3])[0] = rslt.wasNull(3);
						return;
					case 5 :
						((int[]) buf[0])[0] = rslt.getInt(1);
						((int[]) buf[1])[0] = rslt.getInt(2);
						((long[]) buf[2])[0] = rslt.getLong(3);
						return;
					case 6 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((long[]) buf[1])[0] = rslt.getLong(2);
						((int[]) buf[2])[0] = rslt.getInt(3);
						return;
					case 7 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((long[]) buf[1])[0] = rslt.getLong(2);
						((int[]) buf[2])[0] = rslt.getInt(3);
						return;
					case 8 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((long[]) buf[1])[0] = rslt.getLong(2);
						((int[]) buf[2])[0] = rslt.getInt(3);
						((DateTime[]) buf[3])[0] = rslt.getGXDateTime(4);
						((bool[]) buf[4])[0] = rslt.wasNull(4);
						return;
					case 9 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((long[]) buf[1])[0] = rslt.getLong(2);
						((long[]) buf[2])[0] = rslt.getLong(3);
						((int[]) buf[3])[0] = rslt.getInt(4);
						return;
					// The fifth column is read as a boolean into the last buffer array of cursor
					// 10.
					case 10 :
						((long[]) buf[0])[0] = rslt.getLong(1);
						((long[]) buf[1])[0] = rslt.getLong(2);
						((long[]) buf[2])[0] = rslt.getLong(3);
						((int[]) buf[3])[0] = rslt.getInt(4);
						((bool[]) buf[4])[0] = rslt.getBool(5);
						return;
			}
		}

	}

}
