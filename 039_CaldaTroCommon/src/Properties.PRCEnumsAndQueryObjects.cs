/*
 * Defines the fixed vocabularies for a set of configuration and query-definition properties:
 * string constants that name properties, enums for the values those properties take, and string
 * mirrors of those values. Every enum member carries an EnumerationValue attribute holding its
 * text form. Within every enum, members appear in ascending order of that text, compared without
 * regard to case, and none sets an explicit number, so each member's integer is its position.
 * Outside PRC, every enum has a matching *_Values class whose constants repeat the same member
 * names and strings, so the enum and the constant class must always be edited together. The
 * classes hold no state or logic.
 */
namespace CaldaTro.Common
{
    using System;
    using Jalnora.Common;

    public partial class Properties
    {
        public partial class PRC
        {
            /// <summary>
            /// The PRC enums use no explicit numbers, so the first member is default(T). For this
            /// three-way enum that gives No = 0, UseEnvironmentPropertyValue = 1 and Yes = 2.
            /// Inserting a member shifts the numbers of every member after it, which matters to any
            /// code that stores or compares the integer rather than the attribute string.
            /// </summary>
            public enum GenerateIleRpgForIseries_Enum
            {
                [EnumerationValue("No")]
                No,
                /// <summary>
                /// The "UMPV" string is always paired with a member named
                /// UseEnvironmentPropertyValue, in every PRC enum that has one. Keep the same
                /// string if that member is added to another enum.
                /// </summary>
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes
            }

            /// <summary>
            /// Has the same three strings and member names as GenerateIleRpgForIseries_Enum but is
            /// a separate type, so a value of one needs an explicit cast to become the other.
            /// </summary>
            public enum GenerateNullForNullvalue_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes
            }

            /// <summary>
            /// Another No/UMPV/Yes enum. Its default value is No, because that member is declared
            /// first.
            /// </summary>
            public enum InitializeNotReferencedAttributes_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes
            }

            /// <summary>
            /// Member names do not match their strings here. "SecurityHigh" maps to Authorization,
            /// "SecurityLow" to Authentication and "SecurityNone" to None. Authorization is first,
            /// so default(IntegratedSecurityLevel_Enum) is Authorization, not None.
            /// </summary>
            public enum IntegratedSecurityLevel_Enum
            {
                [EnumerationValue("SecurityHigh")]
                Authorization,
                [EnumerationValue("SecurityLow")]
                Authentication,
                [EnumerationValue("SecurityNone")]
                None
            }

            /// <summary>
            /// Uses the plain "No"/"UMPV"/"Yes" strings, but the members are named for what they
            /// select. "No" is JoinTablesOnTheClient (0) and "Yes" is JoinTablesOnTheServer (2).
            /// Look for the attribute text, not the member name, when matching against the other
            /// No/Yes enums.
            /// </summary>
            public enum JoinManagement_Enum
            {
                [EnumerationValue("No")]
                JoinTablesOnTheClient,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                JoinTablesOnTheServer
            }

            /// <summary>
            /// Has four members and puts UseEnvironmentPropertyValue last, at 3. Here it is not at
            /// 1 as in the three-way enums, so the position of that member cannot be assumed across
            /// enums.
            /// </summary>
            public enum JoinType_Enum
            {
                [EnumerationValue("Default")]
                UseDefaultForServer,
                [EnumerationValue("Natural")]
                NaturalJoin,
                [EnumerationValue("Outer")]
                OuterJoin,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue
            }

            /// <summary>
            /// Uses upper-case strings and offers no UseEnvironmentPropertyValue choice. Client is
            /// 0 and therefore the default.
            /// </summary>
            public enum OutputDeviceLocation_Enum
            {
                [EnumerationValue("CLIENT")]
                Client,
                [EnumerationValue("SERVER")]
                Server
            }

