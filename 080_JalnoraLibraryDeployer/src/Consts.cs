using Jalnora.Aldanix.Utils;

namespace Jalnora.LibraryDeployer
{
	/// <summary>
	/// The codes the deployers compare: the DBMS and generator codes are the Aldanix utilities' (DbmsTypes,
	/// LanguageTypes), SQLite beside them; a reorganization program is a structure reorganization.
	/// </summary>
	internal static class Consts
	{
		internal static class DbmsTypes
		{
			public static readonly int ISERIES_NATIVE = Jalnora.Aldanix.Utils.DbmsTypes.ISERIES_NATIVE;
			public static readonly int DB2_UDB = Jalnora.Aldanix.Utils.DbmsTypes.DB2_UDB;
			public static readonly int ORACLE = Jalnora.Aldanix.Utils.DbmsTypes.ORACLE;
			public static readonly int DB2_ISERIES = Jalnora.Aldanix.Utils.DbmsTypes.DB2_ISERIES;
			public static readonly int INFORMIX = Jalnora.Aldanix.Utils.DbmsTypes.INFORMIX;
			public static readonly int SQL_SERVER = Jalnora.Aldanix.Utils.DbmsTypes.SQL_SERVER;
			public static readonly int POSTGRESQL = Jalnora.Aldanix.Utils.DbmsTypes.POSTGRESQL;
			public static readonly int MYSQL = Jalnora.Aldanix.Utils.DbmsTypes.MYSQL;
			public static readonly int SQLITE = 19;
		}

		internal static class LanguageTypes
		{
			public static readonly int JAVA = Jalnora.Aldanix.Utils.LanguageTypes.JAVA;
			public static readonly int CSHARP = Jalnora.Aldanix.Utils.LanguageTypes.CSHARP;
		}

		internal static class ProgramTypes
		{
			public const ProgramType REORG = ProgramType.StructureReorg;
		}
	}
}
