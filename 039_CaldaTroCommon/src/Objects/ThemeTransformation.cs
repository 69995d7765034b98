/*
 * Defines the theme transformation object type that is stored in the knowledge base, with its type
 * registration set by the attributes on the class. The static lookups read from the model: all
 * instances or by name through the generic base helpers, and by id or GUID through the model's
 * object collection for this type. The internal factories build a new instance in memory, give it
 * a name and add each requested theme type, so a transformation can apply to one or more theme
 * types.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Helpers;
using Jalnora.Common;
using Jalnora.Common.Helpers.Types;
using System.Runtime.InteropServices;

namespace CaldaTro.Common.Objects
{
    [Guid("2258230E-D565-4b79-8103-CAFF9F453A1F")]
    [KBObjectDescriptor("00000000-0000-0000-0000-000000000000", "ThemeTransformation", "ThemeTransformation", "CaldaTro.Common.Resources.Images, Theme"
        , Namespace = "ThemeTransformations", NamespaceDescription = "Theme transformations", Flags = ObjectTypeFlags.Category | ObjectTypeFlags.Reorganizable | ObjectTypeFlags.NoStandAlone
        , SupportDefault = false, ModuleAssociation = ModuleAssociation.Enterprise, CacheType=Jalnora.Architecture.Common.ObjectCacheType.Persistent
        )]
    [KBObjectComposition(false)]
    public class ThemeTransformation : ThemeElementKBObject 
    {
		#region Constructor
		/// <summary>
		/// The type identifier passed to the base is the GUID from the class's Guid attribute,
		/// which is what typeof(...).GUID returns for this class.
		/// </summary>
		public ThemeTransformation(KBModel model) : base(model, typeof(ThemeTransformation).GUID) { }
		#endregion

		#region Public static methods

		/// <summary>
		/// Returns every transformation in the model, using the generic helper of the base class.
		/// </summary>
		public static IEnumerable<ThemeTransformation> GetAll(KBModel model)
		{
			return GetAll<ThemeTransformation>(model);
		}
		public static ThemeTransformation Get(KBModel model, string name)
		{
			return GetByName<ThemeTransformation>(model, name);
		}
		/// <summary>
		/// Looks up by numeric id in the model's collection for this type, whereas the name
		/// overload goes through the base helper.
		/// </summary>
		public static ThemeTransformation Get(KBModel model, int id) 
		{
			return model.GetObjects<ThemeTransformation>().Get(id);
		}
		public static ThemeTransformation Get(KBModel model, Guid guid) 
		{
			return model.GetObjects<ThemeTransformation>().Get(guid);
		}
		#endregion

        /// <summary>
        /// Convenience overload that wraps a single theme type in a one-element array and uses the
        /// general factory.
        /// </summary>
        internal static ThemeTransformation Create(KBModel model, string themeType, string name)
        {
            return Create(model, new string[] { themeType }, name);
        }
		/// <summary>
		/// Builds the object in memory only; nothing in this method saves it. A null themeTypes
		/// throws when the loop starts, after the object and its name have already been set.
		/// </summary>
		internal static ThemeTransformation Create(KBModel model, IEnumerable<string> themeTypes, string name)
		{
			ThemeTransformation transform = new ThemeTransformation(model);
			transform.Name = name;
            foreach (string themeType in themeTypes)
                transform.AddThemeType(themeType);
			return transform;
		}

    }
}
