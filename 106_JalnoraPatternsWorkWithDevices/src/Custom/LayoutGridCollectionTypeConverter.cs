/*
 * Converts a grid collection value between its editable text and its source form, using the
 * language parser of the object that owns the layout. Both directions convert only for
 * specification and custom conversions, and only when the instance supports multiple sources and
 * the layout element has a parent. In every other case the text passes through unchanged. Each
 * conversion creates its own parser engine from the language service.
 */
using System;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parser;
using CaldaTro.Common.Services;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
    public class LayoutGridCollectionTypeConverter : IPatternCustomTypeConverter
    {
        #region IPatternCustomTypeConverter Members

        public object FromString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion source, string strValue)
        {
            // A null input yields null rather than a wrapped value.
            if (strValue == null)
                return null;
                
            if (source == CustomTypeConversion.Specification || source == CustomTypeConversion.Custom)
            {
                 IMultiSourceObject multiSourceObject = element.Instance as IMultiSourceObject;
                 if (multiSourceObject != null)
                 {
                     // The parser context comes from the layout element's parent, so conversion
                     // needs the element to be attached under a layout that has one.
                     PatternInstanceElement layout = LayoutReferenceHelper.GetLayoutElement(element);
                     if (layout != null && layout.Parent != null)
                     {
                         ParserInfo parser = multiSourceObject.GetParserInfo(layout.Parent, ParserType.Source);
                         IParserEngine engine = CalroRaServices.Language.CreateEngine();
                         return new StringValue(engine.ConvertStringToSource(parser, strValue));
                     }
                 }
            }
            return new StringValue(strValue);
        }

        public string ToString(PatternInstanceElement element, SpecificationAttribute attribute, CustomTypeConversion target, object value)
        {
            // Null or empty values return an empty string without creating a parser.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
                return string.Empty;
            if (target == CustomTypeConversion.Specification || target == CustomTypeConversion.Custom)
            {
                IMultiSourceObject multiSourceObject = element.Instance as IMultiSourceObject;
                if (multiSourceObject != null)
                {
                    PatternInstanceElement layout = Jalnora.Patterns.WorkWithDevices.Helpers.LayoutReferenceHelper.GetLayoutElement(element);
                    if (layout != null && layout.Parent != null)
                    {
                        ParserInfo parser = multiSourceObject.GetParserInfo(layout.Parent, ParserType.Source);
                        IParserEngine engine = CalroRaServices.Language.CreateEngine();
                        // Trailing whitespace is stripped from the converted text.
                        return engine.ConvertSourceToString(parser, value.ToString()).TrimEnd();
                    }
                }
            }
            // Serializer targets, or a missing parser context, return the stored text as it is.
            return value.ToString();
        }
        #endregion
    }
}
