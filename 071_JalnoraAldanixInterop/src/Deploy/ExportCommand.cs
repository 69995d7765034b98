/*
 * Base for deploy commands that write to an XmlWriter, holding the model, writer and output target
 * for subclasses. Its two static helpers turn property values into the strings stored in the
 * deploy format: booleans as Y/N or as 1/0, dates in a fixed month-first pattern, referenced
 * objects as GUIDs and durations as seconds.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using System;
using System.Xml;

namespace Jalnora.Aldanix.Interop.Deploy
{
    internal abstract class ExportCommand : CancelableCommand
    {
        public ExportCommand(KBModel targetModel, XmlWriter writer, IOutputTargetPlus output)
        {
            TargetModel = targetModel;
            Writer = writer;
            Output = output;
        }

        protected KBModel TargetModel { get; private set; }
        protected XmlWriter Writer { get; private set; }
        public IOutputTargetPlus Output { get; private set; }

        /// <summary>
        /// Tests the value's type in a fixed order and returns an empty string for null values and
        /// for references that cannot be resolved.
        /// </summary>
        protected static string GetPropertyDeployValue(KBModel model, object value)
        {
            if (value == null)
                return string.Empty;
            if (value is bool)
            {
                if (!(bool)value)
                    return "N";
                else
                    return "Y";
            }
            else if (value is DateTime)
            {
                DateTime dateTime = (DateTime)value;
                // Fixed month/day/year order with zero padding, e.g. month 3, day 5, year 987 at
                // 14:07:09 gives 03/05/0987 14:07:09; milliseconds are dropped.
                return string.Format("{0:D2}/{1:D2}/{2:D4} {3:D2}:{4:D2}:{5:D2}", dateTime.Month, dateTime.Day, dateTime.Year, dateTime.Hour, dateTime.Minute, dateTime.Second);
            }
            else if (value is KBObjectReference)
            {
                // Resolved against the design model; a reference with no matching object yields an
                // empty string rather than its stored key.
                KBObject kbObject = ((KBObjectReference)value).GetKBObject(model.GetDesignModel());
                if (kbObject != null)
                {
                    return kbObject.Guid.ToString();
                }
                return string.Empty;
            }
            else if (value is ApplicationDeclaration)
            {
                var reference = ((ApplicationDeclaration)value).ApplicationReference;
                if (reference != null)
                {
                    var application = KBObject.Get(model.GetDesignModel(),reference.EntityKey);
                    if (application != null)
                    {
                        return application.Guid.ToString();
                    }
                }
                return string.Empty;
            }
            else if (value is RuleDeclaration)
            {
                RuleDeclaration rule = (RuleDeclaration)value;
                // A rule counts only if its source holds non-blank text; otherwise the rule's GUID
                // is not written.
                if (rule.Source != null && rule.Source.Trim() != string.Empty)
                {
                    return rule.Guid.ToString();
                }
                return string.Empty;
            }
            else if (value is DynamicFormDeclaration)
            {
                DynamicFormDeclaration dynForm = (DynamicFormDeclaration)value;
                if (dynForm.Guid != Guid.Empty)
                {
                    return dynForm.Guid.ToString();
                }
                return string.Empty;
            }
            else if (value is Jalnora.Aldanix.Common.CustomTypes.SimpleTimeSpan)
            {
                int seconds = ((Jalnora.Aldanix.Common.CustomTypes.SimpleTimeSpan)value).ToSeconds();
                return seconds.ToString();
            }
            else if (value is RelevantDataReference)
            {
                return ((RelevantDataReference)value).RelevantDataName;
            }
            else if (value is ActivityReference)
            {
                return ((ActivityReference)value).ElementId.ToString();
            }
            else
            {
                // Other values fall back to ToString, with the words yes and no in any letter case
                // mapped to Y and N, e.g. an enum member named Yes gives Y.
                if ("yes".Equals(value.ToString(), StringComparison.OrdinalIgnoreCase))
                    return "Y";
                if ("no".Equals(value.ToString(), StringComparison.OrdinalIgnoreCase))
                    return "N";

                return value.ToString();
            }
        }

        /// <summary>
        /// Unlike GetPropertyDeployValue, anything that is not a bool, including null or the string
        /// yes, yields 0.
        /// </summary>
        protected static string GetNewBooleanDeployValue(object value)
        {
            if (value is bool)
            {
                if (!(bool)value)
                    return "0";
                else
                    return "1";
            }
            else
                return "0";
        }
    }
}
