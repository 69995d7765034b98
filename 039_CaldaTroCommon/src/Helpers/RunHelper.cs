/*
 * Builds a program file name from an object's type, name and main flag by prefixing one letter
 * chosen from the generator number and object type. GetProgramInfo reads those inputs from the
 * model, and GetPgmFileName applies the prefix to the last path segment of the name.
 */
using System;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
	public class RunHelper
	{
		public static string GetPgmFileName(int nGenerator, IEquatable<Guid> pgmType, string pgmName, bool isMain)
		{
			string firstString;
			char firstLetter = GetFirstLetter(nGenerator, pgmType, isMain);
			if (firstLetter != '\0')
				firstString = firstLetter.ToString();
			else
				firstString = "";
			if (pgmName.Contains(Path.DirectorySeparatorChar.ToString()))
			{
				int ultimaBarra = pgmName.LastIndexOf(Path.DirectorySeparatorChar);
				// The prefix goes after the last separator. With separator '/', "dir/proc" and
				// prefix 'a': ultimaBarra is 3, so the result is "dir/" + "a" + "proc" =
				// "dir/aproc".
				firstString = pgmName.Substring(0, ultimaBarra + 1) + firstString + pgmName.Substring(ultimaBarra + 1);
			}
			else
				firstString += pgmName;

			return firstString;
		}

		public static char GetFirstLetter(int nGenerator, IEquatable<Guid> pgmType, bool isMain)
		{
			// A non-main program never gets a prefix. A main transaction gets 'n' only for the
			// listed generator numbers; '\0' means no prefix.
			if (isMain)
			{
				if (pgmType.Equals(ObjClass.Transaction))
					switch (nGenerator)
					{
						case 5:
						case 6:
						case 11:
						case 18:
						case 19:
							return 'n';
					}
				else if (pgmType.Equals(ObjClass.Procedure))
					return 'a';
				else if (pgmType.Equals(ObjClass.Report))
					return 'o';
				else if (pgmType.Equals(ObjClass.WorkPanel))
					return 'u';
			}
			return '\0';
		}

		public static bool GetProgramInfo(KBModel model, EntityKey objKey, out Guid pgmType, out string pgmName, out bool isMain, out string mainType)
		{
			// A null key yields the DeveloperMenu name, flagged as main, with an empty type.
			if (objKey == null)
			{
				pgmType = Guid.Empty;
				pgmName = "DeveloperMenu";
				mainType = string.Empty;
				isMain = true;
				return true;
			}

			KBObject kbObj = KBObject.Get(model, objKey);
			// A key that no longer resolves returns false with empty outputs.
			if (kbObj == null)
			{
				pgmType = Guid.Empty;
				pgmName = string.Empty;
				mainType = string.Empty;
				isMain = true;
				return false;
			}

			pgmType = kbObj.Type;
			pgmName = KBObjectHelper.SignificantQualifiedName(kbObj);
			mainType = kbObj.GetPropertyValueString("CALL_PROTOCOL");
			isMain = kbObj.GetPropertyValue<bool>("IsMain");
			return true;
		}
	}
}
