/*
 * Compiles the generated sources of the open knowledge base's target model by running external
 * build programs. InternalExecute reads the target model and picks a Java or .NET path from the
 * environment's generator type. Each path gets its directories and tool locations from environment
 * properties through the small Get helpers. The Java path sets CLASSPATH for the current process,
 * prepares per-source files, then runs CallMake.bat for the main build and again for
 * reorganization. The .NET path runs gxExec.exe once per bld*.cs script. CallProgram starts each
 * tool, waits for it and returns its exit code, and those codes decide success.
 */
using System;
using System.IO;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using System.Diagnostics;
using Jalnora.Common;
using Jalnora.Udm.Framework;
using CaldaTro.Common.CustomTypes;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;

namespace Aldanix.MSBuild.Tasks
{
	// Class needed to be able to specify in TargetFrameworkTask.MSBuildTaskClass 
	// a class different or NOT derived from BaseJalnoraTask, and only if the compile
	// process has to be changed.
	public class CompileSourceFilesTask : BaseJalnoraTask
	{
		static Regex s_JavaClassStartRegex = new Regex(@"public\s+final\s+class\s+(?<clsName>\w+)\s*extends\s*(?<baseClsName>\w+)", RegexOptions.None);

		protected override string Label
		{
			get { return "Compile"; }
		}

		protected override bool InternalExecute()
		{
			bool success = false;
			KBModel targetModel = GetTargetModel();
			if (targetModel != null)
			{
				// Generator types other than these four leave success false, so the base class
				// logs Failed without a more specific error.
				switch (GetGeneratorType(targetModel))
				{
					case GeneratorType.JavaWin:
					case GeneratorType.JavaWeb:
						success = ExecuteJava(targetModel);
						break;

					case GeneratorType.CSharpWeb:
					case GeneratorType.CSharpWin:
						success = ExecuteNet(targetModel);
						break;
				}
			}
			else
			{
				Log.LogError("KB is not open");
			}

			return success;
		}

