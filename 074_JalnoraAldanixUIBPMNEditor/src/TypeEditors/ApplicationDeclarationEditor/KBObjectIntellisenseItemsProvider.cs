using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common;
using Jalnora.Aldanix.Common.Controls;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Aldanix.UI.BPMNEditor.TypeEditors.ApplicationDeclarationEditor
{
	/// <summary>
	/// Suggests knowledge-base objects of the given types while typing; after a '.' it lists
	/// members of a module or the levels and panels of a mobile work-with instance.
	/// </summary>
	internal class KBObjectIntellisenseItemsProvider : IIntellisenseItemsProvider
	{
		private static readonly char SEPARATOR = '.';

		private const Keys CTRL_SPACE = Keys.Space | Keys.Control;

		private static readonly Keys[] TRIGGER_KEYS = new Keys[] { Keys.OemPeriod, Keys.Space | Keys.Control };

		private const string IMG_KEY_METHOD = "MMethod";

		private const string IMG_KEY_PROPERTY = "MProperty";

		private ImageList m_ImageList;

		private List<Guid> m_Types;

		private List<Predicate<IKBObject>> m_Filters;

		public KBObjectIntellisenseItemsProvider(IEnumerable<Guid> types)
		{
			m_Types = new List<Guid>(types);
			// Modules are always added to the requested types so that qualified names can be
			// resolved and browsed even when the caller did not ask for modules.
			m_Types.Add(typeof(Module).GUID);
			m_Filters = new List<Predicate<IKBObject>>();
			m_ImageList = CreateImageList();
		}

		public ImageList ImageList
		{
			get { return m_ImageList; }
		}

		public IList<Predicate<IKBObject>> Filters
		{
			get { return m_Filters; }
		}

		/// <summary>
		/// Only Ctrl+Space counts as printable, so the '.' that triggers a list is typed as text
		/// while Ctrl+Space is not.
		/// </summary>
		public bool IsPrintableTrigger(Keys trigger)
		{
			return trigger == CTRL_SPACE;
		}

		public bool IsSeparatorChar(char c)
		{
			return c == SEPARATOR;
		}

		public IEnumerable<Keys> TriggerKeys
		{
			get { return TRIGGER_KEYS; }
		}

		public IEnumerable<ImageListBoxItem> GetItems(string context, Keys trigger)
		{
			List<ImageListBoxItem> result = new List<ImageListBoxItem>();

			if ((context != null) && UIServices.Objects.Cache.IsAvailable)
			{
				KBModel model = UIServices.KB.WorkingEnvironment.DesignModel;

				KBObject kbObject;
				string trail;
				// Ctrl+Space right after a '.' behaves like typing the '.', so "Mod." lists the
				// members of Mod either way.
				if ((trigger == Keys.OemPeriod) || ((trigger == CTRL_SPACE) && context.EndsWith(SEPARATOR.ToString())))
				{
					if (this.GetKBObject(model, context, out kbObject, out trail))
					{
                        // With '.', members are listed only when the whole context resolves to the
                        // module; with Ctrl+Space a partly typed member name after the module is
                        // allowed.
                        if (kbObject is Module && (trigger != Keys.OemPeriod || String.IsNullOrEmpty(trail)))
                        {
                            Module module = (Module)kbObject;
                            // A trail that still contains '.' points below a member, which a
                            // module does not list, so nothing is suggested.
                            if (!trail.Contains(SEPARATOR))
                            {
                                IKBObject[] kbObjects = module.GetMembers(this.m_Types.ToArray()).ToArray();
                                foreach (IKBObject kbMember in kbObjects)
                                {
                                    if (CheckFilters(kbMember)) result.Add(new ImageListBoxItem(kbMember.Name, this.ImageList.Images.IndexOfKey(kbMember.Type.ToString())));
                                }
                            }
                        }
#if WORKWITHDEVICES // defined in the project
                        else if (kbObject is PatternInstance && kbObject.Type == ObjClass.WorkWithDevices)
                        {
                            // If last character is '.', we remove it, because we will check the levels
                            // before the '.' case, where we show all the levels or show the children of a specific level
                            if (trail.EndsWith(SEPARATOR.ToString()))
                                trail = trail.Substring(0, trail.Length - 1);

                            // A non-empty trail names a level, whose panels are listed; an unknown
                            // level yields an empty list.
                            if (trail != string.Empty)
                            {
                                PatternInstanceElement level = KBObjectHelper.GetWWDevicesLevel((PatternInstance)kbObject, trail);

                                if (level == null)
                                    return result;

                                foreach (PatternInstanceElement panel in KBObjectHelper.GetWWDevicesLevelPanels(level))
                                {
                                    result.Add(new ImageListBoxItem(panel.Type, this.ImageList.Images.IndexOfKey(IMG_KEY_PROPERTY)));
                                }
                            }
                            else //If it's empty, we show the whole levels
                            {
                                foreach (string levelName in KBObjectHelper.GetWWDevicesLevelsNames((PatternInstance)kbObject))
                                {
                                    result.Add(new ImageListBoxItem(levelName, this.ImageList.Images.IndexOfKey(IMG_KEY_PROPERTY)));
                                }
                            }
                        }

#endif

                        // Once an object resolves, the plain Ctrl+Space listing below is skipped
                        // even if nothing was added.
                        return result;
					}
				}

				if (trigger == CTRL_SPACE)
				{
                    foreach (Guid guid in m_Types)
                    {
                        IKBObject[] kbObjects = UIServices.Objects.Cache.GetAllOrderByName(model, guid).ToArray();

                        foreach (IKBObject o in kbObjects)
                        {
                            // The root module is left out of the flat list, matching by name
                            // regardless of case.
                            if ((o.Type != typeof(Module).GUID) ||
                                (!o.Name.Equals("Root Module", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                if (CheckFilters(o)) result.Add(new ImageListBoxItem(o.Name, this.ImageList.Images.IndexOfKey(o.Type.ToString())));
                            }
                        }
                    }
				}
			}
            return result;
		}

		/// <summary>
		/// All filters must accept the object; with no filters every object passes.
		/// </summary>
		private bool CheckFilters(Jalnora.Architecture.Common.Objects.IKBObject kbObject)
		{
			foreach (Predicate<IKBObject> filter in this.m_Filters)
			{
				if (!filter(kbObject)) return false;
			}

			return true;
		}

		/// <summary>
		/// Icons are keyed by the type guid string, the same key GetItems looks up through
		/// Type.ToString().
		/// </summary>
		private ImageList CreateImageList()
		{
			ImageList imageList = new ImageList();

            foreach (Guid guid in m_Types)
            {
                KBObjectDescriptor descriptor = KBObjectDescriptor.Get(guid);
                imageList.Images.Add(guid.ToString(), descriptor.Icon);
            }

			imageList.Images.Add(IMG_KEY_PROPERTY, Images.Property);
			imageList.Images.Add(IMG_KEY_METHOD, Images.Method);

			return imageList;
		}

		/// <summary>
		/// Shortens the text one '.' segment at a time from the right until a prefix resolves to an
		/// object of an accepted type. For "A.B.C" where only "A.B" resolves, kbObject is A.B and
		/// trailText is "C". Returns false when no prefix resolves.
		/// </summary>
		private bool GetKBObject(KBModel model, string text, out KBObject kbObject, out string trailText)
		{
			kbObject = null;

			trailText = text;

			string objectString = text;
			// Starts at the last index so a full match gives an empty trail.
			int indexOfSeparator = objectString.Length - 1;

			while ((kbObject == null) && (!String.IsNullOrEmpty(objectString)))
			{
				try
				{
					ResolveResult resolveResult;

					Module rootModule = model.RootModule;

					if (model.Objects.ResolveName(rootModule, null, objectString, out resolveResult) &&
						m_Types.Contains(resolveResult.Match.Type))
					{
						kbObject = resolveResult.Match;
						trailText = text.Substring(indexOfSeparator + 1);
					}
					else
					{
						indexOfSeparator = objectString.LastIndexOf(SEPARATOR);
						// When no '.' is left, LastIndexOf gives -1 and Substring throws; the
						// catch then empties the string and ends the loop.
						objectString = objectString.Substring(0, indexOfSeparator);
					}
				}
				catch (Exception) 
				{
					indexOfSeparator = objectString.LastIndexOf(SEPARATOR);
					// A separator at index 0 would leave an empty name, so it also ends the
					// search.
					objectString = (indexOfSeparator > 0) ? objectString.Substring(0, indexOfSeparator) : "";
				}
			}

			return (kbObject != null);
		}
	}
}
