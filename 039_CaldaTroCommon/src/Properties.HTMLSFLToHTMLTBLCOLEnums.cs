/*
 * Pairs property keys with their allowed values, class by class. For each control class, a nested
 * *_Values class holds the stored value of each choice as a const string or int. A matching *_Enum
 * gives each choice a typed member that carries that value through the
 * Jalnora.Common.EnumerationValue attribute. Attribute arguments must be compile-time constants,
 * so the Values classes use const fields. A choice can thus be named as a raw value
 * (Rules_Values.Columns is "cols") or as an enum member (Rules_Enum.Columns). Several value sets,
 * such as Align and Format, are repeated in more than one class as independent copies.
 */
using System;

namespace CaldaTro.Common
{
    public partial class Properties
    {
        public partial class HTMLSFL
        {
            /// <summary>
            /// Align values are camelCase strings such as "absBottom" and "textTop". Identical
            /// copies exist in HTMLSFLFS, HTMLTBL, HTMLTBLCELL and HTMLTBLCOL, and editing one copy
            /// leaves the others unchanged.
            /// </summary>
            public class Align_Values
            {
                public const String AbsBottom = "absBottom";
                public const String AbsMiddle = "absMiddle";
                public const String Bottom = "bottom";
                public const String Center = "center";
                public const String Left = "left";
                public const String Middle = "middle";
                public const String Right = "right";
                public const String TextTop = "textTop";
                public const String Top = "top";
            }
            /// <summary>
            /// These are stored as the ints 0 to 3. BackColorStyle_Enum sets no explicit numbers,
            /// so its implicit values line up with these only while its members keep this order.
            /// </summary>
            public class BackColorStyle_Values
            {
                public const int None = 0;
                public const int Uniform = 1;
                public const int Header = 2;
                public const int Report = 3;
            }
            /// <summary>
            /// Columns is stored as "cols", not "columns". The other three strings match their
            /// names in lowercase.
            /// </summary>
            public class Rules_Values
            {
                public const String All = "all";
                public const String Columns = "cols";
                public const String None = "none";
                public const String Rows = "rows";

            }

            /// <summary>
            /// The enum's underlying ints (AbsBottom 0 through Top 8) have no relation to the
            /// strings. The string carried by each attribute is the value tied to the member.
            /// Reordering members changes the ints but not the attribute strings.
            /// </summary>
            public enum Align_Enum
            {
                [Jalnora.Common.EnumerationValue(Align_Values.AbsBottom)]
                AbsBottom,
                [Jalnora.Common.EnumerationValue(Align_Values.AbsMiddle)]
                AbsMiddle,
                [Jalnora.Common.EnumerationValue(Align_Values.Bottom)]
                Bottom,
                [Jalnora.Common.EnumerationValue(Align_Values.Center)]
                Center,
                [Jalnora.Common.EnumerationValue(Align_Values.Left)]
                Left,
                [Jalnora.Common.EnumerationValue(Align_Values.Middle)]
                Middle,
                [Jalnora.Common.EnumerationValue(Align_Values.Right)]
                Right,
                [Jalnora.Common.EnumerationValue(Align_Values.TextTop)]
                TextTop,
                [Jalnora.Common.EnumerationValue(Align_Values.Top)]
                Top


            }
            /// <summary>
            /// Each attribute cites the int constant of the same name. For example, Header has
            /// implicit value 2 and cites BackColorStyle_Values.Header, which is also 2.
            /// </summary>
            public enum BackColorStyle_Enum
            {
                [Jalnora.Common.EnumerationValue(BackColorStyle_Values.None)]
                None,
                [Jalnora.Common.EnumerationValue(BackColorStyle_Values.Uniform)]
                Uniform,
                [Jalnora.Common.EnumerationValue(BackColorStyle_Values.Header)]
                Header,
                [Jalnora.Common.EnumerationValue(BackColorStyle_Values.Report)]
                Report


            }
            /// <summary>
            /// Rules_Enum.Columns carries "cols". The members follow the same order as
            /// Rules_Values.
            /// </summary>
            public enum Rules_Enum
            {
                [Jalnora.Common.EnumerationValue(Rules_Values.All)]
                All,
                [Jalnora.Common.EnumerationValue(Rules_Values.Columns)]
                Columns,
                [Jalnora.Common.EnumerationValue(Rules_Values.None)]
                None,
                [Jalnora.Common.EnumerationValue(Rules_Values.Rows)]
                Rows
            }

        }

