/*
 * Chooses a platform-specific deployer, either from explicit generator and DBMS codes or by
 * reading a Platform.info key=value file. That file is read from a deployment folder, or from
 * inside a zip archive when the path is not an existing directory. The path-based overload
 * extracts only that file next to the archive and parses its generator, dbms and dbmsversion keys.
 * It then deletes the extracted copy and delegates to the code-based overload, wrapping any
 * failure in InvalidDeployFileException.
 */
using System;
using System.IO;
using Polar.Zip;

namespace Jalnora.LibraryDeployer
{
	public static class DeployerFactory 
	{
		public static PlatformSpecificDeployer GetDeployer(int generatorCode, int dbmsCode, string dbmsVersion)
		{
			PlatformSpecificDeployer deployer= null;
			if (generatorCode == Consts.LanguageTypes.JAVA)
			{
				deployer = new JavaDeployer(dbmsCode, dbmsVersion);
			}
			else if (generatorCode == Consts.LanguageTypes.CSHARP)
			{
				deployer = new DotNetDeployer(dbmsCode, dbmsVersion);
			}
			// Stays null for any generator code other than JAVA or CSHARP, so callers must check
			// the result.
			return deployer;
		}

		public static PlatformSpecificDeployer GetDeployer(string deployPath)
		{
			PlatformSpecificDeployer deployer = null;
			string fileName = "Platform.info";
			string impactFile = null;
			bool borrar = false; 
			try
			{
				// A path that is not an existing directory is treated as a zip archive, and
				// Platform.info is extracted into the archive's own folder.
				if (!Directory.Exists(deployPath)) 
				{
					FileInfo zipFile = new FileInfo(deployPath);

					// The console colour is dimmed during extraction and restored in the finally
					// block even if extraction throws.
					ConsoleColor bc = Console.ForegroundColor;
					Console.ForegroundColor = ConsoleColor.DarkGray;
					try
					{
						ZipArchive archive = new ZipArchive(zipFile.FullName);
						archive.ExtractFiles(zipFile.Directory.FullName, new ZipFileFilter(fileName));
					}
					finally
					{
						Console.ForegroundColor = bc;
					}
					impactFile = Path.Combine(zipFile.Directory.FullName, fileName);				
					// Marks the extracted copy for deletion once it has been parsed.
					borrar = true;
				}
				else
				{
					impactFile = Path.Combine(deployPath,fileName);
				}

				string[] impactInfo = File.ReadAllLines(impactFile);
				int deployGeneratorType = 0;
				int deployDatabaseType  = 0;
				string deployVersionDatabaseType = "";

				foreach (string infoLine in impactInfo) 
				{
					// Keys are matched case-insensitively and unknown keys are ignored, e.g. "DBMS
					// = 3" sets deployDatabaseType to 3; a matching key with no '=' throws on
					// keyValue[1] and ends up as InvalidDeployFileException.
					string[] keyValue = infoLine.Split('=');
					if (keyValue[0].ToLower().Trim() == "generator") 
					{
						// TryParse leaves 0 when the value is not an integer, so a bad value
						// reaches GetDeployer as code 0.
						int.TryParse(keyValue[1].Trim().ToLower(),out deployGeneratorType);
					}
					else if (keyValue[0].ToLower().Trim() == "dbms") 
					{
						int.TryParse(keyValue[1].Trim().ToLower(),out deployDatabaseType);
					}
					else if (keyValue[0].ToLower().Trim() == "dbmsversion") 
					{
						deployVersionDatabaseType = keyValue[1].Trim().ToLower();
					}
				}

				//Delete Impact file, if needed ...
				if (borrar)
				{
					try 
					{
						// A failed delete is ignored so it cannot block the deployment.
						File.Delete(impactFile);
					} 
					catch {}
				}

				deployer = GetDeployer(deployGeneratorType,deployDatabaseType, deployVersionDatabaseType);
			}
			catch(Exception e)
			{
				throw new InvalidDeployFileException("Invalid impact export file", e);
			}
			return deployer;
		}
	}
}
