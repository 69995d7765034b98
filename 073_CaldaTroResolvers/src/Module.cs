/*
 * Defines the per-property rules for a task's workflow settings: default value, visibility and,
 * for a few, a fixed list of choices. Each rule is a small sealed resolver class built on
 * TaskResourceResolverBase. Every IsVisible reads at most two properties from the IPropertyBag
 * through the base's TypedCompare and checks the result against zero. GetDependencies returns the
 * names of the properties that decide visibility, or null where IsVisible reads none. The rules
 * form chains: PWFTaskType compared with "U" gates most fields, PWFTaskAloClb and PWFTaskAloDlg
 * gate their own sub-fields, and PWFTaskClbType, PWFTaskDlgType and PWFTaskVisType compared with
 * "R" gate the role-code fields.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    #region IUseTaskResourceResolver Particular Resolvers
    /// <summary>
    /// Gives an empty-string default and shows the field only for tasks whose PWFTaskType compares
    /// equal to "U".
    /// </summary>
    internal sealed class TaskPWFTaskDynFormPreviewRelevantDataResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        /// <summary>
        /// A single static array shared by every instance; GetDependencies hands out this same
        /// object, so a caller that changes its contents changes what every later call returns.
        /// </summary>
        static string[] m_dependencies = new string[] {"PWFTaskType"};

        #region IDefaultResolver Members

        /// <summary>
        /// Ignores the property bag: it sets the out value to an empty string and returns true.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return(true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Any non-zero result from TypedCompare hides the field. Only a result of exactly zero
            // reaches the true branch.
            if (TypedCompare(propertyBag, "PWFTaskType", "U")!=0) return(false);
            return(true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            // Returns the shared static array itself, not a copy.
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Has no default and no choice list. IsVisible returns false without reading the bag.
    /// </summary>
    internal sealed class TaskPWFTaskDynFormConsultResolver : TaskResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A constant false, so no property value can make this field visible.
            return(false);
        }

        #endregion

        #region IResolver Members

        /// <summary>
        /// Returns null rather than an empty array because IsVisible reads no property; callers of
        /// GetDependencies must accept null.
        /// </summary>
        public string[] GetDependencies()
        {
            return(null);
        }

        #endregion
    }

    /// <summary>
    /// Visibility follows the same PWFTaskType rule as the preview field, but the dependency list
    /// is longer.
    /// </summary>
    internal sealed class TaskPWFTaskDynFormConsultTxtResolver : TaskResourceResolverBase, IVisibleResolver
    {
        /// <summary>
        /// Lists PWFTaskDynFormConsult alongside PWFTaskType, although IsVisible below compares
        /// only PWFTaskType.
        /// </summary>
        static string[] m_dependencies = new string[] {"PWFTaskDynFormConsult", "PWFTaskType"};

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A mismatch on PWFTaskType returns false early; a match falls through to true.
            if (TypedCompare(propertyBag, "PWFTaskType", "U")!=0) return(false);    
            return(true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Same rules as the preview field: an empty-string default and visible only when PWFTaskType
    /// compares equal to "U".
    /// </summary>
    internal sealed class TaskPWFTaskDynFormConsultRelevantDataResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] {"PWFTaskType"};

        #region IDefaultResolver Members

        /// <summary>
        /// Ignores the bag and always returns true with an empty string.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return(true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Only a zero comparison result against "U" lets the field show.
            if (TypedCompare(propertyBag, "PWFTaskType", "U")!=0) return(false);
            return(true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Supplies only a default. With no IsVisible here, visibility is left to whatever the caller
    /// does for resolvers that lack IVisibleResolver.
    /// </summary>
    internal sealed class TaskPWFTaskEstDurResolver : TaskResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// The default is the boxed integer 0, not a string or a double, so readers that cast the
        /// value must expect an int.
        /// </summary>
        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 0;
            return(true);
        }

        #endregion

        #region IResolver Members

        /// <summary>
        /// Null, because this resolver reads no other property.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Gives a false default. IsVisible returns false for every bag, even though it names
    /// PWFTaskType as a dependency.
    /// </summary>
    internal sealed class TaskPWFTaskDeadResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        /// <summary>
        /// Names PWFTaskType because IsVisible still evaluates a comparison against it.
        /// </summary>
        static string[] m_dependencies = new string[] { "PWFTaskType" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The value is a boxed bool false. Other fields below compare PWFTaskDead against
            // false or true, so this default feeds their checks.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The comparison runs first, but the trailing && false forces the result to false
            // whatever TypedCompare returns.
            return (TypedCompare(propertyBag, "PWFTaskType", "U") != 0 && false);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Gives a false default and is hidden unconditionally. With nothing read, there are no
    /// dependencies.
    /// </summary>
    internal sealed class TaskPWFTaskSndEmlResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Always a boxed false, returned with true.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Constant false, independent of the bag.
            return (false);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            // Null, since IsVisible reads nothing.
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Same shape as the resolver above: a false default, always hidden and no dependencies.
    /// </summary>
    internal sealed class TaskPWFTaskRolUpResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Always a boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Constant false.
            return (false);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            // Null, because no property is read.
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Offers a two-entry choice list, defaults to the second entry and is hidden on every path
    /// through IsVisible.
    /// </summary>
    internal sealed class TaskPWFTaskTimUntResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// Each ValuesItem pairs a stored code with display text: "D" with "Days" and "M" with
        /// "Hours and Minutes". The default below must be one of these codes.
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("D", "Days"), new ValuesItem("M", "Hours and Minutes")};
        /// <summary>
        /// Lists the two properties that IsVisible compares, in the order it reads them.
        /// </summary>
        static string[] m_dependencies = new string[] { "PWFTaskDead", "PWFTaskSbmCal" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default "M" is the code of the second entry in m_values, not its display text.
            value = "M";
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // When PWFTaskDead compares equal to false, this returns false at once, and the
            // PWFTaskSbmCal comparison never runs.
            if (TypedCompare(propertyBag, "PWFTaskDead", false) == 0) return (false);
            // Reached only when PWFTaskDead does not compare equal to false. The trailing && false
            // still makes the result false, so no bag can make this field visible.
            return (TypedCompare(propertyBag, "PWFTaskSbmCal", false) == 0 && false);
        }

        #endregion

        #region IValuesResolver Members

        /// <summary>
        /// Returns the shared static array regardless of the bag, so every caller sees the same two
        /// items in the same order.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Delegates to the base GetValue over m_values. This maps a display name such as "Days"
        /// back to its code through the pairs declared above.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        /// <summary>
        /// The reverse of GetValueFromName: the base GetName looks up the display text for a stored
        /// code in the same array.
        /// </summary>
        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            // Reports false for this two-entry list.
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Gives the default string "0,0,0" and is hidden on every path.
    /// </summary>
    internal sealed class TaskPWFTaskWrnResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        /// <summary>
        /// PWFTaskDead is listed first because IsVisible tests it before PWFTaskType.
        /// </summary>
        static string[] m_dependencies = new string[] { "PWFTaskDead", "PWFTaskType" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is the literal string "0,0,0", returned as it stands.
            value = "0,0,0";
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A PWFTaskDead value that compares equal to false ends the check here with false.
            if (TypedCompare(propertyBag, "PWFTaskDead", false) == 0) return (false);
            // Otherwise PWFTaskType is compared, but && false makes the final result false in
            // every case.
            return (TypedCompare(propertyBag, "PWFTaskType", "U") != 0 && false);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// The same rules as the resolver above: the default "0,0,0", the same two dependencies, and
    /// false from every path of IsVisible.
    /// </summary>
    internal sealed class TaskPWFTaskDlnResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskDead", "PWFTaskType" };
        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The literal string "0,0,0", identical to the previous resolver's default.
            value = "0,0,0";
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // An early false when PWFTaskDead compares equal to false.
            if (TypedCompare(propertyBag, "PWFTaskDead", false) == 0) return (false);
            // The comparison still runs, but && false yields false whatever it returns.
            return (TypedCompare(propertyBag, "PWFTaskType", "U") != 0 && false);
        }

        #endregion
        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Gives a false default and names PWFTaskDead as its only dependency. IsVisible always returns
    /// false.
    /// </summary>
    internal sealed class TaskPWFTaskSbmCalResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskDead" };
        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false. TaskPWFTaskTimUntResolver compares PWFTaskSbmCal against false in its
            // own IsVisible.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // TypedCompare on PWFTaskDead is evaluated and then discarded by && false.
            return (TypedCompare(propertyBag, "PWFTaskDead", false) == 0 && false);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Gives an empty-string default with the same PWFTaskDead-then-PWFTaskType visibility shape,
    /// which always ends in false.
    /// </summary>
    internal sealed class TaskPWFTaskDlnIdDataResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskDead", "PWFTaskType" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // An empty string, returned with true.
            value = "";
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Exits with false when PWFTaskDead compares equal to false.
            if (TypedCompare(propertyBag, "PWFTaskDead", false) == 0) return (false);
            // Forced to false by the trailing && false.
            return (TypedCompare(propertyBag, "PWFTaskType", "U") != 0 && false);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Gives a false default. Unlike its neighbours it tests PWFTaskType first and PWFTaskDead
    /// second, and the dependency order matches.
    /// </summary>
    internal sealed class TaskPWFTaskConAftDlnResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskType", "PWFTaskDead" };
        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Any task whose PWFTaskType does not compare equal to "U" is hidden here before
            // PWFTaskDead is read.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            // PWFTaskDead is compared against true here, not false. Either way, && false makes the
            // method return false for every bag.
            return (TypedCompare(propertyBag, "PWFTaskDead", true) != 0 && false);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Shown for "U" tasks. It is the only boolean resolver here whose default is true.
    /// </summary>
    internal sealed class TaskPWFTaskAutRsgnResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskType" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed true. Every other boolean default in this set is false.
            value = true;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A non-zero comparison against "U" hides the field.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Gives a false default and is shown only when PWFTaskType compares equal to "U".
    /// </summary>
    internal sealed class TaskPWFTaskAAPOResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskType" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Non-zero means hidden; zero falls through to true.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Same rules: a false default and visible only for PWFTaskType "U".
    /// </summary>
    internal sealed class TaskPWFTaskAAULWResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] {"PWFTaskType"};

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden unless the comparison with "U" returns zero.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }


    /// <summary>
    /// Same rules again: a false default and the PWFTaskType "U" gate.
    /// </summary>
    internal sealed class TaskPWFTaskAAPUsrResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskType" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Only a zero comparison result shows the field.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// An empty-string default with the PWFTaskType "U" gate.
    /// </summary>
    internal sealed class TaskPWFTaskAAAttIdResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskType" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {            
            // An empty string, returned with true.
            value = "";
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden on any non-zero comparison against "U".
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Visibility only, with no default or choices. It is shown when PWFTaskType compares equal to
    /// "U".
    /// </summary>
    internal sealed class TaskPWFTaskAAPTaskCodResolver : TaskResourceResolverBase, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskType" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A non-zero result from TypedCompare returns false.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// A false default with the PWFTaskType "U" gate.
    /// </summary>
    internal sealed class TaskPWFTaskAAOneResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskType" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {

            // A boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Zero from the comparison is the only path to true.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
    

    /// <summary>
    /// A false default. IsVisible compares PWFTaskType but always returns false.
    /// </summary>
    internal sealed class TaskPWFTaskExeAutoResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskType" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // && false discards the comparison result, so this is false for every bag.
            return (TypedCompare(propertyBag, "PWFTaskType", "U") != 0 && false);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// The same as the resolver above: a false default, and PWFTaskType is read but the field is
    /// never visible.
    /// </summary>
    internal sealed class TaskPWFTaskNxtAutoResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskType" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The comparison is evaluated, then && false fixes the result at false.
            return (TypedCompare(propertyBag, "PWFTaskType", "U") != 0 && false);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// A false default, visible only when PWFTaskType compares equal to "U".
    /// </summary>
    internal sealed class TaskPWFTaskDesNxtResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] {"PWFTaskType"};

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Non-zero hides the field; zero shows it.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Gives a false default, is always hidden and has no dependencies. Its three members are
    /// declared with the new modifier.
    /// </summary>
    internal sealed class TaskPWFTaskMasOpResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public new bool IsVisible(IPropertyBag propertyBag)
        {
            // Constant false; the bag is not read.
            return (false);
        }

        #endregion

        #region IResolver Members

        public new string[] GetDependencies()
        {
            // Null, as nothing is read.
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Visibility only: shown when PWFTaskType compares equal to "U".
    /// </summary>
    internal sealed class TaskPWFTaskPCAppResolver : TaskResourceResolverBase, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskType" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Any non-zero comparison returns false.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// An empty-string default with the PWFTaskType "U" gate.
    /// </summary>
    internal sealed class TaskPWFTaskPCMsgResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskType" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // An empty string, returned with true.
            value = "";
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Only a zero result against "U" shows the field.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Offers four choices with "A" as the default. It has no IsVisible, and its "R" value is what
    /// TaskSecurityInHistoryRolesResolver checks for.
    /// </summary>
    internal sealed class TaskPWFTaskVisTypeResolver : TaskResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        /// <summary>
        /// The codes are "N", "A", "T" and "R", each paired with its display text. Unlike the
        /// collaboration and delegation lists, this one includes "N".
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("N", "None"),
                                                          new ValuesItem("A", "All roles"),
                                                          new ValuesItem("T", "Task roles"),
                                                          new ValuesItem("R", "Selected roles")
                                                        };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default "A" is the code of the second entry in m_values.
            value = "A";
            return (true);
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Returns the shared four-item array for any bag.
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            // Maps a display name back to its code through the base GetValue over m_values.
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            // Maps a stored code to its display text through the base GetName.
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            // Reports false for this list.
            return false;
        }

        #endregion

        #region IResolver Members

        public new string[] GetDependencies()
        {
            // Null, since nothing here reads another property.
            return null;
        }

        #endregion
    }

    /// <summary>
    /// Visibility only: shown when PWFTaskVisType compares equal to "R", one of the four codes
    /// declared above.
    /// </summary>
    internal sealed class TaskSecurityInHistoryRolesResolver : TaskResourceResolverBase, IVisibleResolver
    {
        /// <summary>
        /// The single property that IsVisible compares.
        /// </summary>
        static string[] m_dependencies = new string[] { "PWFTaskVisType" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Every code other than one comparing equal to "R" hides the field, including the
            // default "A".
            if (TypedCompare(propertyBag, "PWFTaskVisType", "R") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Heads the collaboration chain. It is shown for PWFTaskType "U", defaults to false, and three
    /// of the resolvers below show only when PWFTaskAloClb compares equal to true.
    /// </summary>
    internal sealed class TaskPWFTaskAloClbResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] {"PWFTaskType"};

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false. The dependent resolvers compare PWFTaskAloClb against true.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A non-zero comparison against "U" hides the field.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Offers three choices with "A" as the default. Its visibility depends only on PWFTaskAloClb,
    /// not on PWFTaskType directly.
    /// </summary>
    internal sealed class TaskPWFTaskClbTypeResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// The codes are "A", "T" and "R"; there is no "N" entry here. TaskPWFTaskClbRolCodResolver
        /// checks for "R".
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("A", "All roles"),
                                                          new ValuesItem("T", "Task roles"),
                                                          new ValuesItem("R", "Selected roles")
                                                        };
        /// <summary>
        /// PWFTaskAloClb is the only property that IsVisible reads.
        /// </summary>
        static string[] m_dependencies = new string[] { "PWFTaskAloClb" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default "A" is the first entry's code, so the role-code field that needs "R"
            // starts out hidden.
            value = "A";
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden unless TypedCompare of PWFTaskAloClb against true returns zero.
            if (TypedCompare(propertyBag, "PWFTaskAloClb", true) != 0) return (false);
            return (true);
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Returns the shared three-item array for any bag.
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            // Maps a display name to its code through the base GetValue.
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            // Maps a code to its display text through the base GetName.
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            // Reports false for this list.
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// The third link of the collaboration chain: shown only when PWFTaskClbType compares equal to
    /// "R".
    /// </summary>
    internal sealed class TaskPWFTaskClbRolCodResolver : TaskResourceResolverBase, IVisibleResolver
    {
        static string[] m_dependencies = new string[] {"PWFTaskClbType"};

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // "A" and "T", as well as any other non-matching value, give a non-zero result and
            // hide the field.
            if (TypedCompare(propertyBag, "PWFTaskClbType", "R") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// A false default, shown when PWFTaskAloClb compares equal to true.
    /// </summary>
    internal sealed class TaskPWFTaskClbPRstResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] {"PWFTaskAloClb"};
        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Non-zero means hidden.
            if (TypedCompare(propertyBag, "PWFTaskAloClb", true) != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Visibility only. It names PWFTaskAloClb, but IsVisible returns false for every bag.
    /// </summary>
    internal sealed class TaskPWFTaskClbAppResolver : TaskResourceResolverBase, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskAloClb" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The comparison against true runs, then && false makes the result false.
            return (TypedCompare(propertyBag, "PWFTaskAloClb", true) != 0 && false);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Visibility only: shown when PWFTaskAloClb compares equal to true.
    /// </summary>
    internal sealed class TaskPWFTaskClbHTMLAppResolver : TaskResourceResolverBase, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskAloClb" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden on any non-zero comparison.
            if (TypedCompare(propertyBag, "PWFTaskAloClb", true) != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Heads the delegation chain in the same way as the collaboration one: shown for PWFTaskType
    /// "U" with a false default.
    /// </summary>
    internal sealed class TaskPWFTaskAloDlgResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] {"PWFTaskType"};

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false. The delegation sub-fields compare PWFTaskAloDlg against true.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A non-zero comparison against "U" hides the field.
            if (TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Offers three choices with "A" as the default, and is visible when PWFTaskAloDlg compares
    /// equal to true.
    /// </summary>
    internal sealed class TaskPWFTaskDlgTypeResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// The codes are "A", "T" and "R", the same set as the collaboration list.
        /// TaskPWFTaskDlgRolCodResolver checks for "R".
        /// </summary>
        static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("A", "All roles"), 
                                                          new ValuesItem("T", "Task roles"),
                                                          new ValuesItem("R", "Selected roles")
                                                        };
        /// <summary>
        /// PWFTaskAloDlg is the only property that IsVisible reads.
        /// </summary>
        static string[] m_dependencies = new string[] { "PWFTaskAloDlg" };

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default "A" is the first entry's code.
            value = "A";
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden unless the comparison with true returns zero.
            if (TypedCompare(propertyBag, "PWFTaskAloDlg", true) != 0) return (false);
            return (true);
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Returns the shared three-item array.
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            // Maps a display name to its code through the base GetValue.
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            // Maps a code to its display text through the base GetName.
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            // Reports false for this list.
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// The last link of the delegation chain: shown only when PWFTaskDlgType compares equal to "R".
    /// </summary>
    internal sealed class TaskPWFTaskDlgRolCodResolver : TaskResourceResolverBase, IVisibleResolver
    {
        static string[] m_dependencies = new string[] {"PWFTaskDlgType"};

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Any value that does not compare equal to "R", including the default "A", hides the
            // field.
            if (TypedCompare(propertyBag, "PWFTaskDlgType", "R") != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// A false default, shown when PWFTaskAloDlg compares equal to true.
    /// </summary>
    internal sealed class TaskPWFTaskDlgPRstResolver : TaskResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        static string[] m_dependencies = new string[] {"PWFTaskAloDlg"};

        #region IDefaultResolver Members

        public new bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed false.
            value = false;
            return (true);
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Non-zero means hidden.
            if (TypedCompare(propertyBag, "PWFTaskAloDlg", true) != 0) return (false);
            return (true);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }

    /// <summary>
    /// Visibility only. It names PWFTaskAloDlg, but IsVisible returns false for every bag.
    /// </summary>
    internal sealed class TaskPWFTaskDlgAppResolver : TaskResourceResolverBase, IVisibleResolver
    {
        static string[] m_dependencies = new string[] { "PWFTaskAloDlg" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The comparison is evaluated and then discarded by && false.
            return (TypedCompare(propertyBag, "PWFTaskAloDlg", true) != 0 && false);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
    #endregion
}