            /// <summary>
            /// Follows the same No/UMPV/Yes pattern, with No as the default.
            /// </summary>
            public enum PrintUsingDdss_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes
            }

            /// <summary>
            /// The order comes from the case-insensitive text: "None", "Secure", "UMPV",
            /// "Unsecure". That places UseEnvironmentPropertyValue at 2, between the two protocol
            /// choices, and UnsecureHttp at 3.
            /// </summary>
            public enum ProtocolSpecification_Enum
            {
                [EnumerationValue("None")]
                DoNotSpecify,
                [EnumerationValue("Secure")]
                SecureHttps,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Unsecure")]
                UnsecureHttp
            }

            /// <summary>
            /// Follows the same No/UMPV/Yes pattern as the other PRC switches. No = 0,
            /// UseEnvironmentPropertyValue = 1 and Yes = 2.
            /// </summary>
            public enum ReadUncommitedForDataProvider_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes
            }

            /// <summary>
            /// Each member maps to a three-letter upper-case code. AskUser ("ASK") sorts first, so
            /// it is the default value.
            /// </summary>
            public enum ReportOutput_Enum
            {
                [EnumerationValue("ASK")]
                AskUser,
                [EnumerationValue("FIL")]
                OnlyToFile,
                [EnumerationValue("PRN")]
                OnlyToPrinter,
                [EnumerationValue("SCR")]
                OnlyToScreen
            }

            /// <summary>
            /// Uses short codes. None ("NONE") = 0, ReadOnly ("RO") = 1 and ReadWrite ("RW") = 2.
            /// </summary>
            public enum SessionType_Enum
            {
                [EnumerationValue("NONE")]
                None,
                [EnumerationValue("RO")]
                ReadOnly,
                [EnumerationValue("RW")]
                ReadWrite
            }

            /// <summary>
            /// "No" maps to AllowNonStandardFunctions and "Yes" to OnlyStandardFunctions. The
            /// member names describe the outcome, and the strings answer the standard-only
            /// question.
            /// </summary>
            public enum StandardFunctions_Enum
            {
                [EnumerationValue("No")]
                AllowNonStandardFunctions,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                OnlyStandardFunctions
            }

            /// <summary>
            /// All six strings share one prefix and differ only in the suffix. Mandatory is first
            /// and therefore the default.
            /// </summary>
            public enum TransactionAttribute_Enum
            {
                [EnumerationValue("idTRN_Attribute_MANDATORY")]
                Mandatory,
                [EnumerationValue("idTRN_Attribute_NEVER")]
                Never,
                [EnumerationValue("idTRN_Attribute_NOTSUPPORTED")]
                NotSupported,
                [EnumerationValue("idTRN_Attribute_REQUIRED")]
                Required,
                [EnumerationValue("idTRN_Attribute_REQUIRESNEW")]
                RequiresNew,
                [EnumerationValue("idTRN_Attribute_SUPPORTS")]
                Supports
            }

            /// <summary>
            /// The string for Object ends in "BEAN", so the member name and its text differ. Object
            /// is 0 and Container is 1.
            /// </summary>
            public enum TransactionType_Enum
            {
                [EnumerationValue("idTRN_Type_BEAN")]
                Object,
                [EnumerationValue("idTRN_Type_CONTAINER")]
                Container
            }

            /// <summary>
            /// A further independent No/UMPV/Yes enum, with No as the default.
            /// </summary>
            public enum UseNativeSoap_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes
            }

            /// <summary>
            /// Offers only High, Medium and UseEnvironmentPropertyValue. Its default value is High
            /// (0), not a lower level.
            /// </summary>
            public enum WebSecurityLevel_Enum
            {
                [EnumerationValue("High")]
                High,
                [EnumerationValue("Medium")]
                Medium,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue
            }
        }

        /// <summary>
        /// Groups everything about a query element. It holds ten enums, a *_Values class per enum
        /// with identical strings, and a flat list of string constants that name the element's
        /// properties. The enums give typed values. The *_Values constants give the same values as
        /// plain strings usable where a constant expression is required, such as switch cases or
        /// attribute arguments.
        /// </summary>
        public class QueryElementPropertiesObject
        {
            /// <summary>
            /// This class and the nested *_Values classes declare only constants and enums, so an
            /// instance carries no data. Members are reached through the type name.
            /// </summary>
            public QueryElementPropertiesObject()
            {
            }

            /// <summary>
            /// Its five placements sort alphabetically, so Column is 0 and Row is 4. Hidden is one
            /// of the placements, not a separate flag.
            /// </summary>
            public enum Axis_Enum
            {
                [EnumerationValue("Column")]
                Column,
                [EnumerationValue("Data")]
                Data,
                [EnumerationValue("Hidden")]
                Hidden,
                [EnumerationValue("Page")]
                Page,
                [EnumerationValue("Row")]
                Row
            }

            /// <summary>
            /// Has only two choices, and None is the default. The strings must stay identical to
            /// BorderStyle_Values.None and Solid.
            /// </summary>
            public enum BorderStyle_Enum
            {
                [EnumerationValue("id_boderNone")]
                None,
                [EnumerationValue("id_boderSolid")]
                Solid
            }

            /// <summary>
            /// Offers three choices, collapse all, expand all or expand some. CollapseAllValues is
            /// 0.
            /// </summary>
            public enum ExpandCollapse_Enum
            {
                [EnumerationValue("CollapseAllValues")]
                CollapseAllValues,
                [EnumerationValue("ExpandAllValues")]
                ExpandAllValues,
                [EnumerationValue("ExpandSomeValues")]
                ExpandSomeValues
            }

            /// <summary>
            /// FilterType_Enum and Filter_Enum below are distinct. This one carries "id_"-prefixed
            /// strings for the kind of filter, while Filter_Enum holds show/hide choices. They pair
            /// with different property-name constants, FilterType and Filter.
            /// </summary>
            public enum FilterType_Enum
            {
                [EnumerationValue("id_List")]
                List,
                [EnumerationValue("id_Maximun")]
                Maximum,
                [EnumerationValue("id_Minimun")]
                Minimum,
                [EnumerationValue("id_None")]
                None,
                [EnumerationValue("id_Ranges")]
                Ranges,
                [EnumerationValue("id_Ranking")]
                Ranking
            }

            /// <summary>
            /// Its strings carry no prefix and match Filter_Values exactly. Its values are
            /// show/hide choices and should not be confused with FilterType_Enum.
            /// </summary>
            public enum Filter_Enum
            {
                [EnumerationValue("HideAllValues")]
                HideAllValues,
                [EnumerationValue("ShowAllValues")]
                ShowAllValues,
                [EnumerationValue("ShowSomeValues")]
                ShowSomeValues
            }

            /// <summary>
            /// Has two values, with Aggregation first. The string "None" is also used by
            /// OrderType_Enum and FilterType's neighbours, so the string alone does not identify
            /// which enum it came from.
            /// </summary>
            public enum FunctionType_Enum
            {
                [EnumerationValue("Aggregation")]
                Aggregation,
                [EnumerationValue("None")]
                None
            }

            /// <summary>
            /// OrderType_Enum and Order_Enum share the strings "Ascending" and "Descending".
            /// OrderType adds Custom and None, so Descending is 2 here but 1 in Order_Enum.
            /// Converting between the two by integer cast gives the wrong member.
            /// </summary>
            public enum OrderType_Enum
            {
                [EnumerationValue("Ascending")]
                Ascending,
                [EnumerationValue("Custom")]
                Custom,
                [EnumerationValue("Descending")]
                Descending,
                [EnumerationValue("None")]
                None
            }

            /// <summary>
            /// Has only two directions. Ascending is 0 and therefore the default.
            /// </summary>
            public enum Order_Enum
            {
                [EnumerationValue("Ascending")]
                Ascending,
                [EnumerationValue("Descending")]
                Descending
            }

            /// <summary>
            /// Bottom ("id_Bottom") sorts before Top, so Bottom is the default value.
            /// </summary>
            public enum RankingOrder_Enum
            {
                [EnumerationValue("id_Bottom")]
                Bottom,
                [EnumerationValue("id_Top")]
                Top
            }

            /// <summary>
            /// Its "Hidden" string equals Axis_Enum's "Hidden", and its "No"/"Yes" equal the PRC
            /// switches' strings. Which enum applies depends on the property being read, not on the
            /// text.
            /// </summary>
            public enum Subtotals_Enum
            {
                [EnumerationValue("Hidden")]
                Hidden,
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }

            /// <summary>
            /// The constants are const strings, so the compiler copies their text into every
            /// assembly that uses them. After a value changes, those users see the new text only
            /// once they are rebuilt.
            /// </summary>
            public class Axis_Values
            {
                public Axis_Values()
                {
                }

                /// <summary>
                /// Each value equals the EnumerationValue string of the Axis_Enum member with the
                /// same name.
                /// </summary>
                public const string Column = "Column";
                public const string Data = "Data";
                public const string Hidden = "Hidden";
                public const string Page = "Page";
                public const string Row = "Row";
            }

            /// <summary>
            /// Its constants repeat BorderStyle_Enum's attribute strings character for character.
            /// Any edit must be made in both places, or the typed and string forms will disagree.
            /// </summary>
            public class BorderStyle_Values
            {
                public BorderStyle_Values()
                {
                }

                public const string None = "id_boderNone";
                public const string Solid = "id_boderSolid";
            }

            /// <summary>
            /// Mirrors ExpandCollapse_Enum member for member.
            /// </summary>
            public class ExpandCollapse_Values
            {
                public ExpandCollapse_Values()
                {
                }

                public const string CollapseAllValues = "CollapseAllValues";
                public const string ExpandAllValues = "ExpandAllValues";
                public const string ExpandSomeValues = "ExpandSomeValues";
            }

            /// <summary>
            /// Holds six constants, one per FilterType_Enum member, in the same order and with the
            /// same text.
            /// </summary>
            public class FilterType_Values
            {
                public FilterType_Values()
                {
                }

                public const string List = "id_List";
                /// <summary>
                /// The text here must match the attribute on FilterType_Enum.Maximum exactly,
                /// spelling included. The same applies to Minimum on the next line.
                /// </summary>
                public const string Maximum = "id_Maximun";
                public const string Minimum = "id_Minimun";
                public const string None = "id_None";
                public const string Ranges = "id_Ranges";
                public const string Ranking = "id_Ranking";
            }

            /// <summary>
            /// Mirrors Filter_Enum. Its ShowAllValues constant holds "ShowAllValues", which is a
            /// different string from the property-name constant ShowAllValues further down.
            /// </summary>
            public class Filter_Values
            {
                public Filter_Values()
                {
                }

                public const string HideAllValues = "HideAllValues";
                public const string ShowAllValues = "ShowAllValues";
                public const string ShowSomeValues = "ShowSomeValues";
            }

            /// <summary>
            /// Mirrors Subtotals_Enum. "Hidden", "No" and "Yes" are the same strings used by other
            /// enums in this namespace.
            /// </summary>
            public class Subtotals_Values
            {
                public Subtotals_Values()
                {
                }

                public const string Hidden = "Hidden";
                public const string No = "No";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Mirrors FunctionType_Enum's two strings.
            /// </summary>
            public class FunctionType_Values
            {
                public FunctionType_Values()
                {
                }

                public const string Aggregation = "Aggregation";
                public const string None = "None";
            }

            /// <summary>
            /// Mirrors Order_Enum. The same text appears in OrderType_Values.
            /// </summary>
            public class Order_Values
            {
                public Order_Values()
                {
                }

                public const string Ascending = "Ascending";
                public const string Descending = "Descending";
            }

            /// <summary>
            /// Mirrors OrderType_Enum's four members. Ascending and Descending here are equal to,
            /// and interchangeable with, Order_Values.Ascending and Descending.
            /// </summary>
            public class OrderType_Values
            {
                public OrderType_Values()
                {
                }

                public const string Ascending = "Ascending";
                public const string Custom = "Custom";
                public const string Descending = "Descending";
                public const string None = "None";
            }

            /// <summary>
            /// Mirrors RankingOrder_Enum.
            /// </summary>
            public class RankingOrder_Values
            {
                public RankingOrder_Values()
                {
                }

                public const string Bottom = "id_Bottom";
                public const string Top = "id_Top";
            }

            /// <summary>
            /// From here down, each constant names a query-element property. Most values take the
            /// "QueryElement" prefix, but the first three and RankingCount do not. Several constant
            /// names differ from their strings, so always use the constant rather than retyping the
            /// text.
            /// </summary>
            public const string CompleteDescription = "CompleteDescription";
            public const string Description = "Description";
            public const string Name = "Name";
            public const string QueryElementAggregatedByIsDefinedBy = "QueryElementAggregatedByIsDefinedBy";
            /// <summary>
            /// The constant is named AggregationType, but its string ends in "Enum". Code matching
            /// on the literal text must use the full string.
            /// </summary>
            public const string AggregationType = "QueryElementAggregationTypeEnum";
            /// <summary>
            /// This names the property whose value is one of the Axis_Enum / Axis_Values strings.
            /// </summary>
            public const string Axis = "QueryElementAxisType";
            public const string BackColor = "QueryElementBackColor";
            public const string BorderColor = "QueryElementBorderColor";
            public const string BorderStyle = "QueryElementBorderStyle";
            public const string BorderWidth = "QueryElementBorderWidth";
            public const string CalculationGroup = "QueryElementCalculationGroup";
            public const string QueryElementDataType = "QueryElementDataType";
            public const string QueryElementDscDefault = "QueryElementDscDefault";
            public const string QueryElementDscIsValueDefault = "QueryElementDscIsValueDefault";
            public const string QueryElementDscSetDscWasExecuted = "QueryElementDscSetDscWasExecuted";
            public const string ExpandCollapse = "QueryElementExpandCollapse";
            public const string ExpandedValues = "QueryElementExpandedValues";
            public const string FilterType = "QueryElementFilterType";
            public const string QueryElementFirstTreeLevel = "QueryElementFirstTreeLevel";
            public const string Font = "QueryElementFont";
            public const string ForeColor = "QueryElementForeColor";
            public const string CanDragToPages = "QueryElementFormatCanDragToPages";
            public const string ConditionalStyles = "QueryElementFormatConditionalStyles";
            /// <summary>
            /// Filter holds "QueryElementFormatFilterType" and FilterType holds
            /// "QueryElementFilterType". The two constants name different properties, and their
            /// values come from Filter_Enum and FilterType_Enum respectively.
            /// </summary>
            public const string Filter = "QueryElementFormatFilterType";
            public const string ShowedValues = "QueryElementFormatShowedValues";
            public const string Style = "QueryElementFormatStyle";
            public const string Subtotals = "QueryElementFormatSubtotals";
            public const string ValuesStyles = "QueryElementFormatValuesStyles";
            public const string FunctionType = "QueryElementFunctionType";
            /// <summary>
            /// Each GroupBy period constant is followed by a matching "...Title" constant. Day of
            /// week, month, quarter, semester and year each have one flag/title pair.
            /// </summary>
            public const string GroupByDayOfWeek = "QueryElementGroupByDayOfWeek";
            public const string DayOfWeekTitle = "QueryElementGroupByDayOfWeekTitle";
            /// <summary>
            /// GroupBy's string ends in "GroupByMe", which is not derived from the constant's name.
            /// </summary>
            public const string GroupBy = "QueryElementGroupByMe";
            public const string GroupByMonth = "QueryElementGroupByMonth";
            public const string MonthTitle = "QueryElementGroupByMonthTitle";
            public const string GroupByQuarter = "QueryElementGroupByQuarter";
            public const string QuarterTitle = "QueryElementGroupByQuarterTitle";
            public const string GroupBySemester = "QueryElementGroupBySemester";
            public const string SemesterTitle = "QueryElementGroupBySemesterTitle";
            public const string GroupByYear = "QueryElementGroupByYear";
            public const string YearTitle = "QueryElementGroupByYearTitle";
            public const string HideValue = "QueryElementHideValue";
            public const string QueryElementIsFilter = "QueryElementIsFilter";
            public const string QueryElementIsNodeChildOfFiltersNode = "QueryElementIsNodeChildOfFiltersNode";
            public const string QueryElementIsOnlyAppearanceNode = "QueryElementIsOnlyAppearanceNode";
            public const string QueryElementIsOrderNode = "QueryElementIsOrderNode";
            public const string QueryElementNameDefault = "QueryElementNameDefault";
            public const string QueryElementNameIsValueDefault = "QueryElementNameIsValueDefault";
            public const string QueryElementNameSetNameWasExecuted = "QueryElementNameSetNameWasExecuted";
            public const string Order = "QueryElementOrder";
            public const string OrderType = "QueryElementOrderType";
            /// <summary>
            /// CustomOrder maps to "QueryElementOrderTypeValues". By its name it goes with
            /// OrderType_Enum.Custom, but nothing in this code links them.
            /// </summary>
            public const string CustomOrder = "QueryElementOrderTypeValues";
            public const string Percentage = "QueryElementPercentage";
            public const string Picture = "QueryElementPicture";
            public const string RankingOrder = "QueryElementRankingOrder";
            public const string ShowDomainDescriptions = "QueryElementShowDomainDescriptions";
            /// <summary>
            /// The constant is named ShowAllValues, but its string is "QueryElementValues". It is
            /// unrelated to the value string Filter_Values.ShowAllValues.
            /// </summary>
            public const string ShowAllValues = "QueryElementValues";
            /// <summary>
            /// Unlike its neighbours, this string has no "QueryElement" prefix.
            /// </summary>
            public const string RankingCount = "RankingCount";
        }

        /// <summary>
        /// Covers a filter group. LogicOperator_Enum gives its AND/OR choice, and the LogicOperator
        /// constant names the property that holds it.
        /// </summary>
        public class QueryFilterGroupObject
        {
            public QueryFilterGroupObject()
            {
            }

            /// <summary>
            /// And ("id_AND") is 0 and therefore the default.
            /// </summary>
            public enum LogicOperator_Enum
            {
                [EnumerationValue("id_AND")]
                And,
                [EnumerationValue("id_OR")]
                Or
            }

            public class LogicOperator_Values
            {
                public LogicOperator_Values()
                {
                }

                public const string And = "id_AND";
                public const string Or = "id_OR";
            }

            /// <summary>
            /// This property name differs from QueryFilterRangeCollectionObject.LogicOperator,
            /// although both properties take the same "id_AND"/"id_OR" strings.
            /// </summary>
            public const string LogicOperator = "QueryFilterLogicOperator";
        }

        /// <summary>
        /// Repeats QueryFilterGroupObject's operator enum and constants with identical strings, but
        /// as separate types. A group's LogicOperator_Enum value cannot be assigned to a range
        /// collection's without a cast.
        /// </summary>
        public class QueryFilterRangeCollectionObject
        {
            public QueryFilterRangeCollectionObject()
            {
            }

            public enum LogicOperator_Enum
            {
                [EnumerationValue("id_AND")]
                And,
                [EnumerationValue("id_OR")]
                Or
            }

            public class LogicOperator_Values
            {
                public LogicOperator_Values()
                {
                }

                public const string And = "id_AND";
                public const string Or = "id_OR";
            }

            /// <summary>
            /// Names the range-collection operator property. Its string has no "id" prefix.
            /// </summary>
            public const string LogicOperator = "QueryFilterRangeCollectionLogicOperator";
        }

        public class QueryFilterRangeObject
        {
            public QueryFilterRangeObject()
            {
            }

            /// <summary>
            /// Strings are ordered without regard to case. "id_isnull" is lower case, yet it still
            /// sits between "id_INTERVAL4" and "id_LE". IdEq is 0, the four interval members are 3
            /// to 6, IsNull is 7 and IdNe is 11.
            /// </summary>
            public enum Operator_Enum
            {
                [EnumerationValue("id_EQ")]
                IdEq,
                [EnumerationValue("id_GE")]
                IdGe,
                [EnumerationValue("id_GT")]
                IdGt,
                /// <summary>
                /// The four interval members share one name stem and differ only by a trailing
                /// digit. Their strings differ only by the final number, 1 to 4.
                /// </summary>
                [EnumerationValue("id_INTERVAL1")]
                C1XC2,
                [EnumerationValue("id_INTERVAL2")]
                C1XC22,
                [EnumerationValue("id_INTERVAL3")]
                C1XC23,
                [EnumerationValue("id_INTERVAL4")]
                C1XC24,
                [EnumerationValue("id_isnull")]
                IsNull,
                [EnumerationValue("id_LE")]
                IdLe,
                [EnumerationValue("id_Like")]
                Like,
                [EnumerationValue("id_LT")]
                IdLt,
                [EnumerationValue("id_NE")]
                IdNe
            }

            public class Operator_Values
            {
                public Operator_Values()
                {
                }

                /// <summary>
                /// Each constant equals the attribute string of the Operator_Enum member with the
                /// same name, case included, for example "id_isnull".
                /// </summary>
                public const string IdEq = "id_EQ";
                public const string IdGe = "id_GE";
                public const string IdGt = "id_GT";
                public const string C1XC2 = "id_INTERVAL1";
                public const string C1XC22 = "id_INTERVAL2";
                public const string C1XC23 = "id_INTERVAL3";
                public const string C1XC24 = "id_INTERVAL4";
                public const string IsNull = "id_isnull";
                public const string IdLe = "id_LE";
                public const string Like = "id_Like";
                public const string IdLt = "id_LT";
                public const string IdNe = "id_NE";
            }

            /// <summary>
            /// Names the property that holds one of the Operator_Values strings.
            /// </summary>
            public const string Operator = "QueryFilterRangeOperator";
        }

        /// <summary>
        /// Describes how a query's output is presented. Its property-name constants use an "id"
        /// prefix, except Name.
        /// </summary>
        public class QueryObjectPropertiesObject
        {
            public QueryObjectPropertiesObject()
            {
            }

            /// <summary>
            /// Has sixteen chart kinds, Area (0) through Timeline (15). Variants such as Column,
            /// Column3d, Column3dLine and ColumnLine sort next to each other because their strings
            /// share a prefix.
            /// </summary>
            public enum ChartType_Enum
            {
                [EnumerationValue("id_AREA")]
                Area,
                [EnumerationValue("id_BAR")]
                Bar,
                [EnumerationValue("id_COLUMN")]
                Column,
                [EnumerationValue("id_COLUMN_3D")]
                Column3d,
                [EnumerationValue("id_COLUMN_3D_LINE")]
                Column3dLine,
                [EnumerationValue("id_COLUMN_LINE")]
                ColumnLine,
                [EnumerationValue("id_DOUGHNUT")]
                Doughnut,
                [EnumerationValue("id_FUNNEL")]
                Funnel,
                [EnumerationValue("id_LINE")]
                Line,
                [EnumerationValue("id_PIE")]
                Pie,
                [EnumerationValue("id_PIE_3D")]
                Pie3d,
                [EnumerationValue("id_STACKED_AREA")]
                StackedArea,
                [EnumerationValue("id_STACKED_BAR")]
                StackedBar,
                [EnumerationValue("id_STACKED_COLUMN")]
                StackedColumn,
                [EnumerationValue("id_STACKED_COLUMN_3D")]
                StackedColumn3d,
                [EnumerationValue("id_TIMELINE")]
                Timeline
            }

            /// <summary>
            /// Default is not first in this enum. Chart ("id_CHART") sorts ahead of it, so
            /// default(Type_Enum) is Chart rather than Default.
            /// </summary>
            public enum Type_Enum
            {
                [EnumerationValue("id_CHART")]
                Chart,
                [EnumerationValue("id_DEFAULT")]
                Default,
                [EnumerationValue("id_PIVOT")]
                PivotTable,
                [EnumerationValue("id_TABLE")]
                Table
            }

            /// <summary>
            /// Horizontally is 0 and therefore the default.
            /// </summary>
            public enum Xaxislabels_Enum
            {
                [EnumerationValue("id_HORIZONTALLY")]
                Horizontally,
                [EnumerationValue("id_VERTICALLY")]
                Vertically
            }

            /// <summary>
            /// Mirrors ChartType_Enum's sixteen strings one for one.
            /// </summary>
            public class ChartType_Values
            {
                public ChartType_Values()
                {
                }

                public const string Area = "id_AREA";
                public const string Bar = "id_BAR";
                public const string Column = "id_COLUMN";
                public const string Column3d = "id_COLUMN_3D";
                public const string Column3dLine = "id_COLUMN_3D_LINE";
                public const string ColumnLine = "id_COLUMN_LINE";
                public const string Doughnut = "id_DOUGHNUT";
                public const string Funnel = "id_FUNNEL";
                public const string Line = "id_LINE";
                public const string Pie = "id_PIE";
                public const string Pie3d = "id_PIE_3D";
                public const string StackedArea = "id_STACKED_AREA";
                public const string StackedBar = "id_STACKED_BAR";
                public const string StackedColumn = "id_STACKED_COLUMN";
                public const string StackedColumn3d = "id_STACKED_COLUMN_3D";
                public const string Timeline = "id_TIMELINE";
            }

            /// <summary>
            /// Mirrors Type_Enum. Default here is the string "id_DEFAULT", while the enum's zero
            /// value is Chart.
            /// </summary>
            public class Type_Values
            {
                public Type_Values()
                {
                }

                public const string Chart = "id_CHART";
                public const string Default = "id_DEFAULT";
                public const string PivotTable = "id_PIVOT";
                public const string Table = "id_TABLE";
            }

            /// <summary>
            /// Mirrors Xaxislabels_Enum.
            /// </summary>
            public class Xaxislabels_Values
            {
                public Xaxislabels_Values()
                {
                }

                public const string Horizontally = "id_HORIZONTALLY";
                public const string Vertically = "id_VERTICALLY";
            }

            /// <summary>
            /// These keys name the paging, row-limit and output options. ChartType and Type pair
            /// with the ChartType_Enum and Type_Enum values above.
            /// </summary>
            public const string MaxRows = "idMaxRows";
            public const string PageSize = "idPageSize";
            public const string Paging = "idPaging";
            public const string ChartType = "idQueryOutputChartType";
            public const string Type = "idQueryOutputType";
            public const string RemoveDuplicates = "idRemoveDuplicates";
            public const string ShowValues = "idShowValues";
            public const string TextForNullValues = "idTextForNullValues";
            public const string Xaxislabels = "idXAxisLabels";
            /// <summary>
            /// "Name" is the same string as QueryElementPropertiesObject.Name and
            /// QueryParameterPropertiesObject.Name. Which object it refers to comes from the
            /// context it is used in.
            /// </summary>
            public const string Name = "Name";
        }

        /// <summary>
        /// Describes a query parameter. Three enums and their mirrors cover date format, hour
        /// format and internal data type, and the property-name constants come after them.
        /// </summary>
        public class QueryParameterPropertiesObject
        {
            public QueryParameterPropertiesObject()
            {
            }

            /// <summary>
            /// The member names spell out digit patterns that the strings leave out.
            /// YearWithFourDigits99999999 ("idDATEFORMAT_LONG") sorts first and is the default, and
            /// None sits in the middle at 1.
            /// </summary>
            public enum DateFormat_Enum
            {
                [EnumerationValue("idDATEFORMAT_LONG")]
                YearWithFourDigits99999999,
                [EnumerationValue("idDATEFORMAT_NONE")]
                None,
                [EnumerationValue("idDATEFORMAT_SHORT")]
                YearWithTwoDigits999999
            }

            /// <summary>
            /// HourAndMinutesHhMm is 0. OnlyHourHh sorts last because its string ends in
            /// "ONLYHOUR".
            /// </summary>
            public enum HourFormat_Enum
            {
                [EnumerationValue("idHOURFORMAT_HOURMIN")]
                HourAndMinutesHhMm,
                [EnumerationValue("idHOURFORMAT_HOURMINSEC")]
                HourMinutesAndSecondsHhMmSs,
                [EnumerationValue("idHOURFORMAT_ONLYHOUR")]
                OnlyHourHh
            }

            /// <summary>
            /// Has nine data-type codes, each with a "DT_" prefix. Bitmap is 0 and VarChar is 8.
            /// </summary>
            public enum InternalDataTypeString_Enum
            {
                [EnumerationValue("DT_BITMAP")]
                Bitmap,
                [EnumerationValue("DT_BLOB")]
                Blob,
                [EnumerationValue("DT_CHARACTER")]
                Character,
                [EnumerationValue("DT_DATE")]
                Date,
                [EnumerationValue("DT_DATETIME")]
                DateTime,
                [EnumerationValue("DT_LONGVARCHAR")]
                LongVarchar,
                [EnumerationValue("DT_NUMERIC")]
                Numeric,
                [EnumerationValue("DT_OBJECT")]
                Object,
                [EnumerationValue("DT_VARCHAR")]
                VarChar
            }

            /// <summary>
            /// Mirrors DateFormat_Enum, including the digit-pattern member names.
            /// </summary>
            public class DateFormat_Values
            {
                public DateFormat_Values()
                {
                }

                public const string YearWithFourDigits99999999 = "idDATEFORMAT_LONG";
                public const string None = "idDATEFORMAT_NONE";
                public const string YearWithTwoDigits999999 = "idDATEFORMAT_SHORT";
            }

            /// <summary>
            /// Mirrors HourFormat_Enum.
            /// </summary>
            public class HourFormat_Values
            {
                public HourFormat_Values()
                {
                }

                public const string HourAndMinutesHhMm = "idHOURFORMAT_HOURMIN";
                public const string HourMinutesAndSecondsHhMmSs = "idHOURFORMAT_HOURMINSEC";
                public const string OnlyHourHh = "idHOURFORMAT_ONLYHOUR";
            }

            /// <summary>
            /// Mirrors InternalDataTypeString_Enum's nine codes.
            /// </summary>
            public class InternalDataTypeString_Values
            {
                public InternalDataTypeString_Values()
                {
                }

                public const string Bitmap = "DT_BITMAP";
                public const string Blob = "DT_BLOB";
                public const string Character = "DT_CHARACTER";
                public const string Date = "DT_DATE";
                public const string DateTime = "DT_DATETIME";
                public const string LongVarchar = "DT_LONGVARCHAR";
                public const string Numeric = "DT_NUMERIC";
                public const string Object = "DT_OBJECT";
                public const string VarChar = "DT_VARCHAR";
            }

            public const string Decimals = "Decimals";
            public const string Description = "Description";
            /// <summary>
            /// DateFormat and HourFormat use the same "idDATEFORMAT"/"idHOURFORMAT" prefix found in
            /// their values, but these are property names, not values.
            /// </summary>
            public const string DateFormat = "idDATEFORMAT";
            public const string HourFormat = "idHOURFORMAT";
            public const string Length = "Length";
            public const string Name = "Name";
            public const string InternalBasedOnHasReferenceBool = "QParmBasedOnHasReference";
            public const string BasedOn = "QueryParameterBasedOn";
            /// <summary>
            /// DataType and InternalDataTypeString are separate properties. DataType's string is
            /// upper case, and InternalDataTypeString's property holds the "DT_" codes above.
            /// </summary>
            public const string DataType = "QUERYPARAMETERCUSTOMTYPE";
            public const string InternalDataTypeString = "QueryParameterDataTypeInternal";
            public const string Value = "QueryParameterValue";
            public const string CollectionValue = "QueryParameterValueCollection";
            /// <summary>
            /// The string for DateValue must be used exactly as written, since it does not follow
            /// the "QueryParameterValue" pattern of its neighbours.
            /// </summary>
            public const string DateValue = "QueryParameteValueDate";
            public const string IsCollection = "QueryParmIsCollection";
            public const string Signed = "Signed";
        }

        /// <summary>
        /// Holds a single property-name constant for a collection of query values.
        /// </summary>
        public class QueryValueCollectionPropertiesObject
        {
            public QueryValueCollectionPropertiesObject()
            {
            }

            public const string Values = "Values";
        }

        /// <summary>
        /// Marks whether a query value is a constant or a reference to a query element.
        /// BusinessElement maps to "id_queryelement".
        /// </summary>
        public class QueryValuePropertiesObject
        {
            public QueryValuePropertiesObject()
            {
            }

            /// <summary>
            /// Constant is 0 and therefore the default.
            /// </summary>
            public enum ValueType_Enum
            {
                [EnumerationValue("id_constant")]
                Constant,
                [EnumerationValue("id_queryelement")]
                BusinessElement
            }

            /// <summary>
            /// Mirrors ValueType_Enum.
            /// </summary>
            public class ValueType_Values
            {
                public ValueType_Values()
                {
                }

                public const string Constant = "id_constant";
                public const string BusinessElement = "id_queryelement";
            }

            public const string ValueType = "QueryValueType";
        }

        /// <summary>
        /// Holds four context key names and, unlike the other classes here, has no enums or value
        /// mirrors.
        /// </summary>
        public class RNTCONTEXT
        {
            public RNTCONTEXT()
            {
            }

            public const string DataSource = "DataSource";
            public const string Generator = "Generator";
            /// <summary>
            /// IsWebGenerator maps to the abbreviated, upper-case "IS_WEB_GEN", unlike the other
            /// three keys, whose strings equal their names.
            /// </summary>
            public const string IsWebGenerator = "IS_WEB_GEN";
            public const string UserMode = "UserMode";
        }
    }
}
