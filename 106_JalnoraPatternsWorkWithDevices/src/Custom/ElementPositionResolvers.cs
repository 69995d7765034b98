/*
 * Supplies property resolvers that decide whether a layout element property applies, is shown, is
 * read-only, what its default is and whether a value is valid, and that react after a value is
 * set. The absolute-position group applies only when the element's grandparent is a canvas
 * element. Its default resolvers derive an offset in points, or a percentage, from the
 * userLeft/userWidth/userRight or userTop/userHeight/userBottom triple. Its user resolvers keep a
 * triple consistent after one member changes by silently rewriting another member. The remaining
 * resolvers validate control names, allow the alpha indexer only for a character-typed first
 * attribute, hide debug properties, and choose grid row defaults depending on whether the layout
 * is a web layout.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDPanel;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.SmartDevices.Actions;
using Jalnora.Patterns.SmartDevices.Controls;
using Jalnora.PatternsSD.Common.Helpers;
using System;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
    #region Absolute positioning
    /// <summary>
    /// Base for the absolute-position resolvers: it reports itself applicable only for an element
    /// placed directly under a canvas tab, two levels up.
    /// </summary>
    public class AbsolutePositionResolver : IApplyResolver
    {
        public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag properties)
        {
            PatternInstanceElement element = PatternResolverHelper.GetElement(properties);
            // Both parent links are checked first, so an element missing either level counts as
            // not on a canvas instead of failing on a null parent.
            if (element != null && element.Parent != null && element.Parent.Parent != null)
            {
                PatternInstanceElement tab = element.Parent.Parent;

                return Helpers.LayoutReferenceHelper.IsCanvasElement(tab);
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// The absolute positioning isn't recomended, so I turn off some properties, to force
    /// the user to use other properties for positioning.
    /// </summary>
    public class AdvancedAbsolutePositionResolver : AbsolutePositionResolver, IVisibleResolver
    {
        public bool IsVisible(Jalnora.Common.Properties.IPropertyBag properties)
        {
            // Visibility depends only on the hidden feature flag, not on the bag, so the
            // properties of every subclass are shown or hidden together.
            return Common.Helpers.IO.HiddenFeatureFlag.ShowAbsolutePositionDetails;
        }

    }

    /// <summary>
    /// Default horizontal offset in points, computed from the userLeft, userWidth and userRight
    /// triple; off a canvas it reports no default.
    /// </summary>
    public class AbsolutePositionResolverX : AdvancedAbsolutePositionResolver, IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            if (!IsApplicable(properties))
            {
                value = null;
                return false;
            }
            // Argument order matters: the first name is the value being defaulted and the other
            // two are the rest of its triple.
            value = GetDefaultValuePoints(properties, "userLeft", "userWidth", "userRight");
            return true;
        }

        /// <summary>
        /// Converts a triple of ElementStyle values into a point figure for mainName. A main value
        /// in points is returned as is. A main value in percent gives the negated points of the
        /// other two, summed or scaled as in the branches below. Any other unit combination yields
        /// 0.
        /// </summary>
        internal static int GetDefaultValuePoints(Jalnora.Common.Properties.IPropertyBag properties, string mainName, string other1Name, string other2Name)
        {
            ElementStyle valueMain = properties.GetPropertyValue<ElementStyle>(mainName);
            ElementStyle valueOther1 = properties.GetPropertyValue<ElementStyle>(other1Name);
            ElementStyle valueOther2 = properties.GetPropertyValue<ElementStyle>(other2Name);
            if (valueMain.Unit == ElementStyleUnit.Points)
            {
                // The int cast truncates toward zero, e.g. 12.7 points gives 12.
                return (int)valueMain.Value;
            }
            if (valueMain.Unit == ElementStyleUnit.Percent)
            {
                if (valueOther1.Unit == ElementStyleUnit.Points)
                {
                    if (valueOther2.Unit == ElementStyleUnit.Points)
                    {
                        // Both others in points: e.g. main 100%, other1 50 points and other2 10
                        // points give -60.
                        return (int)(-valueOther1.Value - valueOther2.Value);
                    }
                    else if (valueOther2.Unit == ElementStyleUnit.Percent)
                    {
                        // other1 in points and other2 in percent: other1 is scaled by the main
                        // percentage, e.g. other1 50 points with main 50% gives -25.
                        return (int)(-valueOther1.Value * valueMain.Value / 100);
                    }
                }
                else if (valueOther1.Unit == ElementStyleUnit.Percent)
                {
                    if (valueOther2.Unit == ElementStyleUnit.Points)
                    {
                        // Mirror case with the roles of the two others swapped, e.g. other2 40
                        // points with main 25% gives -10.
                        return (int)(-valueOther2.Value * valueMain.Value / 100);
                    }
                    else if (valueOther2.Unit == ElementStyleUnit.Percent)
                    {
                        // With all three in percent there is no point quantity to derive from, so
                        // the result is 0.
                        return 0;
                    }
                }
            }
            return 0;
        }
    }

    /// <summary>
    /// Default left percentage, taken from userLeft alone.
    /// </summary>
    public class AbsolutePositionResolverRX : AdvancedAbsolutePositionResolver, IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            if (!IsApplicable(properties))
            {
                value = null;
                return false;
            }
            value = GetDefaultValuePercentage(properties, "userLeft");
            return true;
        }

        /// <summary>
        /// Returns the property's percentage rounded to an int when its unit is percent, and 0 for
        /// points or any other unit. Math.Round uses banker's rounding by default, so 12.5 becomes
        /// 12 and 13.5 becomes 14.
        /// </summary>
        internal static int GetDefaultValuePercentage(Jalnora.Common.Properties.IPropertyBag properties, string mainName)
        {
            ElementStyle valueMain = properties.GetPropertyValue<ElementStyle>(mainName);
            if (valueMain.Unit == ElementStyleUnit.Points)
            {
                return 0;
            }
            if (valueMain.Unit == ElementStyleUnit.Percent)
            {
                return (int)Math.Round(valueMain.Value);
            }
            return 0;
        }
    }

    /// <summary>
    /// Width in points, with userWidth as the main value and userLeft and userRight as the others.
    /// </summary>
    public class AbsolutePositionResolverW : AdvancedAbsolutePositionResolver, IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            if (!IsApplicable(properties))
            {
                value = null;
                return false;
            }
            value = AbsolutePositionResolverX.GetDefaultValuePoints(properties, "userWidth", "userLeft", "userRight");
            return true;
        }

    }

    /// <summary>
    /// Width percentage, taken from userWidth.
    /// </summary>
    public class AbsolutePositionResolverRW : AdvancedAbsolutePositionResolver, IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            if (!IsApplicable(properties))
            {
                value = null;
                return false;
            }
            value = AbsolutePositionResolverRX.GetDefaultValuePercentage(properties, "userWidth");
            return true;
        }
    }

    /// <summary>
    /// Vertical counterpart of the horizontal-offset resolver: userTop with userHeight and
    /// userBottom.
    /// </summary>
    public class AbsolutePositionResolverY : AdvancedAbsolutePositionResolver, IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            if (!IsApplicable(properties))
            {
                value = null;
                return false;
            }
            value = AbsolutePositionResolverX.GetDefaultValuePoints(properties, "userTop", "userHeight", "userBottom");
            return true;
        }
    }

    /// <summary>
    /// Top percentage, taken from userTop.
    /// </summary>
    public class AbsolutePositionResolverRY : AdvancedAbsolutePositionResolver, IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            if (!IsApplicable(properties))
            {
                value = null;
                return false;
            }
            value = AbsolutePositionResolverRX.GetDefaultValuePercentage(properties, "userTop");
            return true;
        }
    }

    /// <summary>
    /// Height in points from the vertical triple, with userHeight as the main value.
    /// </summary>
    public class AbsolutePositionResolverH : AdvancedAbsolutePositionResolver, IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            if (!IsApplicable(properties))
            {
                value = null;
                return false;
            }
            value = AbsolutePositionResolverX.GetDefaultValuePoints(properties, "userHeight", "userTop", "userBottom");
            return true;
        }
    }

    /// <summary>
    /// Height percentage, taken from userHeight.
    /// </summary>
    public class AbsolutePositionResolverRH : AdvancedAbsolutePositionResolver, IDefaultResolver
    {
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            if (!IsApplicable(properties))
            {
                value = null;
                return false;
            }
            value = AbsolutePositionResolverRX.GetDefaultValuePercentage(properties, "userHeight");
            return true;
        }
    }






    /// <summary>
    /// Validates a position value and, after it is set, rewrites one of the other two members of
    /// its triple so that the percent parts keep summing to 100. Subclasses only choose which
    /// property names play each role.
    /// </summary>
    public abstract class UserAbsolutePositionResolver : AbsolutePositionResolver, IValidResolver, IAfterSetValueHandler
    {
        /// <summary>
        /// The property this resolver handles; its current value is read back from the bag when the
        /// change args carry no new value.
        /// </summary>
        protected abstract string FirstName { get; }
        /// <summary>
        /// SecondName and LastName are the other two members of the triple. Whichever of them is in
        /// percent absorbs the change, and LastName does so when both are in percent.
        /// </summary>
        protected abstract string SecondName { get; }
        protected abstract string LastName { get; }


        #region IValidResolver Members

        public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
        {
            // The as-cast yields null for anything that is not an ElementStyle, which is invalid,
            // as is a value in Units; points and percent pass.
            ElementStyle commandElementStyle = value as ElementStyle;

            return commandElementStyle != null && commandElementStyle.Unit != ElementStyleUnit.Units;
        }

        #endregion

        #region IAfterSetValueHandler Members

        public void OnAfterSetValueHandler(Jalnora.Common.Properties.IPropertyBag properties, Jalnora.Common.Properties.PropertyValueChangedArgs e)
        {
            // A direct cast, so a bag that is not a PropertyManager throws here;
            // SilentSetPropertyValue below needs the concrete type.
            PropertyManager propertyManager = (PropertyManager)properties;

            ElementStyle oldValue = e.OldValue as ElementStyle;
            ElementStyle newValue = e.Value as ElementStyle;
            if (newValue == null)
                newValue = properties.GetPropertyValue<ElementStyle>(FirstName);
            // A switch to points matters only when the previous value was in percent; a change
            // from points to points leaves the other members untouched.
            if (newValue.Unit == ElementStyleUnit.Points)
            {
                if (oldValue != null && oldValue.Unit == ElementStyleUnit.Percent)
                {
                    ElementStyle secondNameValue = properties.GetPropertyValue<ElementStyle>(SecondName);
                    if (secondNameValue.Unit == ElementStyleUnit.Points)
                    {
                        // SecondName is in points, so LastName takes the whole 100%.
                        propertyManager.SilentSetPropertyValue(LastName, ElementStyle.Style100Percent);
                    }
                    else
                    {
                        ElementStyle lastNameValue = properties.GetPropertyValue<ElementStyle>(LastName);
                        if (lastNameValue.Unit == ElementStyleUnit.Points)
                        {
                            // LastName is in points, so SecondName takes the whole 100%.
                            propertyManager.SilentSetPropertyValue(SecondName, ElementStyle.Style100Percent);
                        }
                        else
                        {
                            // Both others are in percent, so LastName gets what SecondName leaves,
                            // e.g. SecondName 30% gives LastName 70%.
                            propertyManager.SilentSetPropertyValue(LastName, new ElementStyle { Unit = ElementStyleUnit.Percent, Value = 100 - secondNameValue.Value });
                        }
                    }
                }
            }
            else
            {
                // The new value is not in points, so the remaining percentage is passed to
                // whichever other member is in percent.
                ElementStyle secondNameValue = properties.GetPropertyValue<ElementStyle>(SecondName);
                ElementStyle lastNameValue = properties.GetPropertyValue<ElementStyle>(LastName);
                if (secondNameValue.Unit == ElementStyleUnit.Points)
                {
                    // E.g. a new value of 20% with SecondName in points makes LastName 80%.
                    propertyManager.SilentSetPropertyValue(LastName, new ElementStyle { Unit = ElementStyleUnit.Percent, Value = 100 - newValue.Value });
                }
                else if (lastNameValue.Unit == ElementStyleUnit.Points)
                {
                    propertyManager.SilentSetPropertyValue(SecondName, new ElementStyle { Unit = ElementStyleUnit.Percent, Value = 100 - newValue.Value });
                }
                else
                {
                    // All in percent: e.g. a new value of 20% and SecondName 30% make LastName
                    // 50%, keeping the sum at 100.
                    propertyManager.SilentSetPropertyValue(LastName, new ElementStyle { Unit = ElementStyleUnit.Percent, Value = 100 - newValue.Value - secondNameValue.Value });
                }
            }
        }

        public void OnAfterResetValueHandler(Jalnora.Common.Properties.IPropertyBag properties, Jalnora.Common.Properties.PropertyValueChangedArgs e)
        {
            // A reset is handled exactly like a set.
            OnAfterSetValueHandler(properties, e);
        }

        #endregion
        /// <summary>
        /// Returns the first child of the element whose attributes own the bag. It returns null
        /// when the bag is not a PropertyManager, when its owner is not element attributes, or when
        /// the element has no children.
        /// </summary>
        protected PatternInstanceElement GetControlElement(Jalnora.Common.Properties.IPropertyBag properties)
        {
            PropertyManager propertyManager = properties as PropertyManager;
            if (propertyManager != null)
            {
                PatternInstanceElementAttributes patternInstanceElementAttributes = propertyManager.Owner as PatternInstanceElementAttributes;
                if (patternInstanceElementAttributes != null)
                {
                    PatternInstanceElement element = patternInstanceElementAttributes.Element;
                    if (element.Children.Count > 0)
                    {
                        return element.Children[0];
                    }
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Horizontal roles: a change to userLeft is balanced against userWidth or userRight.
    /// </summary>
    public class AbsolutePositionResolverLeft : UserAbsolutePositionResolver
    {
        protected override string FirstName
        {
            get { return "userLeft"; }
        }

        protected override string SecondName
        {
            get { return "userWidth"; }
        }

        protected override string LastName
        {
            get { return "userRight"; }
        }
    }

    /// <summary>
    /// A change to userWidth is balanced against userLeft or userRight.
    /// </summary>
    public class AbsolutePositionResolverWidth : UserAbsolutePositionResolver
    {
        protected override string FirstName
        {
            get { return "userWidth"; }
        }

        protected override string SecondName
        {
            get { return "userLeft"; }
        }

        protected override string LastName
        {
            get { return "userRight"; }
        }
    }

    /// <summary>
    /// A change to userRight is balanced against userWidth or userLeft.
    /// </summary>
    public class AbsolutePositionResolverRight : UserAbsolutePositionResolver
    {

        protected override string FirstName
        {
            get { return "userRight"; }
        }

        protected override string SecondName
        {
            get { return "userWidth"; }
        }

        protected override string LastName
        {
            get { return "userLeft"; }
        }
    }

    /// <summary>
    /// The vertical resolvers that follow mirror the three horizontal ones.
    /// </summary>
    public class AbsolutePositionResolverTop : UserAbsolutePositionResolver
    {

        protected override string FirstName
        {
            get { return "userTop"; }
        }

        protected override string SecondName
        {
            get { return "userHeight"; }
        }

        protected override string LastName
        {
            get { return "userBottom"; }
        }
    }

    public class AbsolutePositionResolverHeight : UserAbsolutePositionResolver
    {

        protected override string FirstName
        {
            get { return "userHeight"; }
        }

        protected override string SecondName
        {
            get { return "userTop"; }
        }

        protected override string LastName
        {
            get { return "userBottom"; }
        }
    }

    public class AbsolutePositionResolverBottom : UserAbsolutePositionResolver
    {

        protected override string FirstName
        {
            get { return "userBottom"; }
        }

        protected override string SecondName
        {
            get { return "userHeight"; }
        }

        protected override string LastName
        {
            get { return "userTop"; }
        }
    }

    #endregion
    /// <summary>
    /// Keeps a property read-only and hidden whatever the bag contains.
    /// </summary>
    public class ShowInDebugResolvers : IReadOnlyResolver, IVisibleResolver
    {
        #region IReadOnlyResolver Members

        public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag properties)
        {
           return true;
        }

        #region IVisibleResolver Members

        public bool IsVisible(Jalnora.Common.Properties.IPropertyBag properties)
        {
            return false;
        }

        #endregion
        #endregion
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Validates control names and passes grid renames on to the layout reference helper.
    /// </summary>
    public class ControlNameResolvers : IValidResolver , IAfterSetValueHandler
    {
        /// <summary>
        /// Static array returned by GetDependencies; it names the attribute property that IsValid
        /// reads.
        /// </summary>
        private static string[] s_dependencies = new string[] { "attribute" };

        #region IValidResolver Members

        public virtual bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, Object value)
        {
            // A direct cast, so a non-string value throws; a null or empty name is invalid.
            String nameValue = (String)value;
            if (String.IsNullOrEmpty(nameValue))
            {
                return false;
            }
            PatternInstanceElement element = PatternResolverHelper.GetElement(propertyBag);
            if (element != null)
            {
                // Data items and simple grid items bound to a variable may carry a leading '&'. It
                // is stripped before validation, e.g. "&Customer" is checked as "Customer", and a
                // bare "&" is rejected.
                if (element.Type == "LayoutDataItem" || element.Type == "LayoutSimpleGridItem")
                {
                    AttributeVariableReference attribute = propertyBag.GetPropertyValue<AttributeVariableReference>("attribute");
                    if (attribute != null && attribute.IsVariable && nameValue[0] == '&')
                    {
                        nameValue = nameValue.Substring(1);
                        if (nameValue.Length == 0)
                        {
                            return false;
                        }
                    }
                }
            }
            // The remaining name, stripped or not, must pass the common name validator.
            return Common.Helpers.Strings.NameValidator.ValidName(nameValue);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return s_dependencies;
        }

        #endregion

        #region IAfterSetValueHandler Members

        public void OnAfterSetValueHandler(Jalnora.Common.Properties.IPropertyBag properties, Jalnora.Common.Properties.PropertyValueChangedArgs e)
        {
            PatternInstanceElementAttributes attributes = Common.Properties.PropertiesObject.GetFrom(properties) as PatternInstanceElementAttributes;
            if (attributes != null)
            {
                // Only a LayoutGrid rename is forwarded, with the old and new names as strings, or
                // null where a value is not a string.
                if (attributes.Element.Type == "LayoutGrid")
                {
                    Helpers.LayoutReferenceHelper.OnGridRename(attributes.Element, e.OldValue as string, e.Value as string);
                }
            }
        }

        public void OnAfterResetValueHandler(Jalnora.Common.Properties.IPropertyBag properties, Jalnora.Common.Properties.PropertyValueChangedArgs e)
        {
            OnAfterSetValueHandler(properties, e);
        }

        #endregion
    }

    /// <summary>
    /// The TableCell can have empty name
    /// </summary>
    public class TableCellControlNameResolvers : ControlNameResolvers
    {

        /// <summary>
        /// Null is accepted as well as empty; any other name follows the base rules, including the
        /// '&amp;' stripping.
        /// </summary>
        public override bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
        {
            if (String.IsNullOrEmpty((String)value))
            {
                return true;
            }
            return base.IsValid(propertyBag, value);
        }
    }

    

    /// <summary>
    /// Only allows to set to true enable alpha indexer, if the tab has a character attribute
    /// </summary>
    public class EnableAlphaIndexerResolvers : IValidResolver, IReadOnlyResolver
    {
        /// <summary>
        /// Follows element, then first child, then its attribute reference, then the typed object,
        /// and returns false at the first missing link. It returns true only for CHARACTER, VARCHAR
        /// or LONGVARCHAR types.
        /// </summary>
        public bool IsFirstAttributeOfTypeCharacter(Common.Properties.IPropertyBag properties)
        {
            PatternInstanceElement element = PatternResolverHelper.GetElement(properties);
            if (element == null)
            {
                return false;
            }
            if (element.Children.Count == 0)
            {
                return false;
            }
            PatternInstanceElement attributeElement = element.Children[0];
            if (attributeElement == null)
            {
                return false;
            }
            AttributeVariableReference attribute = attributeElement.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
            if (attribute == null)
            {
                return false;
            }
            CaldaTro.Common.ITypedObject to = attribute.TypedObject;
            if (to == null)
            {
                return false;
            }
            return to.Type == CaldaTro.Common.eDBType.CHARACTER || to.Type == CaldaTro.Common.eDBType.VARCHAR || to.Type == CaldaTro.Common.eDBType.LONGVARCHAR;
        }

        #region IValidResolver Members

        /// <summary>
        /// With a character-typed first attribute any value is valid. Otherwise only null or false
        /// is valid, so the indexer cannot be switched on. The cast throws for a value that is not
        /// a Boolean.
        /// </summary>
        public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
        {
            if (IsFirstAttributeOfTypeCharacter(propertyBag))
            {
                return true;
            }
            if (value == null)
            {
                return true;
            }
            return !(Boolean)value;
        }

        #endregion

        #region IResolver Members

        /// <summary>
        /// Read-only exactly when IsValid would refuse true, so the property is locked for
        /// attributes that are not character-typed.
        /// </summary>
        public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag properties)
        {
            return !IsFirstAttributeOfTypeCharacter(properties);
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Grid rows property: its default and validity depend on whether the element's layout is a web
    /// layout.
    /// </summary>
    public class GridRowsResolver : IValidResolver, IDefaultResolver
    {
        #region IApplyResolver Members

        /// <summary>
        /// Applicable only when a default action object is set and is not None, and the default
        /// action key is literally "&lt;default&gt;".
        /// </summary>
        public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag properties)
        {
            CaldaTro.Common.CustomTypes.WeakKBObjectReference what = properties.GetPropertyValue<CaldaTro.Common.CustomTypes.WeakKBObjectReference>("defaultActionObject");
            if (what == null || what == KBObjectReference.None)
            {
                return false;
            }
            CaldaTro.Common.CustomTypes.GxEventReference defaultAction = properties.GetPropertyValue<CaldaTro.Common.CustomTypes.GxEventReference>("defaultAction");
            return defaultAction.Key == "<default>";
        }

        #endregion

        #region IDefaultResolver Members

        /// <summary>
        /// Always supplies a default: "5" for a web layout whose object is a Transaction,
        /// "&lt;unlimited&gt;" for other web layouts, and "&lt;default&gt;" for layouts that are
        /// not web layouts.
        /// </summary>
        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
        {
            PatternInstanceElement element = PatternResolverHelper.GetElement(properties);
            if (WebLayoutHandler.IsWebLayout(element))
            {
                Jalnora.Architecture.Common.Objects.KBObject objectReferencingResolvers = CaldaTro.Common.Helpers.KBObjectHelper.GetFromObject(properties);
                if (objectReferencingResolvers != null && objectReferencingResolvers.Type == CaldaTro.Common.ObjClass.Transaction)
                {
                    value = "5";
                }
                else
                {
                    value = "<unlimited>";
                }
            }
            else
            {
                value = "<default>";
            }
            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion

        #region IValidResolver Members

        /// <summary>
        /// "&lt;default&gt;" is rejected on web layouts, matching GetDefaultValue, which never
        /// produces it there; any other value, and any value outside a web layout, is accepted.
        /// </summary>
        public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
        {
            PatternInstanceElement element = PatternResolverHelper.GetElement(propertyBag);
            if (WebLayoutHandler.IsWebLayout(element))
            {
                if ((string)value == "<default>")
                {
                    return false;
                }
            }
            return true;
        }

        #endregion
    }
}
