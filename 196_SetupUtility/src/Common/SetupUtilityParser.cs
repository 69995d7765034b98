/*
 * Declares the setup utility's command-line options as public fields, tagged with FlagUsage for
 * switches or ValueUsage for values, each with a category and most with a short alternate name.
 * Parse hands the raw arguments to the CommandLineParser base first and only afterwards reads the
 * fields, so every rule below sees the parsed values. A missing companion option ends parsing with
 * an Exception whose message names what is needed; Program catches it, prints the usage and
 * rethrows.
 */
using System;
using Jalnora.Common.Helpers;
using UtilityHelper.IIS;

namespace SetupUtility.Common
{
  public class SetupUtilityParser : CommandLineParser
  {
    /// <summary>
    /// Program checks this ahead of every other action except help and version, so setting it
    /// alongside other options runs only the SQL instance check.
    /// </summary>
    [FlagUsage("SQL Version",
                    Optional = true,
                    Category = "SQL",
                    AlternateName1 = "sql",
                    IgnoreCase = true,
                    AllowOnOff = false)]
    public bool SQLVersion = false;

    [ValueUsage("Connection string",
                     Optional = true,
                     Category = "SQL",
                     AlternateName1 = "conn",
                     IgnoreCase = true)]
    public string ConnectionString = null;

    [ValueUsage("Run",
                     Optional = true,
                     Category = "Process",
                     AlternateName1 = "r",
                     IgnoreCase = true)]
    public string Run = null;

    [ValueUsage("VirtualDir",
                     Optional = true,
                     Category = "IIS",
                     AlternateName1 = "vd",
                     IgnoreCase = true)]
    public string VirtualDir = null;

    [ValueUsage("DirPath",
                     Optional = true,
                     Category = "IIS",
                     AlternateName1 = "dp",
                     IgnoreCase = true)]
    public string DirPath = null;

    [FlagUsage("No Overwrite",
                    Optional = true,
                    Category = "IIS",
                    AlternateName1 = "noow",
                    IgnoreCase = true)]
    public bool NoOverwrite = false;

    /// <summary>
    /// A non-nullable enum, so when the option is absent it keeps the enum's default value instead
    /// of showing absence; contrast AdminMode below.
    /// </summary>
    [ValueUsage("Mode",
                     Optional = true,
                     Category = "IIS",
                     AlternateName1 = "m",
                     IgnoreCase = true)]
    public VirtualDirMode Mode;

		/// <summary>
		/// Nullable so that Parse can tell whether it was given; Program reads AdminMode.Value for
		/// the VirtualDir action and relies on that check.
		/// </summary>
		[ValueUsage("Admin Mode",
						 Optional = true,
						 Category = "IIS",
						 AlternateName1 = "am",
						 IgnoreCase = true)]
		public AdminMode? AdminMode = null;

    [ValueUsage("Application Pool",
                     Optional = true,
                     Category = "IIS",
                     AlternateName1 = "apppool",
                     IgnoreCase = true)]
    public string AppPool = null;

    [ValueUsage("App Pool Runtime Version",
                        Optional = true,
                        Category = "IIS",
                        AlternateName1 = "runtime",
                        IgnoreCase = true)]
    public string AppPoolRuntime = null;

    [ValueUsage("Default Page",
                     Optional = true,
                     Category = "IIS",
                     AlternateName1 = "default",
                     IgnoreCase = true)]
    public string DefaultPage = null;

    [ValueUsage("WebConfig",
                     Optional = true,
                     Category = "File",
                     AlternateName1 = "wc",
                     IgnoreCase = true)]
    public string WebConfig = null;

	[FlagUsage("Add Sql Server user",
				 Optional = true,
				 Category = "SQL",
				 AlternateName1 = "usr",
				 IgnoreCase = true)]
	public bool AddSqlUser = false;

	[FlagUsage("Configure IIS Application Pool",
				 Optional = true,
				 Category = "IIS",
				 AlternateName1 = "pool",
				 IgnoreCase = true)]
	public bool IISAppPool = false;

	[ValueUsage("Executes a GET to the Url",
						 Optional = true,
						 Category = "IIS",
						 AlternateName1 = "get",
						 IgnoreCase = true)]
	public string HttpGetUrl = null;

	/// <summary>
	/// Enables the GXserver configuration action; Parse then requires GXserverLocation plus at
	/// least one of GXserverCatalog or ConnectionString.
	/// </summary>
	[FlagUsage("Configures the GXserver installation",
				 Optional = true,
				 Category = "GXS",
				 AlternateName1 = "gxsConfig",
					IgnoreCase = true)]
	public bool GXserverConfig = false;
	
	[ValueUsage("GXserver catalog location",
						 Optional = true,
						 Category = "GXS",
						 AlternateName1 = "catalog",
						 IgnoreCase = true)]
	public string GXserverCatalog = null;

	[ValueUsage("GXserver location",
						 Optional = true,
						 Category = "GXS",
						 AlternateName1 = "gxserver",
						 IgnoreCase = true)]
	public string GXserverLocation = null;

		[FlagUsage("Configures the GAM database",
							Optional = true,
							Category = "GXS",
							IgnoreCase = true)]
		public bool GAM = false;

		[FlagUsage("Configures the GXserver Storage",
							Optional = true,
							Category = "GXS",
							AlternateName1 = "valsavia",
							IgnoreCase = true)]
		public bool GXServerStorage = false;

		public void Parse(String[] args)
		{
			base.Parse(args);
			// A virtual directory needs both a physical path and an admin mode, while Mode,
			// AppPool and DefaultPage stay optional.
			if (!String.IsNullOrEmpty(this.VirtualDir))
			{
				if ((String.IsNullOrEmpty(this.DirPath)) || (!this.AdminMode.HasValue))
				{
					throw new Exception("When setting the 'VirtualDir' flag, DirPath and AdminMode must also be set.");
				}
			}
			if (this.AddSqlUser)
			{
				if (String.IsNullOrEmpty(this.ConnectionString))
				{
					throw new Exception("When setting the 'AddSqlUser' flag, the ConnectionString must be set.");
				}
			}
			if (this.GXserverConfig)
			{
				if (String.IsNullOrEmpty(this.GXserverLocation))
				{
					throw new Exception("When setting the 'GXserverConfig' flag, the GXserverLocation must be set.");
				}

				// One source is enough: with GXserverCatalog empty a ConnectionString still
				// passes, and the reverse.
				if ((String.IsNullOrEmpty(this.GXserverCatalog)) && (String.IsNullOrEmpty(this.ConnectionString)))
				{
					throw new Exception("When setting the 'GXserverConfig' flag either the location of the catalog (GXserverCatalog) or the connection string (ConnectionString) must be set");
				}
			}

			if (this.GAM)
			{
				// The exception is thrown only when both values are empty, so supplying either
				// GXserverLocation or ConnectionString lets parsing continue.
				if (String.IsNullOrEmpty(this.GXserverLocation) && String.IsNullOrEmpty(this.ConnectionString))
				{
					throw new Exception("When setting the 'GAM' flag you must also set GXserverLocation and the ConnectionString");
				}
			}

			if (this.GXServerStorage)
			{
				// Same test as for GAM: only an empty GXserverLocation together with an empty
				// ConnectionString is rejected.
				if (String.IsNullOrEmpty(this.GXserverLocation) && String.IsNullOrEmpty(this.ConnectionString))
				{
					throw new Exception("When setting the 'GXserverStorage' flag you must also set GXserverLocation and the ConnectionString");
				}
			}
		}
	}
}
