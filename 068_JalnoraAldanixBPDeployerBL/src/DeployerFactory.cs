/*
 * Chooses the platform-specific deployer for an export by reading its Platform.info file, either
 * straight from an export folder or by extracting just that file from an export zip. It also
 * returns the target DBMS type and version found there.
 */
using System;
using Jalnora.Aldanix.Utils;
using System.IO;
using Polar.Zip;

namespace Jalnora.Aldanix.BPDeployer.BL
{
	public static class DeployerFactory
	{
		/// <summary>
		/// Maps a generator code to a deployer; codes other than Java and C# yield null.
		/// </summary>
		public static PlatformSpecificDeployer GetDeployer(int generatorCode)
		{
			PlatformSpecificDeployer pd = null;
			if (generatorCode == LanguageTypes.JAVA)
				pd = new JavaDeployer();
			if (generatorCode == LanguageTypes.CSHARP)
				pd = new DotNetDeployer();
			return pd;
		}

		public static void GetDeployer(string deployPath, out PlatformSpecificDeployer deployer, out int dbmsType, out string dbmsVersion)
		{
			deployer = null;

			string infoFile = "Platform.info";
			string asUnziped = null;
			bool deletePlatformFile = false;
			try
			{
				// A path that is not a directory is taken to be a zip archive. Platform.info is
				// extracted beside it and removed after parsing.
				if (!Directory.Exists(deployPath))
				{
					FileInfo fileName = new FileInfo(deployPath);
                    System.ConsoleColor consoleColor = System.Console.ForegroundColor;
                    System.Console.ForegroundColor = System.ConsoleColor.DarkGray;
                    try
                    {
                        ZipArchive zipFile = new ZipArchive(fileName.FullName);
                        zipFile.ExtractFiles(fileName.Directory.FullName, new ZipFileFilter(infoFile));
                    }
                    finally { System.Console.ForegroundColor = consoleColor; }

					asUnziped = Path.Combine(fileName.Directory.FullName, infoFile);
					deletePlatformFile = true;
				}
				else
				{
					asUnziped = Path.Combine(deployPath, infoFile);
				}

				string[] T = File.ReadAllLines(asUnziped);

				int genCode = 0;
				dbmsType = 0;
				dbmsVersion = "";

				string[] split;                
				// Each line is key=value with case-insensitive keys, e.g. 'Generator = 15' sets
				// genCode to 15; a value that fails to parse leaves 0.
				foreach (string key in T)
				{
					split = key.Split('=');
					if (split[0].ToLower().Trim() == "generator")
						int.TryParse(split[1].Trim().ToLower(), out genCode);
					else if (split[0].ToLower().Trim() == "dbms")
						int.TryParse(split[1].Trim().ToLower(), out dbmsType);
					else if (split[0].ToLower().Trim() == "dbmsversion")
						dbmsVersion = split[1].Trim().ToLower();
				}
				if (deletePlatformFile)
				{
					try
					{
						File.Delete(asUnziped);
					}
					catch { }
				}

				deployer = GetDeployer(genCode);
			}
			catch (Exception e)
			{
				// Any failure, including a missing file or a recognised key with no '=', surfaces
				// as InvalidDeployFileException.
				throw new InvalidDeployFileException("Invalid impact export file", e);
			}
		}
	}
}
