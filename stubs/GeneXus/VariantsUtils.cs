// Stand-in for the GeneXus .NET runtime: the utility members that the DBMS-neutral, Oracle and DB2 parts of the
// security API (160) call and the rest of the stand-in lacks.
namespace GeneXus.Utils
{
	public partial class StringUtil
	{
		/// <summary>The one-character string for a character code.</summary>
		public static string Chr(int code)
		{
			return ((char)code).ToString();
		}
	}
}

namespace GeneXus.Utils
{
	public partial class DateTimeUtil
	{
		/// <summary>The date order code of a language's date_fmt: 0 for MDY, 1 for DMY, 2 for YMD.</summary>
		public static int MapDateTimeFormat(string dateFormat)
		{
			switch ((dateFormat ?? "").Trim().ToUpperInvariant())
			{
				case "DMY": return 1;
				case "YMD": return 2;
				default: return 0;
			}
		}
	}
}

namespace GeneXus.Application
{
	public partial interface IGxContext
	{
		string GetLanguageProperty(string property);
		void CommitDataStores(string name, GeneXus.Data.NTier.IDataStoreProvider dataStoreProvider);
	}

	public partial class GxContext
	{
		/// <summary>A property of the context's language (setting Language, English when unset).</summary>
		public string GetLanguageProperty(string property)
		{
			string language = GeneXus.Configuration.Config.GetValue("Language");
			return GeneXus.Configuration.Config.GetLanguageProperty(string.IsNullOrEmpty(language) ? "English" : language, property);
		}

		/// <summary>Commits the unit of work of the procedure that owns the data store provider.</summary>
		public void CommitDataStores(string name, GeneXus.Data.NTier.IDataStoreProvider dataStoreProvider)
		{
			CommitDataStores(name);
		}
	}
}
