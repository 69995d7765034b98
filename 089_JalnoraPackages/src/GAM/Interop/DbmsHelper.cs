// Stand-in: the GAM database programs (the GAM API generated for each DBMS, which initialise the GAM metadata,
// create repositories, register applications and permissions on the GAM database) are not on this machine,
// except the MySQL variant's repository creation (112/160's gamrepositorynewinternal), which the MySQL helper
// runs. Each other operation answers that the GAM program for its DBMS is missing, so the integrated security
// service reports the step as failed (as it does when the program fails).
using System;
using System.Collections;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Gam.Interop;
using GeneXus.Utils;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Packages.GAM.Interop
{
	/// <summary>The repository created on the GAM database: its administrator and connection users and its connection file.</summary>
	public interface IGAMSdtRepositoryCreateNewSDT
	{
		/// <summary>
		/// The MySQL helper's CreatedRepository returns the four user values from the creation
		/// request it built, so they echo the arguments that were passed in rather than anything
		/// read back from the database.
		/// </summary>
		string AdministratorUserName { get; }
		string AdministratorUserPassword { get; }
		string ConnectionUserName { get; }
		string ConnectionUserPassword { get; }
		/// <summary>
		/// Only the MySQL helper fills this, from the connection file that the repository creation
		/// program returned.
		/// </summary>
		string ConnectionFileContent { get; }
	}

	/// <summary>An application registered in the GAM repository: its object's key and its client id, secret and key.</summary>
	public interface IGAMSdtApplicationSDRegistrationInfo
	{
		/// <summary>
		/// ApplicationGuid is meant to match the key of a registered application's object, as the
		/// summary above describes; the three security values pair with it.
		/// </summary>
		string ApplicationGuid { get; }
		string SecurityClientId { get; }
		string SecurityClientSecret { get; }
		string SecurityClientEncryptionKey { get; }
	}

	/// <summary>
	/// Base class for one helper per DBMS. Each subclass only fixes the DbmsEnum it passes to the
	/// base constructor, and MySQLExecutionHelper alone overrides an operation:
	/// ExecuteRepositoryCreation, the only virtual one. The other operations report failure through
	/// their out parameters, or throw InvalidOperationException in the two void permission and
	/// cache operations, with a message that names the GAM program and the DBMS.
	/// </summary>
	internal abstract class DbmsHelper
	{
		/// <summary>
		/// One application handed to ExecuteApplicationRegistration through an enumerator. These
		/// are plain settable values and nothing here checks them.
		/// </summary>
		internal class GAMApplication
		{
			public object KBObject { get; set; }
			public string Name { get; set; }
			public string ObjGuid { get; set; }
			public bool EnableAnonymousUser { get; set; }
			public string Id { get; set; }
			public string Secret { get; set; }
		}

		/// <summary>
		/// Protected, so only the subclasses below create helpers, and each one fixes Dbms for
		/// every message the helper builds.
		/// </summary>
		protected DbmsHelper(KBModel environmentModel, DbmsEnum dbms)
		{
			EnvironmentModel = environmentModel;
			Dbms = dbms;
		}

		protected KBModel EnvironmentModel { get; private set; }
		protected DbmsEnum Dbms { get; private set; }

		/// <summary>
		/// Builds the message that every failing operation uses. For example, the MySQL helper
		/// asking for the InitGamData program gives "The GAM program &lt;its GetPrgName name&gt;
		/// for MySql is not available.", because string.Format writes the enum member's name.
		/// </summary>
		private string MissingProgram(InteropServices.ProgramNames program)
		{
			return string.Format("The GAM program {0} for {1} is not available.", InteropServices.Services.GetPrgName(program), Dbms);
		}

		/// <summary>
		/// Wraps that single message in a new collection, so callers that expect an IGxCollection
		/// get exactly one entry, which DisplayMessages can print.
		/// </summary>
		private IGxCollection Errors(InteropServices.ProgramNames program)
		{
			GxSimpleCollection errors = new GxSimpleCollection();
			errors.Add(MissingProgram(program));
			return errors;
		}

		/// <summary>
		/// Always returns false, with connectionFileContent null, so callers must test the result
		/// before they use the content. repositoryId is not read.
		/// </summary>
		public bool GetConnectionFileContent(string repositoryId, out string connectionFileContent, out IGxCollection errors)
		{
			connectionFileContent = null;
			errors = Errors(InteropServices.ProgramNames.WWConnectionFile);
			return false;
		}

		/// <summary>
		/// Unlike the collection-based operations, this one reports through a bool and a plain
		/// string. success is always false and none of the inputs are read.
		/// </summary>
		public void ExecuteMetadataInitialization(string repositoryId, string name, string description, string adminUserName, string adminUserPassword,
			string connectionUserName, string connectionUserPassword, out bool success, out string errors)
		{
			success = false;
			errors = MissingProgram(InteropServices.ProgramNames.InitGamData);
		}

		/// <summary>
		/// The base version reports failure with repository null. MySQLExecutionHelper overrides it
		/// to run the real creation.
		/// </summary>
		public virtual bool ExecuteRepositoryCreation(string repositoryId, string name, string description, string adminUserName, string adminUserPassword,
			string connectionUserName, string connectionUserPassword, out IGAMSdtRepositoryCreateNewSDT repository, out IGxCollection errors)
		{
			repository = null;
			errors = Errors(InteropServices.ProgramNames.InitGamData);
			return false;
		}

		/// <summary>
		/// Names the GetAppByRepo program in its error. The arguments are not read and the result
		/// is always false.
		/// </summary>
		public bool ExecuteApplicationCreation(string repositoryId, string applicationId, KBModel environmentModel, out IGxCollection errors)
		{
			errors = Errors(InteropServices.ProgramNames.GetAppByRepo);
			return false;
		}

		/// <summary>
		/// entries is a new empty list rather than null, so a caller can iterate it even after a
		/// failure. The applications enumerator is never advanced.
		/// </summary>
		public bool ExecuteApplicationRegistration(string repositoryId, IEnumerator<GAMApplication> applications,
			out IList<IGAMSdtApplicationSDRegistrationInfo> entries, out IGxCollection errors)
		{
			entries = new List<IGAMSdtApplicationSDRegistrationInfo>();
			errors = Errors(InteropServices.ProgramNames.GetAppByRepo);
			return false;
		}

		/// <summary>
		/// Throws instead of returning a result, so a caller has to catch InvalidOperationException
		/// to go on after this step.
		/// </summary>
		public void ExecuteCreateApplicationsPermissions(string repositoryId, string securityDirectory)
		{
			throw new InvalidOperationException(MissingProgram(InteropServices.ProgramNames.ImportData));
		}

		/// <summary>
		/// Also throws, naming the ConnectAsAdministrator program.
		/// </summary>
		public void ExecuteDeleteRepositoryCache(string repositoryId, KBModel environmentModel)
		{
			throw new InvalidOperationException(MissingProgram(InteropServices.ProgramNames.ConnectAsAdministrator));
		}

		/// <summary>
		/// Prints the messages at Error level.
		/// </summary>
		public void DisplayMessages(IGxCollection messages, int indent)
		{
			DisplayMessages(messages, indent, MessageLevel.Error);
		}

		/// <summary>
		/// A null collection prints nothing. Each message is prefixed with one tab per indent step,
		/// so indent 2 gives two tabs. Warning goes to warning lines and any other level goes to
		/// error lines, with each message's ToString text.
		/// </summary>
		public void DisplayMessages(IGxCollection messages, int indent, MessageLevel level)
		{
			if (messages == null)
				return;
			string prefix = new string('\t', indent);
			foreach (object message in (IEnumerable)messages)
			{
				if (level == MessageLevel.Warning)
					CommonServices.Output.AddWarningLine(prefix + message);
				else
					CommonServices.Output.AddErrorLine(prefix + message);
			}
		}
	}

	internal class SQLServerExecutionHelper : DbmsHelper
	{
		/// <summary>
		/// SQL Server's helper, whose messages read "for SQLServer".
		/// </summary>
		public SQLServerExecutionHelper(KBModel environmentModel) : base(environmentModel, DbmsEnum.SQLServer) { }
	}

	/// <summary>
	/// Passes the same DbmsEnum.SQLServer as the plain SQL Server helper, so its messages cannot be
	/// told apart from that helper's.
	/// </summary>
	internal class SQLServerAzureExecutionHelper : DbmsHelper
	{
		public SQLServerAzureExecutionHelper(KBModel environmentModel) : base(environmentModel, DbmsEnum.SQLServer) { }
	}

	internal class MySQLExecutionHelper : DbmsHelper
	{
		public MySQLExecutionHelper(KBModel environmentModel) : base(environmentModel, DbmsEnum.MySql) { }

		/// <summary>The repository as the MySQL GAM API created it: the users it was given or took by default, and its connection file.</summary>
		private sealed class CreatedRepository : IGAMSdtRepositoryCreateNewSDT
		{
			/// <summary>
			/// The request is kept because the user names and passwords are read back from it,
			/// while m_Created supplies only the connection file.
			/// </summary>
			private readonly Jalnora.Security.API.MySQL.SdtRepositoryCreateSDT m_Create;
			private readonly Jalnora.Security.API.MySQL.SdtRepositoryCreateNewSDT m_Created;

			public CreatedRepository(Jalnora.Security.API.MySQL.SdtRepositoryCreateSDT create, Jalnora.Security.API.MySQL.SdtRepositoryCreateNewSDT created)
			{
				m_Create = create;
				m_Created = created;
			}

			/// <summary>
			/// All four user properties read the request object, not the program's answer.
			/// </summary>
			public string AdministratorUserName { get { return m_Create.gxTpr_Administratorusername; } }
			public string AdministratorUserPassword { get { return m_Create.gxTpr_Administratoruserpassword; } }
			public string ConnectionUserName { get { return m_Create.gxTpr_Connectionusername; } }
			public string ConnectionUserPassword { get { return m_Create.gxTpr_Connectionuserpassword; } }
			public string ConnectionFileContent { get { return m_Created.gxTpr_Connectionfile; } }
		}

		/// <summary>
		/// The MySQL GAM API's repository creation (gamrepositorynewinternal, with roles and security policies) on the GAM
		/// database its data store names: the repository's namespace is the environment's repository id.
		/// </summary>
		public override bool ExecuteRepositoryCreation(string repositoryId, string name, string description, string adminUserName, string adminUserPassword,
			string connectionUserName, string connectionUserPassword, out IGAMSdtRepositoryCreateNewSDT repository, out IGxCollection errors)
		{
			// Each creation builds its own GxContext for the request SDT.
			Jalnora.Security.API.MySQL.SdtRepositoryCreateSDT create = new Jalnora.Security.API.MySQL.SdtRepositoryCreateSDT(new GeneXus.Application.GxContext());
			create.gxTpr_Namespace = repositoryId;
			create.gxTpr_Name = name;
			create.gxTpr_Description = description;
			create.gxTpr_Administratorusername = adminUserName;
			create.gxTpr_Administratoruserpassword = adminUserPassword;
			create.gxTpr_Connectionusername = connectionUserName;
			create.gxTpr_Connectionuserpassword = connectionUserPassword;

			Jalnora.Security.API.MySQL.SdtRepositoryCreateNewSDT created;
			bool isOK;
			GXBaseCollection<Jalnora.Security.API.MySQL.SdtErrorSDT> messages;
			// Runs the MySQL GAM API's repository creation with the request; it answers the
			// created repository, a success flag and its error SDTs.
			new Jalnora.Security.API.MySQL.gamrepositorynewinternal().execute(create, true, true, out created, out isOK, out messages);

			// errors gets the text of every message the program returned, whatever isOK is. Only a
			// successful call yields a repository, and on failure repository is null.
			GxSimpleCollection errorMessages = new GxSimpleCollection();
			foreach (Jalnora.Security.API.MySQL.SdtErrorSDT message in messages)
				errorMessages.Add(message.gxTpr_Message);
			errors = errorMessages;
			repository = isOK ? new CreatedRepository(create, created) : null;
			return isOK;
		}
	}

	internal class Db2ISeriesExecutionHelper : DbmsHelper
	{
		public Db2ISeriesExecutionHelper(KBModel environmentModel) : base(environmentModel, DbmsEnum.Db2ISeries) { }
	}

	internal class Db2UdbExecutionHelper : DbmsHelper
	{
		public Db2UdbExecutionHelper(KBModel environmentModel) : base(environmentModel, DbmsEnum.Db2Udb) { }
	}

	internal class InformixExecutionHelper : DbmsHelper
	{
		public InformixExecutionHelper(KBModel environmentModel) : base(environmentModel, DbmsEnum.Informix) { }
	}

	internal class OracleExecutionHelper : DbmsHelper
	{
		public OracleExecutionHelper(KBModel environmentModel) : base(environmentModel, DbmsEnum.Oracle7) { }
	}

	internal class PostgreSQLExecutionHelper : DbmsHelper
	{
		public PostgreSQLExecutionHelper(KBModel environmentModel) : base(environmentModel, DbmsEnum.PostgreSQL) { }
	}
}
