using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using System.Xml.Serialization;
using Jalnora.Packages.Patterns.Objects.Attributes;
using Jalnora.Common.Framework.Organization;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
    [Serializable]
    public class NavigationStyleDefinition
    {
        public string Name
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        private List<PlatformSize> m_platforms = new List<PlatformSize>();
        [XmlArrayItem(ElementName = "Platform")]
        public List<PlatformSize> Platforms
        {
            get
            {
                return m_platforms;
            }
            set
            {
                m_platforms = value;
            }
        }

        /// <summary>
        /// Each Platforms entry is tried in turn, and the first one that matches both the OS and
        /// the bounds makes the style valid; with no entries the result is false.
        /// </summary>
        public bool IsValidFor(string os, System.Drawing.Rectangle bounds)
        {
            // Only the OS and the platform text are lowercased, so a Size of "all" must be written
            // in lowercase to match.
            os = os.ToLower();
            foreach (PlatformSize platformSize in Platforms)
            {
                string platform = platformSize.Platform.ToLower();
				// This is a substring test, so an OS attribute that contains the given OS name or
				// the word "all" matches.
				if (platform.Contains(os) || platform.Contains("all"))
                {
                    if (platformSize.Size == "all")
                        return true;

                    System.Drawing.Rectangle platformBounds = ReadSize(platformSize.Size);
                    // Intersect trims the platform rectangle to its overlap with bounds, so it
                    // equals bounds only when bounds lies wholly inside the platform range.
                    platformBounds.Intersect(bounds);
                    if (platformBounds == bounds)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads "X,XMax,Y" into a rectangle and leaves any missing or unparsable part unbounded.
        /// For example, "320,800,0" gives X=320, Width=480, Y=0 and Height=int.MaxValue. Text whose
        /// first value does not parse gives X=0, Y=0 and full width and height.
        /// </summary>
        private System.Drawing.Rectangle ReadSize(string p)
        {
            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle();
            bounds.Width = int.MaxValue;
            bounds.Height = int.MaxValue;

            int val;
            string[] coordinates = p.Split(new char[] { ',' });
            if (coordinates.Length > 0 && int.TryParse(coordinates[0], out val))
            {
                bounds.X = val;
                // Taking X away from MaxValue keeps Right (X + Width) at int.MaxValue, so it does
                // not overflow.
                bounds.Width = int.MaxValue - bounds.X;

                if (coordinates.Length > 1 && int.TryParse(coordinates[1], out val))
                {
                    // A second value that is not above X leaves the width open-ended instead of
                    // making it zero or negative.
                    if (val > bounds.X)
                        bounds.Width = val - bounds.X;

                    if (coordinates.Length > 2 && int.TryParse(coordinates[2], out val))
                    {
                        bounds.Y = val;
                        bounds.Height = int.MaxValue - bounds.Y;
                    }
                }
            }
            
            return bounds;
        }
    }

    [Serializable]
    public class PlatformSize
    {
        [XmlAttribute(AttributeName="OS")]
        public string Platform
        {
            get;
            set;
        }

        [XmlAttribute(AttributeName = "Size")]
        public string Size
        {
            get;
            set;
        }
    }

    public class NavigationStyleResolver : PlatformParentDefaultResolver, IValuesResolver, IValidResolver, IResolver
    {
        /// <summary>
        /// These are the property names returned by GetDependencies. IsValid reads "OS" directly.
        /// </summary>
        private static string[] s_dependencies = new string[] { "OS", "MaximumShortestBound", "MinimumShortestBound", "MinimumLongestBound" };

        public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
        {
            foreach (NavigationStyleDefinition def in NavigationStyleManager.Instance.Definitions)
            {
                yield return new ValuesItem(def.Name, def.Description);
            }
        }

        /// <summary>
        /// The displayed text is a definition's Description. It is looked up here and turned back
        /// into the stored Name; GetNameFromValue does the reverse.
        /// </summary>
        public object GetValueFromName(string name)
        {
            NavigationStyleDefinition def = NavigationStyleManager.Instance.DefinitionForDescription(name);
            if (def == null)
                return null;
            return def.Name;
        }

        public string GetNameFromValue(object value)
        {
            if (value == null)
                return null;
            NavigationStyleDefinition def = NavigationStyleManager.Instance.DefinitionForName(value.ToString());
            if (def == null)
                return null;
            return def.Description;
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        public bool IsValid(Common.Properties.IPropertyBag propertyBag, object value)
        {
            System.Drawing.Rectangle rect = Helpers.LayoutConfiguration.ReadPlatformBounds(propertyBag);
            string os = propertyBag.GetPropertyValue<string>("OS");

            string styleStr = value as string;
            // Split is refused whenever the bounds' left edge is at most 320, before any
            // definition is checked.
            if (styleStr == "Split" && (rect.Left == 0 || rect.Left <=320))
                return false;

            NavigationStyleDefinition def = NavigationStyleManager.Instance.DefinitionForName(styleStr);
            // A style name with no matching definition counts as valid, so only known styles are
            // limited by their Platforms rules.
            return def == null || def.IsValidFor(os, rect);
        }

        public override string[] GetDependencies()
        {
            return s_dependencies;
        }

        protected override string PropertyName
        {
            get { return "NavigationStyle"; }
        }
    }

    public class PatternResolverHelper
    {
        /// <summary>
        /// Returns an element only when the bag is a PropertyManager whose Owner is a
        /// PatternInstanceElementAttributes. Any other bag gives null.
        /// </summary>
        public static PatternInstanceElement GetElement(IPropertyBag properties)
        {
            PropertyManager pm = properties as PropertyManager;
            if (pm != null)
            {
                PatternInstanceElementAttributes patternProperties = pm.Owner as PatternInstanceElementAttributes;
                if (patternProperties != null)
                {
                    return patternProperties.Element;
                }
            }
            return null;
        }
    }
}
