/*
 * Defines the theme color object type and its static lookups, which all read the model's typed
 * ThemeColor collection. Most lookups go through the generic helpers of the theme element base
 * class. Create makes a new instance and gives it a name.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Diagnostics;
using System;


namespace CaldaTro.Common.Objects
{
	[Guid("5592DE59-D30A-499D-9100-A7006D3674F2")]
	[KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "ThemeColor", "ThemeColor", "CaldaTro.Common.Resources.Images, Theme", Namespace = "ThemeColors", NamespaceDescription = "Theme colors", Flags = (ObjectTypeFlags)5, SupportDefault = false, ModuleAssociation = (ModuleAssociation)2, CacheType = (ObjectCacheType)1)]
	[KBObjectComposition(false)]
	public class ThemeColor : ThemeElementKBObject
	{

		public ThemeColor(KBModel model)
			:
			base(model, typeof(ThemeColor).GUID)
		{

		}


		public static IEnumerable<ThemeColor> GetAll(KBModel model)
		{
			return GetAll<ThemeColor>(model);
		}

		public static ThemeColor Get(KBModel model, string name)
		{
			// Returns the first color with that name, or null when there is none.
			return GetByName<ThemeColor>(model, name);
		}

		public static ThemeColor Get(KBModel model, int id)
		{
			return model.GetObjects<ThemeColor>().Get(id);
		}

		public static ThemeColor Get(KBModel model, Guid guid)
		{
			return model.GetObjects<ThemeColor>().Get(guid);
		}

		/// <summary>
		/// Assembly-only factory. It sets Name and no other property.
		/// </summary>
		internal static ThemeColor Create(KBModel model, string name)
		{
			var tc = KBObject.Create<ThemeColor>(model);
			tc.Name = name;
			return tc;
		}
	}
}