        public partial class HTMLSFLCOL
        {
            /// <summary>
            /// Dimensions are stored as digit strings, not ints: Scalar is "0", Vector "1" and
            /// Matrix "2".
            /// </summary>
            public class Dimensions_Values
            {
                public const String Scalar = "0";
                public const String Vector = "1";
                public const String Matrix = "2";
            }
            /// <summary>
            /// FirstLetterOfEachWord is stored as "EachWord", so the C# name is longer than its
            /// value. The other two values equal their names.
            /// </summary>
            public class AutoCapitalization_Values
            {
                public const String FirstLetterOfEachWord = "EachWord";
                public const String FirstWord = "FirstWord";
                public const String None = "None";
            }
            /// <summary>
            /// BorderStyle is stored as ints. V_3d holds 2, and since a C# identifier cannot begin
            /// with a digit, the name carries a leading letter.
            /// </summary>
            public class BorderStyle_Values
            {
                public const int None = 0;
                public const int Single = 1;
                public const int V_3d = 2;
            }
            public class RadioDirection_Values
            {
                public const int Horizontal = 0;
                public const int Vertical = 1;
            }
            /// <summary>
            /// The ControlType numbers have gaps. No constant uses 5, and Image is 20, so
            /// ControlType_Enum has to set ListBox, DynamicListBox and Image explicitly to stay
            /// equal to these.
            /// </summary>
            public class ControlType_Values
            {
                public const int ComboBox = 0;
                public const int RadioButton = 1;
                public const int Edit = 2;
                public const int CheckBox = 3;
                public const int DynamicComboBox = 4;
                public const int ListBox = 6;
                public const int DynamicListBox = 7;
                public const int Image = 20;
            }
            /// <summary>
            /// The DataSourceFrom values are the same words as the C# names.
            /// </summary>
            public class DataSourceFrom_Values
            {
                public const String Attributes = "Attributes";
                public const String DataProvider = "DataProvider";
                public const String Values = "Values";
            }
            public class Suggest_Values
            {
                public const int No = 0;
                public const int OnRequest = 1;
                public const int Incremental = 2;
            }
            /// <summary>
            /// Compatible is stored as "Compatibility". It is the only member of this set whose
            /// value differs from its name.
            /// </summary>
            public class EmptyAsNull_Values
            {
                public const string Compatible = "Compatibility";
                public const string No = "No";
                public const string Yes = "Yes";
            }
            /// <summary>
            /// FilterOperator is stored as an int: BeginsWith is 0 and Contains is 1.
            /// </summary>
            public class FilterOperator_Values
            {
                public const int BeginsWith = 0;
                public const int Contains = 1;
            }
            /// <summary>
            /// These are the same four ints as HTMLSPAN.Format_Values, defined again as a separate
            /// copy. Changing one copy does not change the other.
            /// </summary>
            public class Format_Values
            {
                public const int Text = 0;
                public const int Html = 1;
                public const int RawHtml = 2;
                public const int TextWithMeaningfulSpaces = 3;
            }

            /// <summary>
            /// This set offers only three lowercase horizontal choices, unlike the nine strings in
            /// the Align_Values sets.
            /// </summary>
            public class HorizontalAlignment_Values
            {
                public const String Center = "center";
                public const String Left = "left";
                public const String Right = "right";
            }
            /// <summary>
            /// InputType is stored as an int: Values is 0 and Descriptions is 1. InputType_Enum
            /// matches these only by member order.
            /// </summary>
            public class InputType_Values
            {
                public const int Values = 0;
                public const int Descriptions = 1;
            }

            /// <summary>
            /// Display is stored as an int: Inline is 0 and Link is 1.
            /// </summary>
            public class Display_Values
            {
                public const int Inline = 0;
                public const int Link = 1;
            }


            // Enums

