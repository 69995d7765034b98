/*
 * Supplies the property resolvers for a sub-process task and the factory that registers them by
 * property name. Each resolver answers questions about one named property of an IPropertyBag:
 * whether it is visible, what its default is, which fixed values it offers, and which other
 * properties it depends on. Visibility checks read sibling properties through TypedCompare and
 * treat any nonzero result as a mismatch that hides the property. The factory constructor fills
 * the base class's resolver tables. It adds resolvers built in this file alongside ones created by
 * type name at run time. Several entries reuse an instance registered earlier, so the order of its
 * Add calls matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Reflection;
using CaldaTro.Common.Parts;
using Jalnora.Common.Framework;
using CaldaTro.Resolvers;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers.Structures;
using CaldaTro.Exceptions;
using CaldaTro.Common.Parts.SDT;

using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts.Procedure;
using Jalnora.Common.Helpers.XML;
using Jalnora.Common.Resources;
using Jalnora.Common.Image;

using System.Xml.Serialization;


namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Controls the PWFTaskMICpxFlowCnd property, registered under that key by the factory below;
    /// it is visible only for one combination of four sibling settings.
    /// </summary>
    internal sealed class SubProcessPWFTaskMICpxFlowCndResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        /// <summary>
        /// All four comparisons must match, and the first mismatch returns false. For example, a
        /// bag whose PWFTaskLopType is not "M" hides the property whatever the other three hold.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "PWFTaskMICpxExprType", "P") != 0)
                return false;
            if (TypedCompare(propertyBag, "PWFTaskLopType", "M") != 0)
                return false;
            if (base.TypedCompare(propertyBag, "PWFTaskMIOrd", "P") != 0)
                return false;
            if (base.TypedCompare(propertyBag, "PWFTaskMIFlowCond", "C") != 0)
                return false;
            return true;
        }

        /// <summary>
        /// Returns the static array itself, listing the same four properties that IsVisible reads.
        /// </summary>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Must stay in step with the keys compared in IsVisible; a key read there but left out
        /// here would be read without being listed as a dependency.
        /// </summary>
        static private string[] m_dependencies = new string[] { "PWFTaskMICpxExprType", "PWFTaskLopType", "PWFTaskMIOrd", "PWFTaskMIFlowCond" };
    }

    /// <summary>
    /// Backs PWFTaskMICpxFlowRule, which has no default or value list in this class and is never
    /// shown; the factory attaches to it the same after-set handler instance used for
    /// PWFTaskLopRule.
    /// </summary>
    internal sealed class SubProcessPWFTaskMICpxFlowRuleResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Is always hidden
            return false;
        }

        /// <summary>
        /// Returns null rather than an empty array; IsVisible reads no other property.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
    }

    /// <summary>
    /// Backs PWFTaskMICpxFlowRuleTxt. Its visibility rule mirrors the PWFTaskMICpxFlowCnd resolver,
    /// except that PWFTaskMICpxExprType must be "R" instead of "P", so the two are told apart by
    /// the expression type alone.
    /// </summary>
    internal sealed class SubProcessPWFTaskMICpxFlowRuleTxtResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {

        /// <summary>
        /// Starts the text empty; the factory also registers a separate custom default resolver
        /// under this same key.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Same four-way test as PWFTaskMICpxFlowCnd, with "R" in place of "P" for the
            // expression type; any mismatch hides the text.
            if (TypedCompare(propertyBag, "PWFTaskMICpxExprType", "R") != 0)
                return false;
            if (TypedCompare(propertyBag, "PWFTaskLopType", "M") != 0)
                return false;
            if (base.TypedCompare(propertyBag, "PWFTaskMIOrd", "P") != 0)
                return false;
            if (base.TypedCompare(propertyBag, "PWFTaskMIFlowCond", "C") != 0)
                return false;
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Lists PWFTaskMICpxFlowRule in addition to the four properties IsVisible reads.
        /// </summary>
        private static string[] m_dependencies = new string[] { "PWFTaskMICpxFlowRule", "PWFTaskMICpxExprType", "PWFTaskLopType", "PWFTaskMIOrd", "PWFTaskMIFlowCond" };
    }

    /// <summary>
    /// Backs PWFTaskDim, a hidden choice between two stored codes that the count resolvers below
    /// test against "1".
    /// </summary>
    internal sealed class SubProcessPWFTaskDimResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// The default is the string "0", the stored code of the first entry in m_values, not the
        /// number zero.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "0";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Is always hidden
            return false;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Maps in both directions through the same table via the base class helpers; for example,
        /// the name "Vector" pairs with the value "1".
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        /// <summary>
        /// Only one entry of m_values may be chosen at a time.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        /// <summary>
        /// Each entry pairs a stored code with its display name; the codes are strings, so
        /// comparisons elsewhere in this file use "0" and "1".
        /// </summary>
        static private ValuesItem[] m_values = new ValuesItem[]
				    {
					    new ValuesItem("0", "Scalar"),
					    new ValuesItem("1", "Vector")
				    };

    }

    /// <summary>
    /// Backs PWFTaskDimDiscriminant, whose two codes the count resolvers below test for "0" and "1"
    /// together with PWFTaskDim.
    /// </summary>
    internal sealed class SubProcessPWFTaskDimDiscriminantResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "0";
            return true;
        }

        /// <summary>
        /// Both paths return false, so the comparison with PWFTaskDim does not change the result,
        /// though PWFTaskDim is still listed in GetDependencies.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "PWFTaskDim", "1") != 0)
                return false;

            // Is always hidden
            return false;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Code "0" is shown as "Fixed" and "1" as "Relevant Data"; the default "0" selects the
        /// first.
        /// </summary>
        static private ValuesItem[] m_values = new ValuesItem[]
				    {
					    new ValuesItem("0", "Fixed"),
					    new ValuesItem("1", "Relevant Data")
				    };

        private static string[] m_dependencies = new string[] { "PWFTaskDim" };

    }

    internal sealed class SubProcessPWFTaskCntResolver : SubProcessResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        /// <summary>
        /// Unlike the string codes used by the other defaults in this file, this default is the
        /// integer 1, boxed as an int.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 1;
            return true;
        }

        /// <summary>
        /// Checks that the discriminant is "0" and the dimension is "1", yet every path returns
        /// false, so the property stays hidden for any bag.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "PWFTaskDimDiscriminant", "0") != 0)
                return false;
            if (TypedCompare(propertyBag, "PWFTaskDim", "1") != 0)
                return false;
            // Is always hidden
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies = new string[] { "PWFTaskDimDiscriminant", "PWFTaskDim" };
    }

    /// <summary>
    /// Backs PWFTaskCntData, which has no default resolver in this class. The factory gives it the
    /// same validity resolver instance as PWFTaskDlnIdData.
    /// </summary>
    internal sealed class SubProcessPWFTaskCntDataResolver : SubProcessResourceResolverBase, IVisibleResolver
    {
        /// <summary>
        /// Same shape as the PWFTaskCnt check but with discriminant "1"; it likewise returns false
        /// on every path.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "PWFTaskDimDiscriminant", "1") != 0)
                return false;
            if (TypedCompare(propertyBag, "PWFTaskDim", "1") != 0)
                return false;
            // Is always hidden
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }


        private static string[] m_dependencies = new string[] { "PWFTaskDimDiscriminant", "PWFTaskDim" };
    }

    /// <summary>
    /// This resolver and the PWFOn resolvers that follow add only a GetDependencies that returns
    /// null. Each is registered by the factory under its own PWFOn key.
    /// </summary>
    internal sealed class SubProcessPWFOnAssignmentChangeResolver : SubProcessResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }


    internal sealed class SubProcessPWFOnDeadlineResolver : SubProcessResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class SubProcessPWFOnWarningResolver : SubProcessResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class SubProcessPWFOnNewInstanceResolver : SubProcessResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class SubProcessPWFOnPriorityChangeResolver : SubProcessResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }


    internal sealed class SubProcessPWFOnResourceNonAvailableResolver : SubProcessResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    internal sealed class SubProcessPWFOnStateChangeResolver : SubProcessResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }


    /// <summary>
    /// Maps property names to resolvers for a sub-process task; all registration happens in the
    /// constructor, and nothing is added later in this class.
    /// </summary>
    public sealed class SubProcessPropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
    {
        /// <summary>
        /// Fills five tables inherited from ResolverFactoryBase, each keyed by property name:
        /// m_BasicResolvers, the custom default, visible and valid resolvers, and the after-set
        /// handlers. A key can appear in several tables, as PWFTaskSubprocessTxt does in three.
        /// </summary>
        public SubProcessPropertyResolverFactory()
        {
            m_BasicResolvers.Add("ResolversTrigger", new SubProcessResolversTriggerResolver());
            m_BasicResolvers.Add("PWFPrcId", new SubProcessPWFPrcIdResolver());
            m_BasicResolvers.Add("PWFTaskName", new SubProcessPWFTaskNameResolver());
            m_BasicResolvers.Add("PWFTaskDsc", new SubProcessPWFTaskDscResolver());
            m_BasicResolvers.Add("PWFSubProcessType", new SubProcessPWFSubProcessTypeResolver());
            m_BasicResolvers.Add("PWFTaskSubprocess", new SubProcessPWFTaskSubprocessResolver());

            m_BasicResolvers.Add("PWFTaskSubprocessTxt", new SubProcessPWFTaskSubprocessTxtResolver());
            // Creates the resolver from an assembly-qualified type name through TypeLoader.GetType
            // and Activator.CreateInstance. The explicit cast throws InvalidCastException if the
            // created object does not implement IDefaultResolver.
            m_CustomDefaultResolver.Add("PWFTaskSubprocessTxt", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.SubprocessDeclDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            // This handler instance is later read back by key and shared with PWFTaskLopRuleTxt,
            // PWFTaskMIRuleTxt and PWFTaskMICpxFlowRuleTxt, so this Add must stay ahead of those
            // lookups.
            m_AfterSetHandlersResolver.Add("PWFTaskSubprocessTxt", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.Handlers.ResetValueAfterSetHandler, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));

            m_BasicResolvers.Add("PWFTaskPrcDefURN", new SubProcessPWFTaskPrcDefURNResolver());
            m_BasicResolvers.Add("PWFTaskLoc", new SubProcessPWFTaskLocResolver());
            m_BasicResolvers.Add("SymbolType", new SubProcessSymbolTypeResolver());
            m_BasicResolvers.Add("PWFTaskVisible", new SubProcessPWFTaskVisibleResolver());
            // PWFTaskRoles gets its visibility from this custom resolver as well as a basic
            // resolver added just below; the two sit in separate tables.
            m_CustomVisibleResolver.Add("PWFTaskRoles", (IVisibleResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.TaskRolesVisibleResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));

            m_BasicResolvers.Add("PWFTaskRoles", new SubProcessPWFTaskRolesResolver());
            m_BasicResolvers.Add("PWFTaskPrcIsTrn", new SubProcessPWFTaskPrcIsTrnResolver());
            m_BasicResolvers.Add("PWFTaskPrcNested", new SubProcessPWFTaskPrcNestedResolver());

            m_CustomDefaultResolver.Add("PWFTaskCal", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.ActivityCalendarDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFTaskCal", new SubProcessPWFTaskCalResolver());
            m_BasicResolvers.Add("PWFTaskMetadata", new SubProcessPWFTaskMetadataResolver());
            m_BasicResolvers.Add("PWFTaskEstDur", new SubProcessPWFTaskEstDurResolver());
            m_BasicResolvers.Add("PWFTaskDead", new SubProcessPWFTaskDeadResolver());
            m_BasicResolvers.Add("PWFTaskSndEml", new SubProcessPWFTaskSndEmlResolver());
            m_BasicResolvers.Add("PWFTaskRolUp", new SubProcessPWFTaskRolUpResolver());
            m_BasicResolvers.Add("PWFTaskTimUnt", new SubProcessPWFTaskTimUntResolver());
            m_BasicResolvers.Add("PWFTaskWrn", new SubProcessPWFTaskWrnResolver());
            m_BasicResolvers.Add("PWFTaskDln", new SubProcessPWFTaskDlnResolver());
            m_BasicResolvers.Add("PWFTaskSbmCal", new SubProcessPWFTaskSbmCalResolver());
            m_BasicResolvers.Add("PWFTaskDlnIdData", new SubProcessPWFTaskDlnIdDataResolver());
            // Registered once here and read back by key for PWFTaskCntData further down, so both
            // properties share one validator instance.
            m_CustomValidResolver.Add("PWFTaskDlnIdData", (IValidResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.RelevantDataReferenceValidResolver, Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));

            m_BasicResolvers.Add("PWFTaskConAftDln", new SubProcessPWFTaskConAftDlnResolver());
            m_BasicResolvers.Add("PWFTaskVisType", new SubProcessPWFTaskVisTypeResolver());
            m_BasicResolvers.Add("SecurityInHistoryRoles", new SubProcessSecurityInHistoryRolesResolver());
            m_BasicResolvers.Add("PWFTaskUndo", new SubProcessPWFTaskUndoResolver());
            m_BasicResolvers.Add("PWFTaskComTrn", new SubProcessPWFTaskComTrnResolver());
            m_BasicResolvers.Add("PWFTaskRev", new SubProcessPWFTaskRevResolver());
            m_BasicResolvers.Add("PWFTaskSkip", new SubProcessPWFTaskSkipResolver());
            m_BasicResolvers.Add("PWFTaskAHSel", new SubProcessPWFTaskAHSelResolver());
            m_BasicResolvers.Add("PWFTaskAdHoc", new SubProcessPWFTaskAdHocResolver());
            m_BasicResolvers.Add("PWFTaskMulChoice", new SubProcessPWFTaskMulChoiceResolver());
            m_BasicResolvers.Add("PWFTaskAHApp", new SubProcessPWFTaskAHAppResolver());
            m_BasicResolvers.Add("PWFTaskAHHTMLApp", new SubProcessPWFTaskAHHTMLAppResolver());
            m_BasicResolvers.Add("PWFTaskAssApp", new SubProcessPWFTaskAssAppResolver());
            m_BasicResolvers.Add("PWFTaskAssHTMLApp", new SubProcessPWFTaskAssHTMLAppResolver());
            m_BasicResolvers.Add("PWFTaskLopType", new SubProcessPWFTaskLopTypeResolver());
            m_BasicResolvers.Add("PWFTaskLopTestTime", new SubProcessPWFTaskLopTestTimeResolver());
            m_BasicResolvers.Add("PWFTaskLopCndType", new SubProcessPWFTaskLopCndTypeResolver());
            m_BasicResolvers.Add("PWFTaskLopApp", new SubProcessPWFTaskLopAppResolver());
            // This handler is later read back by key for PWFTaskMICpxFlowRule, so it must be added
            // before that lookup.
            m_AfterSetHandlersResolver.Add("PWFTaskLopRule", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.ConditionalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFTaskLopRule", new SubProcessPWFTaskLopRuleResolver());

            m_BasicResolvers.Add("PWFTaskLopRuleTxt", new SubProcessPWFTaskLopRuleTxtResolver());
            m_CustomDefaultResolver.Add("PWFTaskLopRuleTxt", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.MILoopConditionRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            // Reuses the handler instance created for PWFTaskSubprocessTxt instead of creating
            // another one.
            m_AfterSetHandlersResolver.Add("PWFTaskLopRuleTxt", m_AfterSetHandlersResolver["PWFTaskSubprocessTxt"]);


            m_BasicResolvers.Add("PWFTaskLopRuleApp", new SubProcessPWFTaskLopRuleAppResolver());
            m_BasicResolvers.Add("PWFTaskLopMax", new SubProcessPWFTaskLopMaxResolver());
            m_BasicResolvers.Add("PWFTaskMIExprType", new SubProcessPWFTaskMIExprTypeResolver());
            m_BasicResolvers.Add("PWFTaskMIApp", new SubProcessPWFTaskMIAppResolver());
            // PWFTaskMIRule gets its own handler, loaded from a different type name than the one
            // shared by PWFTaskLopRule and PWFTaskMICpxFlowRule.
            m_AfterSetHandlersResolver.Add("PWFTaskMIRule", (IAfterSetValueHandler)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Parser.Resolvers.Handlers.MathematicalRuleAfterSetHandler, Jalnora.Aldanix.Parser, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_BasicResolvers.Add("PWFTaskMIRule", new SubProcessPWFTaskMIRuleResolver());

            m_BasicResolvers.Add("PWFTaskMIRuleTxt", new SubProcessPWFTaskMIRuleTxtResolver());
            m_CustomDefaultResolver.Add("PWFTaskMIRuleTxt", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.MIExprRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_AfterSetHandlersResolver.Add("PWFTaskMIRuleTxt", m_AfterSetHandlersResolver["PWFTaskSubprocessTxt"]);

            m_BasicResolvers.Add("PWFTaskMIRuleApp", new SubProcessPWFTaskMIRuleAppResolver());
            m_BasicResolvers.Add("PWFTaskMIOrd", new SubProcessPWFTaskMIOrdResolver());
            m_BasicResolvers.Add("PWFTaskMIFlowCond", new SubProcessPWFTaskMIFlowCondResolver());
            m_BasicResolvers.Add("PWFTaskMICpxExprType", new SubProcessPWFTaskMICpxExprTypeResolver());

            m_BasicResolvers.Add("PWFTaskMICpxFlowCnd", new SubProcessPWFTaskMICpxFlowCndResolver());
            // Reads the PWFTaskLopRule handler by key, so this line depends on that handler having
            // been added earlier.
            m_AfterSetHandlersResolver.Add("PWFTaskMICpxFlowRule", m_AfterSetHandlersResolver["PWFTaskLopRule"]);
            m_BasicResolvers.Add("PWFTaskMICpxFlowRule", new SubProcessPWFTaskMICpxFlowRuleResolver());

            m_BasicResolvers.Add("PWFTaskMICpxFlowRuleTxt", new SubProcessPWFTaskMICpxFlowRuleTxtResolver());
            m_CustomDefaultResolver.Add("PWFTaskMICpxFlowRuleTxt", (IDefaultResolver)Activator.CreateInstance(TypeLoader.GetType("Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers.MICmpxFlowRuleDeclarationDescriptionDefaultResolver,  Jalnora.Aldanix.Common, PublicKeyToken=6f5bf81c27b6b8aa")));
            m_AfterSetHandlersResolver.Add("PWFTaskMICpxFlowRuleTxt", m_AfterSetHandlersResolver["PWFTaskSubprocessTxt"]);
            // PWFTaskDim, PWFTaskDimDiscriminant, PWFTaskCnt and PWFTaskCntData use resolvers
            // defined earlier in this file; the visibility checks of the last two read the first
            // two.
            m_BasicResolvers.Add("PWFTaskDim", new SubProcessPWFTaskDimResolver());
            m_BasicResolvers.Add("PWFTaskDimDiscriminant", new SubProcessPWFTaskDimDiscriminantResolver());
            m_BasicResolvers.Add("PWFTaskCnt", new SubProcessPWFTaskCntResolver());

            m_BasicResolvers.Add("PWFTaskCntData", new SubProcessPWFTaskCntDataResolver());
            // Shares the validator instance registered for PWFTaskDlnIdData, so this line must run
            // after that registration.
            m_CustomValidResolver.Add("PWFTaskCntData", m_CustomValidResolver["PWFTaskDlnIdData"]);
            // Each event property gets a new instance of its resolver.
            m_BasicResolvers.Add("PWFOnAssignmentChange", new SubProcessPWFOnAssignmentChangeResolver());
            m_BasicResolvers.Add("PWFOnDeadline", new SubProcessPWFOnDeadlineResolver());
            m_BasicResolvers.Add("PWFOnWarning", new SubProcessPWFOnWarningResolver());
            m_BasicResolvers.Add("PWFOnNewInstance", new SubProcessPWFOnNewInstanceResolver());
            m_BasicResolvers.Add("PWFOnPriorityChange", new SubProcessPWFOnPriorityChangeResolver());
            m_BasicResolvers.Add("PWFOnResourceNonAvailable", new SubProcessPWFOnResourceNonAvailableResolver());
            m_BasicResolvers.Add("PWFOnStateChange", new SubProcessPWFOnStateChangeResolver());


            // Set last, after all property tables are filled.
            m_ContextResolver = new UseCaseDiagramNodeContextResolver();
        }

        /// <summary>
        /// Context resolver for this factory; it adds only a dependency list on top of
        /// ContextResolverBase.
        /// </summary>
        private class UseCaseDiagramNodeContextResolver : CaldaTro.Common.Resolvers.ContextResolverBase
        {
            public override string[] GetDependencies()
            {
                return m_Dependencies;
            }

            /// <summary>
            /// Instance field, so each context resolver holds its own one-element array naming
            /// PWFTaskType.
            /// </summary>
            private string[] m_Dependencies =
            {
                "PWFTaskType"
            };
        }
    }
}
