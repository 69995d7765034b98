/*
 * Traces the masked arguments, parses them with SetupUtilityParser and runs at most one action,
 * chosen by the first matching branch of an if/else chain. All output goes through one shared
 * OutputWriter wrapping a ConsoleWriter. The process exit code comes from s_exitCode in a finally
 * block; some actions set it from their result, and any exception escaping an action sets it to 1.
 */
using System;
using System.Globalization;
using System.Text;
using System.Net;
using System.IO;

using Jalnora.Common.Helpers.Streams;


using UtilityHelper.Common;
using UtilityHelper.SQL;
using UtilityHelper.ProcessHelper;
using UtilityHelper.IIS;
using UtilityHelper.SVN;
using UtilityHelper.Assemblies;
using UtilityHelper.GXserver;
using UtilityHelper.GAM;

using SetupUtility.Common;

using Jalnora.Common.Helpers;
using Microsoft.Win32;
using Jalnora.Common.Tracing;
using Jalnora.Common;

namespace SetupUtility
{
	public class Program
	{
		/// <summary>
		/// Stays 0 unless an action returns a code or an exception reaches the catch in Main;
		/// copied to Environment.ExitCode on every path.
		/// </summary>
		static int s_exitCode = 0;
		private static OutputWriter Writer = new OutputWriter(new ConsoleWriter());

		public static void Main(string[] args)
		{
			try
			{
				TraceManager.Initialize("EldeRenSetup", Path.Combine(Environment.CurrentDirectory, "setupTrace.config"));
				PrintInput(args);

				SetupUtilityParser p = new SetupUtilityParser();
				try
				{
					p.Parse(args);
				}
				catch
				{
					// Usage is printed before rethrowing so a bad combination shows the expected
					// syntax; the outer catch then sets exit code 1.
					Writer.AddErrorLine(p.GetUsage());
					throw;
				}

				// Checked after Parse, so an empty argument list passes the combination rules,
				// prints usage and exits with 0.
				if (args.Length == 0)
				{
					Writer.AddErrorLine(p.GetUsage());
					return;
				}
				else if ((p.help) || (p.version))
				{
					Writer.AddErrorLine(p.GetUsage());
					return;
				}
				else if (p.SQLVersion)
				{
					CheckValidSqlExistance();
					return;
				}
				else if (p.AddSqlUser)
				{
					AspNetManager aspNetManager = new AspNetManager(Writer);
					s_exitCode = aspNetManager.AddSQLUser(p.ConnectionString, false);
					return;
				}
				else if (p.GXserverConfig)
				{
					GXserverManager ys = new GXserverManager(Writer, p.GXserverLocation);
					ys.GXserverSettings(p.GXserverCatalog, p.ConnectionString);
					return;
				}
				else if (p.GAM)
				{
					GAMManager gam = new GAMManager(Writer, p.GXserverLocation);
					gam.ConfigureGAM(p.ConnectionString);
					return;
				}
				else if (p.GXServerStorage)
				{
					GXserverManager ys = new GXserverManager(Writer, p.GXserverLocation);
					ys.StorageConfig(p.ConnectionString);
					return;
				}
				else if (!String.IsNullOrEmpty(p.ConnectionString))
				{
					ConnectionManager conStringManager = new ConnectionManager(Writer);
					conStringManager.TestConnection(p.ConnectionString);
					return;
				}

				else if (!String.IsNullOrEmpty(p.Run))
				{
					Runner runner = new Runner(Writer);
					runner.Execute(p.Run);
					return;
				}
				else if (!String.IsNullOrEmpty(p.VirtualDir))
				{
					// AdminMode.Value does not throw here because Parse rejects a VirtualDir
					// without AdminMode.
					s_exitCode = IISHelper.VirtualDir(p.VirtualDir, p.DirPath, p.NoOverwrite, p.Mode, p.AdminMode.Value, p.AppPool, p.DefaultPage, Writer.Target);
					return;
				}
				else if (!String.IsNullOrEmpty(p.WebConfig))
				{
					GXserverManager ys = new GXserverManager(Writer, p.WebConfig);
					ys.MoveWebConfig();
					return;
				}
				else if (p.IISAppPool)
				{
					s_exitCode = ConfigureAppPool(p.AppPool, p.AppPoolRuntime);
					return;
				}
				else if (!String.IsNullOrEmpty(p.HttpGetUrl))
				{
					HttpGet(p.HttpGetUrl);
					return;
				}
			}
			catch (Exception ex)
			{
				s_exitCode = 1;
				Writer.AddErrorLine(ex.Message);
				TraceManager.Error(ex.StackTrace);
				Exception baseEx = ex;
				// Walks the InnerException chain to the root, tracing each level; only the
				// outermost message reaches the console.
				while (baseEx.InnerException != null)
				{
					TraceManager.Info("- inner -");
					TraceManager.Error(baseEx.InnerException.Message);
					TraceManager.Error(baseEx.InnerException.StackTrace);
					baseEx = baseEx.InnerException;
				}
			}
			finally
			{
				Environment.ExitCode = s_exitCode;
			}
		}

