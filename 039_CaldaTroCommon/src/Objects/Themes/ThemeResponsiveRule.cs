/*
 * Represents a named responsive rule held by a theme styles part. Its name, content and id are all
 * stored as properties. The constructor sets the knowledge base object context and then makes sure
 * a RuleId exists, creating a new GUID string if none is stored. The RuleId getter repeats that
 * check, so a read never returns null or an empty id. A typed collection holds these rules.
 */
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes.Serialization;
using CaldaTro.Common.Parts;
using System;
using Jalnora.Architecture.Common.Helpers;
namespace CaldaTro.Common.Objects.Themes
{
    [ObjectPropertyDefinition("GXThemeResponsiveRule", DefinitionLoader = "CaldaTro.Resolvers.GXThemeResponsiveRuleDefinitionLoader, CaldaTro.Resolvers")]
    [KmwElement(SerializeProperties = true)]
    public class ThemeResponsiveRule : PropertiesObject, IDescriptive
    {
        public ThemeResponsiveRule(ThemeStylesPart part)
        {
            // The object context is set before Initialize reads any property.
            PropertyContextHelper.SetKBObjectProperty(this, part.KBObject);
            this.Initialize();
        }


        public string RuleContent
        {
            get { return GetPropertyValue<string>("RuleContent"); }
            set { this.SetPropertyValue("RuleContent", value); }
        }
        public string RuleName
        {
            get { return GetPropertyValue<string>("RuleName"); }
            set { SetPropertyValue("RuleName", value); }
        }

        private void Initialize()
        {
            var id = GetPropertyValue<string>("RuleId");
            // A null or empty id is replaced by a new GUID string and stored, so every later read
            // returns that same value.
            if (string.IsNullOrEmpty(id))
            {
                id = Guid.NewGuid().ToString();
                this.RuleId = id;
            }
        }

        public string RuleId
        {
            get
            {
                var ruleId = GetPropertyValue<string>("RuleId");
                // This also covers ids cleared after construction; the new value is saved through
                // the private setter, so the next read returns it unchanged.
                if (string.IsNullOrEmpty(ruleId))
                {
                    ruleId = Guid.NewGuid().ToString();
                    this.RuleId = ruleId;
                }
                return ruleId;

            }
            // Only this class can assign an id; callers can only read it.
            private set { SetPropertyValue("RuleId", value); }
        }

        public string Type
        {
            get { return "Rule"; }
        }

        public string Description
        {
            // The display description is the rule name, which may be null if it was never set.
            get { return RuleName; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }
    }
    public class ThemeResponsiveRuleCollection : BaseCollection<ThemeResponsiveRule>
    {
        public ThemeResponsiveRuleCollection()
            : base()
        {
        }
    }
}