            public enum AutoCapitalization_Enum
            {
                [Jalnora.Common.EnumerationValue(AutoCapitalization_Values.FirstLetterOfEachWord)]
                FirstLetterOfEachWord,
                [Jalnora.Common.EnumerationValue(AutoCapitalization_Values.FirstWord)]
                FirstWord,
                [Jalnora.Common.EnumerationValue(AutoCapitalization_Values.None)]
                None
            }
            public enum BorderStyle_Enum
            {
                [Jalnora.Common.EnumerationValue(BorderStyle_Values.None)]
                None,
                [Jalnora.Common.EnumerationValue(BorderStyle_Values.Single)]
                Single,
                [Jalnora.Common.EnumerationValue(BorderStyle_Values.V_3d)]
                V_3d
            }
            /// <summary>
            /// ComboBox through DynamicComboBox take the implicit values 0 to 4, matching their
            /// constants. Without "= 6", ListBox would become 5 and no longer equal
            /// ControlType_Values.ListBox. DynamicListBox and Image likewise need their explicit 7
            /// and 20.
            /// </summary>
            public enum ControlType_Enum
            {
                [Jalnora.Common.EnumerationValue(ControlType_Values.ComboBox)]
                ComboBox,
                [Jalnora.Common.EnumerationValue(ControlType_Values.RadioButton)]
                RadioButton,
                [Jalnora.Common.EnumerationValue(ControlType_Values.Edit)]
                Edit,
                [Jalnora.Common.EnumerationValue(ControlType_Values.CheckBox)]
                CheckBox,
                [Jalnora.Common.EnumerationValue(ControlType_Values.DynamicComboBox)]
                DynamicComboBox,
                [Jalnora.Common.EnumerationValue(ControlType_Values.ListBox)]
                ListBox = 6,
                [Jalnora.Common.EnumerationValue(ControlType_Values.DynamicListBox)]
                DynamicListBox = 7,
                [Jalnora.Common.EnumerationValue(ControlType_Values.Image)]
                Image = 20
            }
            public enum DataSourceFrom_Enum
            {
                [Jalnora.Common.EnumerationValue(DataSourceFrom_Values.Attributes)]
                Attributes,
                [Jalnora.Common.EnumerationValue(DataSourceFrom_Values.DataProvider)]
                DataProvider,
                [Jalnora.Common.EnumerationValue(DataSourceFrom_Values.Values)]
                Values
            }
            /// <summary>
            /// Each member's int, 0 to 2, happens to equal the digit in its stored value. However,
            /// the attribute carries the strings "0", "1" and "2", not ints.
            /// </summary>
            public enum Dimensions_Enum
            {
                [Jalnora.Common.EnumerationValue(Dimensions_Values.Scalar)]
                Scalar,
                [Jalnora.Common.EnumerationValue(Dimensions_Values.Vector)]
                Vector,
                [Jalnora.Common.EnumerationValue(Dimensions_Values.Matrix)]
                Matrix
            }
            public enum Display_Enum
            {
                [Jalnora.Common.EnumerationValue(Display_Values.Inline)]
                Inline,
                [Jalnora.Common.EnumerationValue(Display_Values.Link)]
                Link
            }
            /// <summary>
            /// The member order Compatible, No, Yes gives the ints 0, 1 and 2. These ints are
            /// unrelated to the stored strings.
            /// </summary>
            public enum EmptyAsNull_Enum
            {
                [Jalnora.Common.EnumerationValue(EmptyAsNull_Values.Compatible)]
                Compatible,
                [Jalnora.Common.EnumerationValue(EmptyAsNull_Values.No)]
                No,
                [Jalnora.Common.EnumerationValue(EmptyAsNull_Values.Yes)]
                Yes
            }
            /// <summary>
            /// BeginsWith and Contains take the implicit values 0 and 1, equal to the
            /// FilterOperator_Values ints.
            /// </summary>
            public enum FilterOperator_Enum
            {
                [Jalnora.Common.EnumerationValue(FilterOperator_Values.BeginsWith)]
                BeginsWith,
                [Jalnora.Common.EnumerationValue(FilterOperator_Values.Contains)]
                Contains
            }
            /// <summary>
            /// The implicit values match Format_Values: Text 0, Html 1, RawHtml 2 and
            /// TextWithMeaningfulSpaces 3. Inserting a member before the end would shift these.
            /// </summary>
            public enum Format_Enum
            {
                [Jalnora.Common.EnumerationValue(Format_Values.Text)]
                Text,
                [Jalnora.Common.EnumerationValue(Format_Values.Html)]
                Html,
                [Jalnora.Common.EnumerationValue(Format_Values.RawHtml)]
                RawHtml,
                [Jalnora.Common.EnumerationValue(Format_Values.TextWithMeaningfulSpaces)]
                TextWithMeaningfulSpaces
            }
            public enum HorizontalAlignment_Enum
            {
                [Jalnora.Common.EnumerationValue(HorizontalAlignment_Values.Center)]
                Center,
                [Jalnora.Common.EnumerationValue(HorizontalAlignment_Values.Left)]
                Left,
                [Jalnora.Common.EnumerationValue(HorizontalAlignment_Values.Right)]
                Right
            }
            public enum InputType_Enum
            {
                [Jalnora.Common.EnumerationValue(InputType_Values.Values)]
                Values,
                [Jalnora.Common.EnumerationValue(InputType_Values.Descriptions)]
                Descriptions
            }
            /// <summary>
            /// Horizontal is 0 and Vertical is 1, both as implicit enum values and as constants.
            /// </summary>
            public enum RadioDirection_Enum
            {
                [Jalnora.Common.EnumerationValue(RadioDirection_Values.Horizontal)]
                Horizontal,
                [Jalnora.Common.EnumerationValue(RadioDirection_Values.Vertical)]
                Vertical
            }
            /// <summary>
            /// No is 0, OnRequest 1 and Incremental 2, both as implicit enum values and as
            /// constants.
            /// </summary>
            public enum Suggest_Enum
            {
                [Jalnora.Common.EnumerationValue(Suggest_Values.No)]
                No,
                [Jalnora.Common.EnumerationValue(Suggest_Values.OnRequest)]
                OnRequest,
                [Jalnora.Common.EnumerationValue(Suggest_Values.Incremental)]
                Incremental
            }
        }

