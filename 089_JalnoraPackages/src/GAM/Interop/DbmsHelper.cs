// Stand-in: the GAM database programs (the GAM API generated for each DBMS, which initialise the GAM metadata,
// create repositories, register applications and permissions on the GAM database) are not on this machine.
// Each helper names its DBMS; every operation answers that the GAM program for it is missing, so the
// integrated security service reports the step as failed (as it does when the program fails).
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
		string AdministratorUserName { get; }
		string AdministratorUserPassword { get; }
		string ConnectionUserName { get; }
		string ConnectionUserPassword { get; }
		string ConnectionFileContent { get; }
	}

	/// <summary>An application registered in the GAM repository: its object's key and its client id, secret and key.</summary>
	public interface IGAMSdtApplicationSDRegistrationInfo
	{
		string ApplicationGuid { get; }
		string SecurityClientId { get; }
		string SecurityClientSecret { get; }
		string SecurityClientEncryptionKey { get; }
	}

	internal abstract class DbmsHelper
	{
		internal class GAMApplication
		{
			public object KBObject { get; set; }
			public string Name { get; set; }
			public string ObjGuid { get; set; }
			public bool EnableAnonymousUser { get; set; }
			public string Id { get; set; }
			public string Secret { get; set; }
		}

		protected DbmsHelper(KBModel environmentModel, DbmsEnum dbms)
		{
			EnvironmentModel = environmentModel;
			Dbms = dbms;
		}

		protected KBModel EnvironmentModel { get; private set; }
		protected DbmsEnum Dbms { get; private set; }

		private string MissingProgram(InteropServices.ProgramNames program)
		{
			return string.Format("The GAM program {0} for {1} is not available.", InteropServices.Services.GetPrgName(program), Dbms);
		}

		private IGxCollection Errors(InteropServices.ProgramNames program)
		{
			GxSimpleCollection errors = new GxSimpleCollection();
			errors.Add(MissingProgram(program));
			return errors;
		}

		public bool GetConnectionFileContent(string repositoryId, out string connectionFileContent, out IGxCollection errors)
		{
			connectionFileContent = null;
			errors = Errors(InteropServices.ProgramNames.WWConnectionFile);
			return false;
		}

		public void ExecuteMetadataInitialization(string repositoryId, string name, string description, string adminUserName, string adminUserPassword,
			string connectionUserName, string connectionUserPassword, out bool success, out string errors)
		{
			success = false;
			errors = MissingProgram(InteropServices.ProgramNames.InitGamData);
		}

		public bool ExecuteRepositoryCreation(string repositoryId, string name, string description, string adminUserName, string adminUserPassword,
			string connectionUserName, string connectionUserPassword, out IGAMSdtRepositoryCreateNewSDT repository, out IGxCollection errors)
		{
			repository = null;
			errors = Errors(InteropServices.ProgramNames.InitGamData);
			return false;
		}

		public bool ExecuteApplicationCreation(string repositoryId, string applicationId, KBModel environmentModel, out IGxCollection errors)
		{
			errors = Errors(InteropServices.ProgramNames.GetAppByRepo);
			return false;
		}

		public bool ExecuteApplicationRegistration(string repositoryId, IEnumerator<GAMApplication> applications,
			out IList<IGAMSdtApplicationSDRegistrationInfo> entries, out IGxCollection errors)
		{
			entries = new List<IGAMSdtApplicationSDRegistrationInfo>();
			errors = Errors(InteropServices.ProgramNames.GetAppByRepo);
			return false;
		}

		public void ExecuteCreateApplicationsPermissions(string repositoryId, string securityDirectory)
		{
			throw new InvalidOperationException(MissingProgram(InteropServices.ProgramNames.ImportData));
		}

		public void ExecuteDeleteRepositoryCache(string repositoryId, KBModel environmentModel)
		{
			throw new InvalidOperationException(MissingProgram(InteropServices.ProgramNames.ConnectAsAdministrator));
		}

		public void DisplayMessages(IGxCollection messages, int indent)
		{
			DisplayMessages(messages, indent, MessageLevel.Error);
		}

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
		public SQLServerExecutionHelper(KBModel environmentModel) : base(environmentModel, DbmsEnum.SQLServer) { }
	}

	internal class SQLServerAzureExecutionHelper : DbmsHelper
	{
		public SQLServerAzureExecutionHelper(KBModel environmentModel) : base(environmentModel, DbmsEnum.SQLServer) { }
	}

	internal class MySQLExecutionHelper : DbmsHelper
	{
		public MySQLExecutionHelper(KBModel environmentModel) : base(environmentModel, DbmsEnum.MySql) { }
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
