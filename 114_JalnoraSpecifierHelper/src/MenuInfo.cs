/*
 * Answers questions about one menu option at a time, given a menu object and a zero-based option
 * index. Each accessor goes through GetMenuOption, which yields null for a non-menu object or an
 * index out of range. The accessor then falls back to a neutral value: '\0' for character codes
 * and an empty string for text. Formatting of codes and descriptions depends on the
 * UseLeftAlignForTextOptions user setting.
 */
using System;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using static CaldaTro.Common.Properties;
using Jalnora.Specifier.Helper.Requests;

namespace Jalnora.Specifier.Helper
{
	public class MenuInfo
	{
		public static Menu GetMenu(int modelId, int menuId)
		{
			KBObject obj = Interop.GetObject(modelId, ObjClass.ToShortObjClass(ObjClass.Menu), menuId);
			return obj as Menu;
		}

		public static int CountMenuOptions(KBObject menu)
		{
			Menu menuObj = menu as Menu;
			if (menuObj != null)
				return menuObj.MenuStructure.Options.Count;

			// -1 marks an object that is not a menu, which is distinct from a menu with zero
			// options.
			return -1;
		}

		public static Int32 GetOptionMaxLength(KBObject obj)
		{
			Menu menu = obj as Menu;
			if (menu != null)
			{
				// The width is the text length of the largest option code; for example, a largest
				// code of 12 gives 2.
				return menu.MenuStructure.Options.Max(x => x.OptionCode).ToString().Length;
			}
			else
			{
				return 0;
			}
		}

		public static string GetOptionCode(KBObject menu, Int32 optionIdx, Int32 optionMaxLength) // pad_left
		{
			string s = string.Empty;
			MenuOption option = GetMenuOption(menu, optionIdx);
			if (option != null)
			{
				s = option.OptionCode.ToString();
			}

			// Codes are right-aligned to the width unless left alignment is set, so code 7 with
			// width 2 gives " 7". A missing option gives an empty string padded to the full width.
			return(s.Length>=optionMaxLength || HasCustomLeftAlignment()) ? s : s.PadLeft(optionMaxLength);
		}

		public static char GetOptionObjectType(KBObject menu, Int32 optionIdx)
		{
			char code = '\0';
			MenuOption option = GetMenuOption(menu, optionIdx);
			if (option != null)
			{
				Guid objType = option.GenexusObject.Type;
				// A reference typed as MissingKBObject reports 'E', and any type not listed below
				// gives '\0'.
				if (objType == typeof(MissingKBObject).GUID)
				{
					code = 'E';
				}
				else if (objType == ObjClass.Transaction)
				{
					code = 'T';
				}
				else if (objType == ObjClass.Menu)
				{
					code = 'M';
				}
				else if (objType == ObjClass.Procedure)
				{
					code = 'P';
				}
				else if (objType == ObjClass.WorkPanel)
				{
					code = 'W';
				}
				else if (objType == ObjClass.Report)
				{
					code = 'R';
				}
			}
			return code;
		}

		public static string GetOptionDescription(KBObject menu, Int32 optionIdx)
		{
			string desc = null;
			MenuOption option = GetMenuOption(menu, optionIdx);
			if (option != null)
			{
				desc = option.Description;
				if (string.IsNullOrEmpty(desc))
				{
					// fill in default value
					desc = option.GetPropertyDefinition("idMenuOptionDescription").GetDefaultValue(option) as string;
				}
			}
			// Trimming is skipped under left alignment so the spacing stays; a missing option or a
			// null default gives an empty string.
			return desc != null ? (HasCustomLeftAlignment() ? desc : desc.Trim()) : string.Empty;
		}

		public static char GetOptionCallType(KBObject menu, Int32 optionIdx)
		{
			char code = '\0';
			MenuOption option = GetMenuOption(menu, optionIdx);
			if (option != null)
			{
				switch (option.CallType)
				{
					case MNUOPTION.CallType_Enum.Call:
						code = 'C';
						break;
					case MNUOPTION.CallType_Enum.Submit:
						code = 'S';
						break;
					default:
						break;
				}
			}
			return code;
		}

		public static string GetOptionProgramName(KBObject menu, Int32 optionIdx)
		{
			string programName = string.Empty;
			MenuOption option = GetMenuOption(menu, optionIdx);
			if (option != null)
			{
				KBObjectReference obj = option.GenexusObject;
				if (obj != null)
				{
					if (obj.Type != typeof(MissingKBObject).GUID)
					{
						int max_len = menu.Model.GetPropertyValue<int>("OBJNAME_LEN");
						Guid partType;
						string partProgramName, partDescription;
						bool isPartScreen;
						if (RunHelper.GetProgramInfo(menu.Model, obj.EntityKey, out partType, out partProgramName, out isPartScreen, out partDescription))
						{
							string pgmFile = RunHelper.GetPgmFileName(menu.Model.GetAs<GxModel>().Environment.Generator, partType, partProgramName, isPartScreen);
							// Names longer than the model's OBJNAME_LEN are cut, so a limit of 8
							// turns "ABCDEFGHIJ" into "ABCDEFGH". A null file name passes through,
							// so the result can be null.
							programName = (pgmFile != null && pgmFile.Length > max_len) ? pgmFile.Substring(0, max_len) : pgmFile;
						}
					}
					else
					{
						// A missing object yields its referenced name without the length cut; if
						// GetProgramInfo fails, the result stays empty.
						MissingKBObject missingObj = obj.GetKBObject(menu.Model) as MissingKBObject;
						if (missingObj != null)
						{
							programName = missingObj.ReferencedName;
						}
					}
				}
			}
			return programName;
		}

		private static MenuOption GetMenuOption(KBObject menu, Int32 optionIdx)
		{
			Menu menuObj = menu as Menu;
			if (menuObj != null)
			{
				Jalnora.Common.Collections.BaseCollection<MenuOption> options = menuObj.MenuStructure.Options;
				if (optionIdx < 0 || optionIdx >= options.Count)
					return null;
				return options[optionIdx];
			}
			return null;
		}

		private static bool HasCustomLeftAlignment()
		{
			return ConfigurationHelper.GetUserSetting("UseLeftAlignForTextOptions", false);
		}
	}
}