        public partial class HTMLSFLFS
        {


            /// <summary>
            /// This is a separate copy of the Align strings, independent of HTMLSFL.Align_Values
            /// despite holding the same text.
            /// </summary>
            public class Align_Values
            {
                public const String AbsBottom = "absBottom";
                public const String AbsMiddle = "absMiddle";
                public const String Bottom = "bottom";
                public const String Center = "center";
                public const String Left = "left";
                public const String Middle = "middle";
                public const String Right = "right";
                public const String TextTop = "textTop";
                public const String Top = "top";
            }
            /// <summary>
            /// This set has the same four ints as HTMLSFL.BackColorStyle_Values, kept as its own
            /// copy.
            /// </summary>
            public class BackColorStyle_Values
            {
                public const int None = 0;
                public const int Uniform = 1;
                public const int Header = 2;
                public const int Report = 3;
            }
            /// <summary>
            /// RenderingMode stores "Responsive" or "Tabular", the same words as the member names.
            /// </summary>
            public class RenderingMode_Values
            {
                public const string Responsive = "Responsive";
                public const string Tabular = "Tabular";

            }
            public class Rules_Values
            {
                public const String All = "all";
                public const String Columns = "cols";
                public const String None = "none";
                public const String Rows = "rows";

            }

            public enum Align_Enum
            {
                [Jalnora.Common.EnumerationValue(Align_Values.AbsBottom)]
                AbsBottom,
                [Jalnora.Common.EnumerationValue(Align_Values.AbsMiddle)]
                AbsMiddle,
                [Jalnora.Common.EnumerationValue(Align_Values.Bottom)]
                Bottom,
                [Jalnora.Common.EnumerationValue(Align_Values.Center)]
                Center,
                [Jalnora.Common.EnumerationValue(Align_Values.Left)]
                Left,
                [Jalnora.Common.EnumerationValue(Align_Values.Middle)]
                Middle,
                [Jalnora.Common.EnumerationValue(Align_Values.Right)]
                Right,
                [Jalnora.Common.EnumerationValue(Align_Values.TextTop)]
                TextTop,
                [Jalnora.Common.EnumerationValue(Align_Values.Top)]
                Top


            }
            public enum BackColorStyle_Enum
            {
                [Jalnora.Common.EnumerationValue(BackColorStyle_Values.None)]
                None,
                [Jalnora.Common.EnumerationValue(BackColorStyle_Values.Uniform)]
                Uniform,
                [Jalnora.Common.EnumerationValue(BackColorStyle_Values.Header)]
                Header,
                [Jalnora.Common.EnumerationValue(BackColorStyle_Values.Report)]
                Report


            }
            /// <summary>
            /// The trailing comma after Tabular is allowed in C# and adds no member.
            /// </summary>
            public enum RenderingMode_Enum
            {
                [Jalnora.Common.EnumerationValue(RenderingMode_Values.Responsive)]
                Responsive,
                [Jalnora.Common.EnumerationValue(RenderingMode_Values.Tabular)]
                Tabular,

            }
            public enum Rules_Enum
            {
                [Jalnora.Common.EnumerationValue(Rules_Values.All)]
                All,
                [Jalnora.Common.EnumerationValue(Rules_Values.Columns)]
                Columns,
                [Jalnora.Common.EnumerationValue(Rules_Values.None)]
                None,
                [Jalnora.Common.EnumerationValue(Rules_Values.Rows)]
                Rows
            }

        }

