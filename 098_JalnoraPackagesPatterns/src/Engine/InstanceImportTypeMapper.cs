/*
 * Maps short legacy object type codes to current object class ids through a static dictionary that
 * is filled on the first lookup. TryConvert and Initialize lock the same dictionary, and because
 * the lock is re-entrant the nested lock in Initialize does not block.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Packages.Patterns.Engine
{
	using CaldaTro.Common;

	/// <summary>
	/// Maps old types to new type ids.
	/// </summary>
	internal static class InstanceImportTypeMapper
	{
		/// <summary>
		/// The Count check means the table is filled only once. Several codes share a class: rpt
		/// maps to Procedure, and pmt maps to WorkPanel.
		/// </summary>
		private static void Initialize()
		{
			lock (s_Types)
			{
				if (s_Types.Count != 0)
					return;
				
				s_Types.Add("trn", ObjClass.Transaction);
				s_Types.Add("prc", ObjClass.Procedure);
				s_Types.Add("rpt", ObjClass.Procedure);
				s_Types.Add("mnu", ObjClass.Menu);
				s_Types.Add("wkp", ObjClass.WorkPanel);
				s_Types.Add("att", ObjClass.Attribute);
				s_Types.Add("dv", ObjClass.DataView);
				s_Types.Add("tbl", ObjClass.Table);
				s_Types.Add("fld", ObjClass.Folder);
				s_Types.Add("grp", ObjClass.Group);
				s_Types.Add("dom", ObjClass.Domain);
				s_Types.Add("pmt", ObjClass.WorkPanel);
				s_Types.Add("wbp", ObjClass.WebPanel);
				s_Types.Add("xpg", ObjClass.ExternalObject);
				s_Types.Add("mbr", ObjClass.Menubar);
				s_Types.Add("thm", ObjClass.Theme);
				s_Types.Add("sdt", ObjClass.SDT);
				s_Types.Add("lng", ObjClass.Language);
			}
		}

		private static Dictionary<string, Guid> s_Types = new Dictionary<string, Guid>();
		
		/// <summary>
		/// Lookup uses the dictionary's default case-sensitive comparer. An unknown code returns
		/// false with an empty Guid, and a null code throws ArgumentNullException.
		/// </summary>
		public static bool TryConvert(string oldType, out Guid newType)
		{
			lock (s_Types)
			{
				Initialize();
				return s_Types.TryGetValue(oldType, out newType);
			}
		}
	}
}
