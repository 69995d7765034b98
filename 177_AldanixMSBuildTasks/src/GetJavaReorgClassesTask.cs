/*
 * Lists the compiled class files of the additional classes named in a Java web folder's
 * bld12reorg.info. Execute reads each line, and for a line whose key is additionalclasses,
 * compared case-insensitively, it splits the value on semicolons and commas. It then returns one
 * item per class file under WebPath\PackageDir.
 */
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using System;
using System.Collections.Generic;
using System.IO;

namespace Aldanix.MsBuild.Tasks
{
	public class GetJavaReorgClassesTask : Task
	{
		ITaskItem m_WebPath;
		ITaskItem m_PkgDir;
		ITaskItem[] m_ClassesNames;

		[Required]
		public ITaskItem WebPath
		{
			get { return m_WebPath; }
			set { m_WebPath = value; }
		}

		[Required]
		public ITaskItem PackageDir
		{
			get { return m_PkgDir; }
			set { m_PkgDir = value; }
		}

		[Output]
		public ITaskItem[] ClassesNames
		{
			get { return m_ClassesNames; }
		}

		public override bool Execute()
		{
			try
			{
				List<ITaskItem> classesNames = new List<ITaskItem>();

				string[] infoLines = File.ReadAllLines(Path.Combine(m_WebPath.ItemSpec, "bld12reorg.info"));
				foreach (string line in infoLines)
				{
					string[] lineInfo = line.Trim().Split(new char[] { '=' });
					if (lineInfo[0].ToLower() == "additionalclasses")
					{
						string[] classesList = lineInfo[1].Trim().Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
						foreach (string className in classesList)
						{
							// gxcfg, in any letter case, is never listed.
							if (className.ToLower() != "gxcfg")
							{
								string fileName = Path.Combine(m_WebPath.ItemSpec, m_PkgDir.ItemSpec);
								fileName = Path.Combine(fileName, className);
								// This item is added without checking that the file exists; for
								// WebPath w, PackageDir p and class Foo it is w\p\Foo.class, and
								// w\p\Foo__default.class follows only if that file is present.
								classesNames.Add(new TaskItem(fileName + ".class"));

								fileName += "__default.class";
								if (File.Exists(fileName))
								{
									classesNames.Add(new TaskItem(fileName));
								}
							}
						}
					}
				}

				m_ClassesNames = classesNames.ToArray();
			}
			catch (Exception ex)
			{
				// Any failure, such as a missing info file, is logged and makes the task fail,
				// with ClassesNames left unset.
				Log.LogError("Error getting java reorganization classes: " + ex.Message);
				return false;
			}

			return true;
		}
	}
}