		private static void PrintInput(string[] args)
		{
			StringBuilder texArgs = new StringBuilder();
			foreach (string arg in args)
			{
				// Any argument containing "password" or "pwd" in any case is replaced whole, so
				// /conn:Server=a;Pwd=b is traced as ***.
				bool hasSecret = arg != null && (arg.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0 || arg.IndexOf("pwd", StringComparison.OrdinalIgnoreCase) >= 0);
				texArgs.AppendFormat("{0} ", hasSecret ? "***" : arg);
			}

			TraceManager.Info(string.Format("setuputility v{0}", ProductVersionHelper.Info.Version));
			TraceManager.Debug(string.Format("Input:{0}", texArgs.ToString()));
		}

		private static void CheckValidSqlExistance()
		{
			VersionManager vm = new VersionManager(Writer);
			string instance = vm.GetLocalSqlExistance();
			if (!String.IsNullOrEmpty(instance))
			{
				// CreateSubKey opens the key if it exists, so repeated runs overwrite
				// SQLServerLocalInstance.
				RegistryKey elderen_key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Jalnora\Setup");
				elderen_key.SetValue("SQLServerLocalInstance", instance);
			}
			else
			{
				throw new ApplicationException("No valid local SQL Instance found.");
			}
		}

		private static int ConfigureAppPool(string appPoolName, string runtimeVersion)
		{
			bool success = false;
         Writer.StartSection("ConfigureAppPool");
			try
			{
				AppPoolManager appPoolManager = new AppPoolManager(Writer, appPoolName, runtimeVersion);
				decimal ver = GetIISVersion();
				Writer.AddLine(string.Format("iisver:{0}", ver));
            // A version of 7.5 takes the IIS7 path and 6.0 the IIS6 path; below 6 only a warning
            // is written and the step still counts as success.
            if (ver >= 7)
            {
               appPoolManager.ConfigureIIS7();
            }
            else if (ver >= 6)
            {
               appPoolManager.ConfigureIIS6();
            }
            else
            {
               Writer.AddWarningLine(string.Format("IIS v{0} does not support Application Pools", ver));
            }

             success = true;
         }
         catch (Exception ex)
         {
				Writer.AddErrorLine(ex.Message);
            success = false;
         }
         finally
         {
            Writer.EndSection("ConfigureAppPool", success);
         }

			if (!success)
				return 1;
			return 0;
		}

		private static decimal GetIISVersion()
		{
			string url = "http://127.0.0.1/";
			try
			{
				HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(url);
				HttpWebResponse myHttpWebResponse = null;
				Writer.AddLine(string.Format("OS version: {0}", Environment.OSVersion));

				try
				{
					myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();
				}
				catch (WebException webex)
				{
					// An HTTP error status such as 404 still carries headers, so that response
					// supplies the Server header; only a failure with no response leaves it null.
					myHttpWebResponse = (HttpWebResponse)webex.Response;
				}
				if (myHttpWebResponse == null)
					throw new Exception("No response received from " + url);
				string server = myHttpWebResponse.Headers["Server"];
				myHttpWebResponse.Close();
				Writer.AddLine(string.Format("IIS version: {0}", server));
				string verString = server.Replace("Microsoft-IIS/", "");
				// The culture's format is cloned to get a writable copy, with the separator forced
				// to "." so "7.5" parses under cultures that use a comma.
				NumberFormatInfo numFormat = (System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.Clone() as NumberFormatInfo);
				numFormat.NumberDecimalSeparator = ".";
				return decimal.Parse(verString, numFormat);
			}
			catch (Exception ex)
			{
				// Every failure, including a missing Server header or an unparsable version,
				// surfaces as a connection failure with the original as inner exception.
				throw new WebException(string.Format("Could not connect to '{0}'", url), ex);
			}
		}

		private static void HttpGet(string url)
		{
			bool success = false;
			Writer.StartSection("HttpGet");
			// No catch: exceptions reach Main and give exit code 1, while finally still closes the
			// section as unsuccessful.
			try
			{
				Writer.AddLine(url);
				Uri uri = new Uri(url);
				HttpWebRequest myHttpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
				HttpWebResponse myHttpWebResponse = (HttpWebResponse)myHttpWebRequest.GetResponse();
				string result = null;
				using (Stream stream = myHttpWebResponse.GetResponseStream())
				{
					result = StreamHelper.GetString(stream);					
				}
				if (!string.IsNullOrEmpty(result))
				{
					string title = "<title>";
					string title2 = "</title>";
					int pos = result.IndexOf(title);
					int pos2 = result.IndexOf(title2);
					// Takes the text between the first <title> and first </title>,
					// case-sensitively; in "<html><title>Home</title>" pos is 6, the text starts
					// at 13 and spans 17 - 13 = 4 characters, giving Home.
					if (pos != -1 && pos2 != -1)
					{
						Writer.AddLine(result.Substring(pos + title.Length, pos2 - (pos + title.Length)));
					}
				}

				success = true;
			}
			finally
			{
				Writer.EndSection("HttpGet", success);
			}
		}
	}
}