        public partial class HTMLSPAN
        {
            /// <summary>
            /// These are the same four ints as HTMLSFLCOL.Format_Values, as an independent copy.
            /// Format_Enum below relies on member order to match them.
            /// </summary>
            public class Format_Values
            {
                public const int Text = 0;
                public const int Html = 1;
                public const int RawHtml = 2;
                public const int TextWithMeaningfulSpaces = 3;
            }
            public enum Format_Enum
            {
                [Jalnora.Common.EnumerationValue(Format_Values.Text)]
                Text,
                [Jalnora.Common.EnumerationValue(Format_Values.Html)]
                Html,
                [Jalnora.Common.EnumerationValue(Format_Values.RawHtml)]
                RawHtml,
                [Jalnora.Common.EnumerationValue(Format_Values.TextWithMeaningfulSpaces)]
                TextWithMeaningfulSpaces
            }

        }

        public partial class HTMLTBL
        {


            /// <summary>
            /// These are the same nine Align strings as the grid classes, held in this class's own
            /// copy.
            /// </summary>
            public class Align_Values
            {
                public const String AbsBottom = "absBottom";
                public const String AbsMiddle = "absMiddle";
                public const String Bottom = "bottom";
                public const String Center = "center";
                public const String Left = "left";
                public const String Middle = "middle";
                public const String Right = "right";
                public const String TextTop = "textTop";
                public const String Top = "top";

            }
            /// <summary>
            /// Columns is stored as "cols" here too.
            /// </summary>
            public class Rules_Values
            {
                public const String All = "all";
                public const String Columns = "cols";
                public const String None = "none";
                public const String Rows = "rows";

            }

            public enum Align_Enum
            {
                [Jalnora.Common.EnumerationValue(Align_Values.AbsBottom)]
                AbsBottom,
                [Jalnora.Common.EnumerationValue(Align_Values.AbsMiddle)]
                AbsMiddle,
                [Jalnora.Common.EnumerationValue(Align_Values.Bottom)]
                Bottom,
                [Jalnora.Common.EnumerationValue(Align_Values.Center)]
                Center,
                [Jalnora.Common.EnumerationValue(Align_Values.Left)]
                Left,
                [Jalnora.Common.EnumerationValue(Align_Values.Middle)]
                Middle,
                [Jalnora.Common.EnumerationValue(Align_Values.Right)]
                Right,
                [Jalnora.Common.EnumerationValue(Align_Values.TextTop)]
                TextTop,
                [Jalnora.Common.EnumerationValue(Align_Values.Top)]
                Top


            }
            public enum Rules_Enum
            {
                [Jalnora.Common.EnumerationValue(Rules_Values.All)]
                All,
                [Jalnora.Common.EnumerationValue(Rules_Values.Columns)]
                Columns,
                [Jalnora.Common.EnumerationValue(Rules_Values.None)]
                None,
                [Jalnora.Common.EnumerationValue(Rules_Values.Rows)]
                Rows
            }

        }

