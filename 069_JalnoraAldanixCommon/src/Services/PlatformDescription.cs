using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers;
using System.Xml;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Entities;
#if WORKWITHDEVICES // 106 is not referenced here: 106 -> 034 -> 073 -> 069 would be a cycle (README, Left out)
using Jalnora.Patterns.WorkWithDevices;
#endif

namespace Jalnora.Aldanix.Common.Services
{
    #region Properties
    
    /// <summary>
    /// Generator and DBMS codes here must equal the environment's values for any compatibility.
    /// </summary>
    public class PlatformModelProperties
    {
        public int GeneratorType { get; set; }
        public int SignificantAttributeNameLength { get; set; }
        public int SignificantTableNameLength { get; set; }
        public int DbmsType { get; set; }
    }

    /// <summary>
    /// One localized text; a missing or blank culture marks the fallback entry.
    /// </summary>
    public class PlatformDescription
    {
        [XmlAttribute(AttributeName = "culture")]
        public string Culture { get; set; }

        [XmlText]
        public string Text { get; set; }
    }

    #endregion

    /// <summary>
    /// Matching uses Value for an exact match and ExtraValues for an accepted alternative. The list
    /// is never null after construction unless it is replaced.
    /// </summary>
    public class PlatformProperty
    {
        public PlatformProperty()
        {
            ExtraValues = new List<string>();
        }

        public PlatformProperty(string name, string value) : this()
        {
            Name = name;
            Value = value;
        }

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        [XmlAttribute(AttributeName = "value")]
        public string Value { get; set; }

        public List<string> ExtraValues { get; set; }
    }

    /// <summary>
    /// Starts NotCompatible with no matches; MatchingProperties can rank candidate platforms.
    /// </summary>
    public class PlatformCompatibility
    {
        public PlatformCompatibility()
        {
           Type= CompatibilityType.NotCompatible;
           MatchingProperties = 0;
        }

        public CompatibilityType Type {get;set;}

        public Int32 MatchingProperties {get;set;}
    }
}
