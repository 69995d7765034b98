/*
 * Checks PropertiesObject built from a definition collection. It covers values read from the
 * definition default, a resolver whose default depends on another property, resetting a value and
 * the change event, and XML round trips that keep set values and warn about unknown names. Every
 * test builds a new object from NewObject, so no state is shared.
 */
using System.Text;
using System.Xml;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using Xunit;

namespace Jalnora.Common.Tests
{
    public class PropertyBagTests
    {

        /// <summary>Gives "Dark" as the default of a property while Theme is "Night".</summary>
        private class NightDefault : IDefaultResolver
        {
            /// <summary>
            /// Always gives "Dark" but returns true only while Theme is "Night"; when it returns
            /// false the definition's default "Light" is used.
            /// </summary>
            public bool GetDefaultValue(IPropertyBag properties, out object value)
            {
                value = "Dark";
                return (string)properties.GetPropertyValue("Theme") == "Night";
            }

            /// <summary>
            /// Names Theme as the property this default depends on.
            /// </summary>
            public string[] GetDependencies()
            {
                return new[] { "Theme" };
            }
        }

        /// <summary>
        /// Theme defaults to "Day" and Color to "Light", with the night resolver attached to Color.
        /// </summary>
        private static PropertiesObject NewObject()
        {
            PropDefinitionCollection definitions = new PropDefinitionCollection("TestObject");
            definitions.Add(new PropDefinition("Theme", typeof(string), "General", "Theme", "Day"));
            PropDefinition color = new PropDefinition("Color", typeof(string), "General", "Color", "Light");
            color.Resolvers.Add(new NightDefault());
            definitions.Add(color);
            return new PropertiesObject(definitions);
        }

        [Fact]
        public void UnsetPropertyReadsTheDefinitionDefault()
        {
            PropertiesObject obj = NewObject();
            Assert.True(obj.IsPropertyDefault("Color"));
            Assert.Equal("Light", obj.GetPropertyValue<string>("Color"));
        }

        [Fact]
        public void ResolverDefaultFollowsTheValueItDependsOn()
        {
            PropertiesObject obj = NewObject();
            // Theme is "Day" here, so the resolver declines and Color reads "Light".
            Assert.Equal("Light", obj.GetPropertyValue("Color"));
            obj.SetPropertyValue("Theme", "Night");
            // Color was never set: changing Theme alone changes its default to "Dark".
            Assert.Equal("Dark", obj.GetPropertyValue("Color"));
        }

        [Fact]
        public void ResetGoesBackToTheDefaultAndTellsListeners()
        {
            PropertiesObject obj = NewObject();
            PropertyValueChangedArgs last = null;
            // Keeps only the most recent change event.
            obj.PropertyValueChanged += (sender, e) => last = e;
            obj.SetPropertyValue("Color", "Blue");
            Assert.False(obj.IsPropertyDefault("Color"));
            obj.ResetProperty("Color");
            Assert.True(obj.IsPropertyDefault("Color"));
            Assert.Equal("Light", obj.GetPropertyValue("Color"));
            // The reset's change event carries the replaced value "Blue".
            Assert.Equal("Blue", last.OldValue);
        }
    
        [Fact]
        public void SetValuesSurviveXmlAndUnknownNamesAreWarned()
        {
            PropertiesObject source = NewObject();
            source.SetPropertyValue("Color", "Blue");
            StringBuilder xml = new StringBuilder();
            // Only Color is set on the source before it is written.
            using (XmlWriter writer = XmlWriter.Create(xml))
                source.SerializeToXml<StringStorage>(writer);

            PropertiesObject copy = NewObject();
            OutputMessages output = new OutputMessages();
            // A property named Size, which no definition knows, is added before the closing tag;
            // reading carries on and records a warning.
            copy.DeserializeFromXml<StringStorage>(xml.ToString().Replace("</Properties>", "<Property><Name>Size</Name><Value>3</Value></Property></Properties>"), output);

            Assert.Equal("Blue", copy.GetPropertyValue("Color"));
            // Theme was never set on the source, so it stays at its default on the copy.
            Assert.True(copy.IsPropertyDefault("Theme"));
            Assert.True(output.HasWarnings);
        }
    }
}