        public partial class HTMLTBLCELL
        {
            public class Align_Values
            {
                public const String AbsBottom = "absBottom";
                public const String AbsMiddle = "absMiddle";
                public const String Bottom = "bottom";
                public const String Center = "center";
                public const String Left = "left";
                public const String Middle = "middle";
                public const String Right = "right";
                public const String TextTop = "textTop";
                public const String Top = "top";

            }
            /// <summary>
            /// VerticalAlign is a shorter set than Align: four lowercase strings, with BaseLine
            /// stored as "baseline".
            /// </summary>
            public class VerticalAlign_Values
            {
                public const String BaseLine = "baseline";
                public const String Bottom = "bottom";
                public const String Middle = "middle";
                public const String Top = "top";
            }
            public enum Align_Enum
            {
                [Jalnora.Common.EnumerationValue(Align_Values.AbsBottom)]
                AbsBottom,
                [Jalnora.Common.EnumerationValue(Align_Values.AbsMiddle)]
                AbsMiddle,
                [Jalnora.Common.EnumerationValue(Align_Values.Bottom)]
                Bottom,
                [Jalnora.Common.EnumerationValue(Align_Values.Center)]
                Center,
                [Jalnora.Common.EnumerationValue(Align_Values.Left)]
                Left,
                [Jalnora.Common.EnumerationValue(Align_Values.Middle)]
                Middle,
                [Jalnora.Common.EnumerationValue(Align_Values.Right)]
                Right,
                [Jalnora.Common.EnumerationValue(Align_Values.TextTop)]
                TextTop,
                [Jalnora.Common.EnumerationValue(Align_Values.Top)]
                Top


            }
            /// <summary>
            /// The trailing comma after Top adds no member.
            /// </summary>
            public enum VerticalAlign_Enum
            {
                [Jalnora.Common.EnumerationValue(VerticalAlign_Values.BaseLine)]
                BaseLine,
                [Jalnora.Common.EnumerationValue(VerticalAlign_Values.Bottom)]
                Bottom,
                [Jalnora.Common.EnumerationValue(VerticalAlign_Values.Middle)]
                Middle,
                [Jalnora.Common.EnumerationValue(VerticalAlign_Values.Top)]
                Top,
            }

        }

        public partial class HTMLTBLCOL
        {
            /// <summary>
            /// These are the same nine Align strings again, held in this class's own copy.
            /// </summary>
            public class Align_Values
            {
                public const String AbsBottom = "absBottom";
                public const String AbsMiddle = "absMiddle";
                public const String Bottom = "bottom";
                public const String Center = "center";
                public const String Left = "left";
                public const String Middle = "middle";
                public const String Right = "right";
                public const String TextTop = "textTop";
                public const String Top = "top";

            }
            /// <summary>
            /// This is a second copy of the four vertical-alignment strings, independent of
            /// HTMLTBLCELL.VerticalAlign_Values.
            /// </summary>
            public class VerticalAlign_Values
            {
                public const String BaseLine = "baseline";
                public const String Bottom = "bottom";
                public const String Middle = "middle";
                public const String Top = "top";
            }
            /// <summary>
            /// This class declares no VerticalAlign_Enum, although it has a VerticalAlign_Values
            /// class.
            /// </summary>
            public enum Align_Enum
            {
                [Jalnora.Common.EnumerationValue(Align_Values.AbsBottom)]
                AbsBottom,
                [Jalnora.Common.EnumerationValue(Align_Values.AbsMiddle)]
                AbsMiddle,
                [Jalnora.Common.EnumerationValue(Align_Values.Bottom)]
                Bottom,
                [Jalnora.Common.EnumerationValue(Align_Values.Center)]
                Center,
                [Jalnora.Common.EnumerationValue(Align_Values.Left)]
                Left,
                [Jalnora.Common.EnumerationValue(Align_Values.Middle)]
                Middle,
                [Jalnora.Common.EnumerationValue(Align_Values.Right)]
                Right,
                [Jalnora.Common.EnumerationValue(Align_Values.TextTop)]
                TextTop,
                [Jalnora.Common.EnumerationValue(Align_Values.Top)]
                Top
            }
        }
    }
}