		private bool ExecuteJava(KBModel targetModel)
		{
			GxModel gxModel = targetModel.GetAs<GxModel>();
			GxEnvironment env = gxModel.Environment;

			// This is set on the current process so each tool started by CallProgram inherits it,
			// because the child's start info copies the current environment.
			Environment.SetEnvironmentVariable("CLASSPATH", GetJavaClassPath(env));

			string webPath = GetEnvFullPath(targetModel);
			string compOpt = env.Properties.GetPropertyValue<string>("CompilerOptions");
			string exePath = GetExePath(env, "CompilerJava");
			string pkgDir = GetJavaPackageDir(env);

			string compileDir = Path.Combine(GetModelFullPath(targetModel), "compile");

			// Create files per class compiled, to later decide which modified class to compile (see CompileContext.NeedsCompile)
			foreach (FileInfo fInf in new DirectoryInfo(Path.Combine(webPath, pkgDir)).GetFiles("*.java"))
			{
				// Sources whose name starts with gxdomain, compared case-insensitively, keep their
				// .class file; every other source has its .class file deleted before compiling.
				if (!fInf.Name.StartsWith("gxdomain", StringComparison.InvariantCultureIgnoreCase))
				{
					File.Delete(fInf.FullName.Replace(".java", ".class"));
				}
				// For example, model Id 3 and source Customer.java give compile12_3_Customer.gxc
				// inside the model's compile folder; a marker that already exists is left
				// untouched.
				string pathCompile = Path.Combine(compileDir, "compile12_" + targetModel.Id + "_" + fInf.Name.Replace(".java", ".gxc"));
                if (!File.Exists(pathCompile))
				{
					File.Create(pathCompile).Close();
				}
			}

			int exitCode = 0;

			// Each build step runs only when its info file is present in the web path; when
			// neither file exists, exitCode stays 0 and the method returns true.
			if (File.Exists(Path.Combine(webPath, "bld12.info")))
			{
				// With webPath C:\kb\web the argument starts with "C:\kb\web"\GXJMake.exe,
				// followed by the quoted compiler path, the target name, the package directory
				// with a trailing slash and the compiler options.
				exitCode = CallProgram(webPath, true, Path.Combine(webPath, "CallMake.bat"),
					string.Format(@"""{0}""\GXJMake.exe ""{1}"" developermenu {2}/ options: {3}", webPath, exePath, pkgDir, compOpt));

				// No need to compile reorganization if compile does not succeed.
				if (exitCode != 0)
					return false;
			}

			if (File.Exists(Path.Combine(webPath, "bld12reorg.info")))
			{
				exitCode = CallProgram(webPath, true, Path.Combine(webPath, "CallMake.bat"),
					string.Format(@"""{0}""\GXJMake.exe ""{1}"" Reorganization {2}/ options: {3}", webPath, exePath, pkgDir, compOpt));
			}
			// Reflects the reorganization step when it ran, and the main build otherwise.
			return exitCode == 0;
		}

		private bool ExecuteNet(KBModel targetModel)
		{
			string webPath = GetEnvFullPath(targetModel);
			string compExe = GetExePath(targetModel.GetAs<GxModel>().Environment, "Compiler");

			bool success = true;

			// Every script is compiled even after an earlier one fails; a single nonzero exit code
			// makes the whole result false, and a folder with no bld*.cs files yields true.
			foreach (string path in Directory.GetFiles(webPath, "bld*.cs"))
			{
				// Output is not redirected here, so gxExec.exe output does not reach the MSBuild
				// log through this task.
				int exitCode = CallProgram(webPath, false, Path.Combine(webPath, "gxExec.exe"), string.Format(@"""{0}"" -r:GxBaseBuilder.dll -arg:csc=""{1}""", path, compExe));
				success = (exitCode != 0) ? false : success;
			}

			return success;
		}

		private string GetJavaClassBaseClassName(string sourceFilePath)
		{
			using (StreamReader fileStream = new StreamReader(sourceFilePath))
			{
				string baseClsName = null;
				while (baseClsName == null && !fileStream.EndOfStream)
				{
					string line = fileStream.ReadLine();
					Match clsNameMatch = s_JavaClassStartRegex.Match(line);
					if (clsNameMatch.Success)
					{
						baseClsName = clsNameMatch.Groups[2].Value;
					}
				}
				fileStream.Close();

				return baseClsName;
			}
		}

		private int CallProgram(string workingDir, bool redirectOutput, string pgmName, string args)
		{
            // Convenience overload that passes no extra environment variables.
            return CallProgram(workingDir, new Dictionary<string, string>(), redirectOutput, pgmName, args);
		}

        private int CallProgram(string workingDir, Dictionary<string, string> envVars, bool redirectOutput, string pgmName, string args)
        {
            using (Process proc = new Process())
            {
                ProcessStartInfo startInfo = proc.StartInfo;

                // Set environment variables
                foreach (var item in envVars)
                {
                    string envVarValue = item.Value;
                    // An existing variable gets the new value prepended with a semicolon, so
                    // PATH=C:\a plus C:\b becomes C:\b;C:\a; a variable not yet present is simply
                    // added.
                    if (proc.StartInfo.EnvironmentVariables.ContainsKey(item.Key))
                    {
                        proc.StartInfo.EnvironmentVariables[item.Key] = item.Value + ";" + proc.StartInfo.EnvironmentVariables[item.Key];
                    }
                    else
                    {
                        proc.StartInfo.EnvironmentVariables.Add(item.Key, envVarValue);
                    }
                }

                startInfo.WorkingDirectory = workingDir;
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;

                startInfo.RedirectStandardError = redirectOutput;
                startInfo.RedirectStandardOutput = redirectOutput;

                startInfo.FileName = pgmName;
                startInfo.Arguments = args;

                if (redirectOutput)
                {
                    // Standard output lines become messages and standard error lines become
                    // errors; a null Data marks the end of the stream and is ignored.
                    proc.OutputDataReceived += (sender, eventArgs) => { if (eventArgs.Data != null) Log.LogMessage(eventArgs.Data); };
                    proc.ErrorDataReceived += (sender, eventArgs) => { if (eventArgs.Data != null) Log.LogError(eventArgs.Data); };
                }

                proc.Start();

                if (redirectOutput)
                {
                    // Asynchronous reading can only begin after Start, and it must begin before
                    // WaitForExit so that a full output pipe cannot block the child process.
                    proc.BeginOutputReadLine();
                    proc.BeginErrorReadLine();
                }

                proc.WaitForExit();

                return proc.ExitCode;
            }
		}

		private GeneratorType GetGeneratorType(KBModel model)
		{
			GxModel gxModel = model.GetAs<GxModel>();
			// The environment's Generator value is cast directly to GeneratorType.
			return (GeneratorType)gxModel.Environment.Generator;
		}

		private List<string> GetMainProgramNames()
		{
			List<string> programNames = new List<string>();
			if (this.KB != null)
			{
				KBModel model = KB.DesignModel.Environment.TargetModel;
				if (model != null)
				{
					programNames.AddRange(GetMainProgramNames<Transaction>(model));
					programNames.AddRange(GetMainProgramNames<WebPanel>(model));
					programNames.AddRange(GetMainProgramNames<Procedure>(model));
				}
			}
			return programNames;
		}

		private IEnumerable<string> GetMainProgramNames<TKBObject>(KBModel model)
			where TKBObject : KBObject
		{
			foreach (TKBObject obj in model.Objects.OfType<TKBObject>())
				yield return obj.Name;
		}

		/// <summary>
		/// Returns null when no KB is open, and InternalExecute reports that case as an error.
		/// </summary>
		private KBModel GetTargetModel()
		{
			if (this.KB != null)
			{
				return this.KB.DesignModel.Environment.TargetModel;
			}
			return null;
		}

		private string GetModelFullPath(KBModel model)
		{
			return Path.Combine(model.KB.Location, model.TargetPath);
		}

		private string GetEnvFullPath(KBModel model)
		{
			GeneratorType gen = GetGeneratorType(model);
			// The suffix is appended to TargetPath before combining, so for TargetPath JavaModel a
			// web generator gives the KB location followed by JavaModel\web.
			string path = (gen == GeneratorType.CSharpWeb || gen == GeneratorType.JavaWeb) ? @"\web" : "";
			return Path.Combine(model.KB.Location, model.TargetPath + path);
		}

		private string GetModelNumber(KBModel model)
		{
			string envPath = GetEnvFullPath(model);
			if (envPath != null)
			{
				FileInfo fi = new FileInfo(Path.Combine(envPath, string.Format(@"bld{0}.info", GetGeneratorType(model))));
				if (fi.Exists)
				{
					using (StreamReader sr = new StreamReader(fi.FullName))
					{
						while (!sr.EndOfStream)
						{
							string line = sr.ReadLine();
							string[] info = line.Split(new char[] { '=' });
							if (info.Length == 2 && info[0].Equals("modelNumber", StringComparison.InvariantCultureIgnoreCase))
							{
								return info[1];
							}
						}
					}
				}
			}
			return null;
		}

		private string GetJavaClassPath(GxEnvironment env)
		{
			ClassPathType cp = env.Properties.GetPropertyValue<ClassPathType>("Classpath");
			// An unset Classpath property yields an empty string, which clears CLASSPATH for the
			// tools.
			return (cp != null) ? cp.ToString() : "";
		}

		private string GetExePath(GxEnvironment env, string propName)
		{
			ExeFileType fileType = env.Properties.GetPropertyValue<ExeFileType>(propName);
			// Returns null when the property is unset.
			return (fileType != null) ? fileType.Location : null;
		}

		private string GetJavaPackageDir(GxEnvironment env)
		{
			string pkgDir = env.Properties.GetPropertyValue<string>("PACKAGE");
			if (pkgDir != null && pkgDir != string.Empty)
			{
				// Package a.b.c becomes the relative folder a\b\c; with no package the result is
				// an empty string, so Path.Combine returns the web path itself.
				return pkgDir.Replace('.', '\\');

			}
			return "";
		}
	}
}
