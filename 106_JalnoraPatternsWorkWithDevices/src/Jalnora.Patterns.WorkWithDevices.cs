/*
 * Supplies the Smart Devices pattern's shared pieces: a category holder, a layout-based element
 * position, compare and merge helpers for the devices pattern part, and a settings validator. The
 * comparer and merger unwrap each WorkWithDevicesPatternPart and pass its inner PatternPart to the
 * helper registered for that part's type. The validator first runs the base checks and then
 * requires an 'Any Platform' entry with OS 'All' and no bounds name. It then walks every platform
 * entry to check that each bounds name keeps a single rectangle and that bounds within one OS do
 * not partly overlap.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.CodeDom;
using Antlr4.StringTemplate;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Advisor;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Handlers;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Locations;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Localization;
using Jalnora.Common.Location;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Visual;
using CaldaTro.Common.Parts.Attributes;
using CaldaTro.Common.Parts.WorkWithDevices;
using CaldaTro.Common.Types;
using CaldaTro.Common.CustomTypes;
using Jalnora.Udm.Framework;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.UI;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.Parts;

namespace Jalnora.Patterns.WorkWithDevices
{
    /// <summary>
    /// Fixed identity of the Smart Devices category: display name, id and icon.
    /// </summary>
    internal static class SDCategory
    {
        public const string Name = "Smart Devices"; 

        public static Guid Id = new Guid("270279C3-409D-453b-9476-3C34950DB347");
		public static Icon Icon = CaldaTro.UI.Resources.Images.MobilePlatforms;
    }	

    /// <summary>
    /// Position whose part is the VirtualLayoutPart that WorkWithDevicesPatternPart.GetPart returns
    /// for the element.
    /// </summary>
    public class LayoutPatternElementPosition : PatternElementPosition
    {
        /// <summary>
        /// Constructor
        /// </summary>		
        public LayoutPatternElementPosition(PatternInstanceElement elem)
            : base(GetPart(elem), elem)
        {
        }
        /// <summary>
        /// Gets the part corresponding to the parameter element.
        /// </summary>
        private static KBObjectPart GetPart(PatternInstanceElement elem)
        {
            // This is static because the part must be computed inside the base-constructor call,
            // before the instance exists.
            return WorkWithDevicesPatternPart.GetPart<VirtualLayoutPart>(elem);
        }
    }

    internal class WorkWithDevicesPatternPartComparer : ComparerPartHelper<WorkWithDevicesPatternPart>
    {
        /// <summary>
        /// Compares only the wrapped pattern parts, using the helper registered for the left part's
        /// type; the right part is passed to that same helper.
        /// </summary>
        public override void CompareParts(WorkWithDevicesPatternPart left, WorkWithDevicesPatternPart right, ComparePartOptions options, IComparerObserver observer, ref DiffNodes editScript)
        {
            IComparerPartHelper partComparer = Jalnora.Architecture.BL.Framework.Services.BLServices.Comparer.GetPartHelper(left.PatternPart.Type);
            partComparer.CompareParts(left.PatternPart, right.PatternPart, options, observer, ref editScript);
        }
    }

    internal class WorkWithDevicesPatternPartMerger : MergePartHelper<WorkWithDevicesPatternPart>
    {
        public override void MergeParts(WorkWithDevicesPatternPart basePart, WorkWithDevicesPatternPart leftPart, WorkWithDevicesPatternPart rightPart, KBObject targetObj, IMergeObserver observer)
        {
            // The merge target is the pattern object from the target's own devices part, not
            // targetObj itself, so the inner PatternPart helper merges into that object.
            KBObject wisp = targetObj.Parts.Get<WorkWithDevicesPatternPart>().Pattern;
            IMergePartHelper partMerger = Jalnora.Architecture.BL.Framework.Services.BLServices.Merge.GetPartHelper(basePart.PatternPart.Type);
            partMerger.MergeParts(basePart.PatternPart, leftPart.PatternPart, rightPart.PatternPart, wisp, observer);
        }
    }

    //Custom Validator created to evaluate SD's Custom Validation properties: Platforms bounds.
    //For each bound's name, its value must be the same for all SD instances.
    //For each OS, its bounds can not intersect.
    internal class WorkWithSettingsValidator : PatternSettingsValidator
    {
        //Validations performed for each SD: all default validations.
        public override bool Validate(PatternSettings settings, OutputMessages output)
        {
            // Base errors are kept, and every later check only adds to output and can only turn
            // valid to false.
            bool valid = base.Validate(settings, output);

            PatternInstanceElement platformsElem = settings.PatternPart.SelectSingleElement(string.Format("/Config/{0}", "Platforms"));
            //Check if the instance has the default element 'Any Platform'.
            PatternInstanceElement anyPlatformElem = platformsElem.SelectSingleElement(string.Format("{0}[@{1}='{2}']", "Platform", "Name", "Any Platform"));
            if (anyPlatformElem == null)
            {
                //If not all instances will show an error.
                output.Add(new OutputError(Resources.Messages.FormatValidatePlatformRequired("Any Platform"), new PatternElementPosition(platformsElem)));
                valid = false;
            }
            else
            {
                //Checks if its OS and BoundsName are correct.
                string anyOS = anyPlatformElem.Attributes.GetPropertyValueString("OS");
                string anyBoundName = anyPlatformElem.Attributes.GetPropertyValueString("BoundsName");
                // Any Platform must cover OS 'All' and carry no bounds name; either violation
                // gives one error at that element.
                if (!"All".Equals(anyOS) || !string.IsNullOrEmpty(anyBoundName))
                {
                    output.Add(new OutputError(Resources.Messages.FormatValidatePlatformInvalidProperties("Any Platform"), new PatternElementPosition(anyPlatformElem)));
                    valid = false;
                }
            }

            // The first map records the first rectangle seen for each bounds name. The second
            // collects, per OS, the rectangles that later entries of that OS are checked against.
            Dictionary<string, Rectangle> boundsMappingNameToValue = new Dictionary<string, Rectangle>();
            Dictionary<string, List<Rectangle>> boundsMappingOSToValues = new Dictionary<string, List<Rectangle>>();
            //Iterates bounds from PlatformsElem.
            foreach (PatternInstanceElement platformElem in platformsElem.Children)
            {
                string boundName = platformElem.Attributes.GetPropertyValue<string>("BoundsName");
                Rectangle boundValue = LayoutConfiguration.ReadPlatformBounds(platformElem.Attributes);
                Rectangle confKeptValue;
                //Checks if an element with this name was previously evaluated.
                if (boundsMappingNameToValue.TryGetValue(boundName, out confKeptValue))
                {
                    //If so checks if the bounds value is the same.
                    if (boundValue != confKeptValue)
                    {
                        output.Add(new OutputError(Resources.Messages.FormatValidateSameBoundsNameDifferentValues(boundName), new PatternElementPosition(platformElem)));
                        valid = false;
                    }
                }
                else
                {
                    boundsMappingNameToValue.Add(boundName, boundValue);
                }

                //Check for intersection with other bounds from the same OS.
                string os = platformElem.Attributes.GetPropertyValue<string>("OS");
                List<Rectangle> otherBounds;
                //Checks if an element with the same OS was previously evaluated.
                if (boundsMappingOSToValues.TryGetValue(os, out otherBounds))
                {
                    //If so checks if the new bounds intersect with the previously evaluated ones.
                    foreach (Rectangle otherBound in otherBounds)
                    {
                        if (IsBadIntersection(boundValue, otherBound))
                        {
                            output.Add(new OutputError(Resources.Messages.FormatValidateInvalidBoundsIntersection(os), new PatternElementPosition(platformElem)));
                            valid = false;
                            // One intersection error per entry is enough, so the scan stops at the
                            // first bad overlap.
                            break;
                        }
                    }
                }
                else
                {
                    otherBounds = new List<Rectangle>();
                    boundsMappingOSToValues.Add(os, otherBounds);
                }
                //Only non-empty bounds are included in the bound checking.
                if (!boundValue.Location.IsEmpty || boundValue.Width != Int32.MaxValue || boundValue.Height != Int32.MaxValue)
                {
                    otherBounds.Add(boundValue);
                }
            }

            return valid;
        }

        //Verifies if the bounds's values intersect.
        private bool IsBadIntersection(Rectangle bounds, Rectangle r)
        {
            // Intersect changes its receiver in place, so it runs on a copy of r.
            Rectangle intersec = new Rectangle(r.Location, r.Size);
            intersec.Intersect(bounds);
            // Disjoint bounds, or one lying fully inside the other, are allowed; only a partial
            // overlap counts. For example, r (0,0,100,100) and bounds (50,50,100,100) intersect at
            // (50,50,50,50), which equals neither, so the result is true. Bounds (10,10,20,20)
            // give an intersection equal to bounds, so the result is false.
            if (intersec.IsEmpty || intersec == bounds || intersec == r)
                return false;
            return true;
        }

    }
}
