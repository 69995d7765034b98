using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The settings of the web site (the appSettings of its web.config) as the pages read them: a value by
	/// name, and whether a flag is set ("true").
	/// </summary>
	[Serializable]
	public class SdtGxWebconfig : GxUserType
	{
		public SdtGxWebconfig( )
		{
			initialize();
		}

		public SdtGxWebconfig( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		/// <summary>The setting's value; "" when the site has none.</summary>
		public string getproperty( string gxTp_name )
		{
			return System.Configuration.ConfigurationManager.AppSettings[gxTp_name] ?? "";
		}

		/// <summary>Whether the setting is "true".</summary>
		public bool checkproperty( string gxTp_name )
		{
			return string.Equals(getproperty(gxTp_name).Trim(), "true", StringComparison.OrdinalIgnoreCase);
		}

		public void initialize( )
		{
		}

	}

}
