/*
 * Wraps a SyntaxEditor highlighting style behind the framework's IHighlightingStyle, converting
 * line style, corner style and bold/italic between the two libraries on every property get and
 * set. Each instance owns one wrapped SyntaxEditor style. ReadXml rebuilds that style from its
 * key, while CopyFrom and Clone move values through the public properties, so the same conversions
 * apply there too. The static constructor fills a registry once from the default-style properties,
 * and callers only ever get clones from it, so they can edit what they receive without changing
 * the defaults. The constant classes that follow hold the string keys for styles, states, tokens
 * and IntelliSense triggers.
 */
using System;
using System.Collections.Generic;
using ActiproSoftware.SyntaxEditor;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Architecture.UI.Framework.Services;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Drawing;
using System.Xml;
using System.Collections;

namespace Jalnora.FrameworkDE.Text
{
    /// <summary>
    /// Equality and hashing defer to the wrapped SyntaxEditor style, and ToString shows the
    /// editable Name rather than the Key.
    /// </summary>
    public class HighlightingStyle : IHighlightingStyle, IXmlSerializable, ICloneable
    {
        /// <summary>
        /// The wrapped style that every property reads and writes through; both constructors create
        /// it and ReadXml replaces it.
        /// </summary>
        private ActiproSoftware.SyntaxEditor.HighlightingStyle m_Style;

        /// <summary>
        /// Three pairs are renamed (Dash to Dashed, Dot to Dotted, Solid to Single); any value not
        /// listed, including the SyntaxEditor Default, becomes LineStyle.Default.
        /// </summary>
        internal static LineStyle  ConvertToLineStyle(ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle lineStyle)
        {
            switch (lineStyle)
            {
                case ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Dash:
                    return LineStyle.Dashed;
                case ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Dot:
                    return LineStyle.Dotted;
                case ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Double:
                    return LineStyle.Double;
                case ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.None:
                    return LineStyle.None;
                case ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Solid:
                    return LineStyle.Single;
                case ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Wavy:
                    return LineStyle.Wavy;
                default:
                    return LineStyle.Default;
            }
        }

        /// <summary>
        /// Inverse of ConvertToLineStyle, so a listed value survives a round trip (Dashed to Dash
        /// and back to Dashed); any framework value not listed goes to the SyntaxEditor Default.
        /// </summary>
        public static ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle ConvertFromLineStyle(LineStyle lineStyle)
        {
            switch (lineStyle)
            {
                case LineStyle.Dashed:
                    return ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Dash;
                case LineStyle.Dotted:
                    return ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Dot;
                case LineStyle.Double:
                    return ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Double;
                case LineStyle.None:
                    return ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.None;
                case LineStyle.Single:
                    return ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Solid;
                case LineStyle.Wavy:
                    return ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Wavy;
                default:
                    return ActiproSoftware.SyntaxEditor.HighlightingStyleLineStyle.Default;
            }
        }


        /// <summary>
        /// Only Round maps to Rounded; every other CornerStyle value becomes Square, and after a
        /// round trip it reads back as Square.
        /// </summary>
        public static ActiproSoftware.SyntaxEditor.HighlightingStyleBorderCornerStyle ConvertFromCornerStyle(CornerStyle cornerStyle)
        {
            if (cornerStyle == CornerStyle.Round)
                return ActiproSoftware.SyntaxEditor.HighlightingStyleBorderCornerStyle.Rounded;
            else
                return ActiproSoftware.SyntaxEditor.HighlightingStyleBorderCornerStyle.Square;
        }

        /// <summary>
        /// Mirror of ConvertFromCornerStyle: any value other than Rounded reads back as Square.
        /// </summary>
        public static CornerStyle ConvertToCornerStyle(ActiproSoftware.SyntaxEditor.HighlightingStyleBorderCornerStyle cornerStyle)
        {
            if (cornerStyle == ActiproSoftware.SyntaxEditor.HighlightingStyleBorderCornerStyle.Rounded)
                return CornerStyle.Round;
            else
                return CornerStyle.Square;
        }

        /// <summary>
        /// Gives code in this assembly the wrapped SyntaxEditor style itself, typed as object.
        /// </summary>
        internal object InternalStyle
        { get { return m_Style; } }

        #region Public attributes
        /// <summary>
        /// There is no setter, so the key is fixed by the constructor or by ReadXml, and Clone
        /// carries it over.
        /// </summary>
        public string Key
        {
            get { return m_Style.Key; }
        }

        public string Name
        {
            get { return m_Style.Name; }
            set { m_Style.Name = value; }
        }

        public System.Drawing.Color ForeColor
        {
            get { return m_Style.ForeColor; }
            set { m_Style.ForeColor = value; }
        }

        public System.Drawing.Color BackColor
        {
            get { return m_Style.BackColor; }
            set { m_Style.BackColor = value; }
        }

        public System.Drawing.Color BorderColor
        {
            get { return m_Style.BorderColor; }
            set { m_Style.BorderColor = value; }
        }

        /// <summary>
        /// Converted on each access, so a SyntaxEditor value with no framework counterpart reads as
        /// LineStyle.Default.
        /// </summary>
        public LineStyle BorderStyle
        {
            get { return ConvertToLineStyle(m_Style.BorderStyle); }
            set { m_Style.BorderStyle = ConvertFromLineStyle(value); }
        }

        public CornerStyle BorderCornerStyle
        {
            get { return ConvertToCornerStyle(m_Style.BorderCornerStyle); }
            set { m_Style.BorderCornerStyle = ConvertFromCornerStyle(value); }
        }

        /// <summary>
        /// The wrapped value has three states. Only True reads as true, so both False and the
        /// SyntaxEditor Default read as false. Setting always stores an explicit True or False.
        /// </summary>
        public bool Bold
        {
            get { return (m_Style.Bold == ActiproSoftware.ComponentModel.DefaultableBoolean.True? true : false); }
            set { m_Style.Bold = (value ? ActiproSoftware.ComponentModel.DefaultableBoolean.True : ActiproSoftware.ComponentModel.DefaultableBoolean.False); }
        }

        /// <summary>
        /// Same three-to-two mapping as Bold.
        /// </summary>
        public bool Italic
        {
            get { return (m_Style.Italic == ActiproSoftware.ComponentModel.DefaultableBoolean.True ? true : false); }
            set { m_Style.Italic = (value ? ActiproSoftware.ComponentModel.DefaultableBoolean.True : ActiproSoftware.ComponentModel.DefaultableBoolean.False); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies every public property except Key, so the target keeps its own identity; a null
        /// source leaves this style unchanged. Because the copy goes through the setters, Bold and
        /// Italic end up as explicit True or False even when the source's wrapped value was
        /// Default.
        /// </summary>
        public void CopyFrom(IHighlightingStyle style)
        {
            if (style == null)
                return;

            this.Name = style.Name;
            this.BackColor = style.BackColor;
            this.Bold = style.Bold;
            this.BorderColor = style.BorderColor;
            this.BorderCornerStyle = style.BorderCornerStyle;
            this.BorderStyle = style.BorderStyle;
            this.ForeColor = style.ForeColor;
            this.Italic = style.Italic;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Uses the key as the display name and starts with black text on white.
        /// </summary>
        public HighlightingStyle(string key)
            : this(key, key, Color.Black, Color.White)
        {}

        /// <summary>
        /// Creates the owned SyntaxEditor style from the four values; border and font settings are
        /// applied afterwards through the setters, as the default-style properties do with object
        /// initialisers.
        /// </summary>
        public HighlightingStyle(string key, string name, Color foreColor, Color backColor)
        {
            m_Style = new ActiproSoftware.SyntaxEditor.HighlightingStyle(key, name, foreColor, backColor);
        }

        #endregion

        #region IXmlSerializable Members

        /// <summary>
        /// Returning null means no schema is supplied, which is what IXmlSerializable expects.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Expects the reader on the start of a HighlightingStyle element with a non-empty Key
        /// attribute, and leaves it just past the matching end tag. The style is rebuilt from the
        /// key before the children are read, so any child element that is absent gets the
        /// constructor defaults (name equal to key, black on white), not this instance's earlier
        /// values.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader.LocalName != "HighlightingStyle")
                throw new Exception("Invalid HighlightingStyle");

            string key = reader.GetAttribute("Key");

            if (key == null || key == string.Empty)
                throw new Exception("Invalid HiglightingStyle Key");

            m_Style = new ActiproSoftware.SyntaxEditor.HighlightingStyle(key, key, Color.Black, Color.White);

            // Moves from the start tag onto its first child or whitespace node.
            reader.Read();
            // Runs until the reader is on the closing HighlightingStyle tag; the IsStartElement
            // test keeps the loop going if a node with that name is a start tag.
            while (reader.LocalName != "HighlightingStyle" || reader.IsStartElement())
            {
                int cInt;
                string localName = reader.LocalName;
                // Captured before the read below, because that read moves the reader off this
                // node.
                bool empty = reader.IsEmptyElement;
                // For a known element, this read moves onto its text node, which is where
                // reader.Value comes from. An empty element has no text node or end tag.
                reader.Read();
                // Only an element with content still has an end tag to consume once its value has
                // been taken.
                bool read = !empty;

                switch (localName)
                {
                    case "Name": Name = empty ? string.Empty : reader.Value; break;

                    case "ForeColor":
                        // Accepts both forms WriteXml writes. A decimal ARGB integer such as
                        // -4201281 (hex FFBFE4BF, the 191,228,191 background of
                        // CodeSnippetFieldStyle) goes through FromArgb; anything else, such as
                        // Black or Window, goes through FromName.
                        if (int.TryParse(reader.Value, out cInt)) ForeColor = Color.FromArgb(cInt); else ForeColor = Color.FromName(reader.Value);
                        break;
                    case "BackColor":
                        if (int.TryParse(reader.Value, out cInt)) BackColor = Color.FromArgb(cInt); else BackColor = Color.FromName(reader.Value);
                        break;
                    case "BorderColor":
                        if (int.TryParse(reader.Value, out cInt)) BorderColor = Color.FromArgb(cInt); else BorderColor = Color.FromName(reader.Value);
                        break;
                    // These enums are stored as their numeric values, so the casts read back what
                    // WriteXml wrote; a non-numeric value makes int.Parse throw.
                    case "BorderStyle": BorderStyle = (LineStyle)int.Parse(reader.Value); break;
                    case "BorderCornerStyle": BorderCornerStyle = (CornerStyle)int.Parse(reader.Value); break;
                    // bool.Parse ignores case, so the True or False text written by bool.ToString
                    // reads back correctly.
                    case "Bold": Bold = bool.Parse(reader.Value); break;
                    case "Italic": Italic = bool.Parse(reader.Value); break;

                    default:
                        {
                            // Any other node, whitespace included, is not consumed further; the
                            // read above has already moved one node past it.
                            read = false;
                            break;
                        }
                }
                // Steps from the text node onto the end tag, then consumes that tag, which leaves
                // the reader on the next sibling.
                if (read)
                {
                    reader.Read();
                    reader.ReadEndElement();
                }
            }
            // Consumes the closing HighlightingStyle tag that the loop stopped on.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes the whole element, including its own HighlightingStyle wrapper and Key attribute,
        /// in the shape ReadXml parses.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("HighlightingStyle");
            writer.WriteAttributeString("Key", Key);
            writer.WriteElementString("Name", this.Name);
            // Named and known colors are written by name and all others as the signed decimal of
            // ToArgb; Color.FromArgb(191, 228, 191), for example, is written as -4201281.
            writer.WriteElementString("ForeColor", this.ForeColor.IsNamedColor ? this.ForeColor.Name : this.ForeColor.ToArgb().ToString());
            writer.WriteElementString("BackColor", this.BackColor.IsNamedColor ? this.BackColor.Name : this.BackColor.ToArgb().ToString());
            writer.WriteElementString("BorderColor", this.BorderColor.IsNamedColor ? this.BorderColor.Name : this.BorderColor.ToArgb().ToString());
            // Numeric enum values, which match the casts in ReadXml.
            writer.WriteElementString("BorderStyle", ((int)this.BorderStyle).ToString());
            writer.WriteElementString("BorderCornerStyle", ((int)this.BorderCornerStyle).ToString());
            writer.WriteElementString("Bold", this.Bold.ToString());
            writer.WriteElementString("Italic", this.Italic.ToString());
            writer.WriteEndElement();
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a new style with the same key, so the copy owns a separate wrapped SyntaxEditor
        /// style, then fills in the other properties through CopyFrom; edits to the clone leave
        /// this style unchanged.
        /// </summary>
        public object Clone()
        {
            HighlightingStyle res = new HighlightingStyle(this.Key);
            res.CopyFrom(this);
            return res;
        }

		#endregion

        #region All Styles

        /// <summary>
        /// Default styles keyed by style key, built once by the static constructor; only clones of
        /// these instances leave this class.
        /// </summary>
        private static Dictionary<string, HighlightingStyle> m_All;

        /// <summary>
        /// Each default-style property getter creates a new instance, so the registry holds its own
        /// private instance for each of its 19 keys. Dictionary.Add throws on a repeated key, and
        /// that would make the type initialiser fail.
        /// </summary>
        static HighlightingStyle()
		{
			m_All = new Dictionary<string, HighlightingStyle>();
			m_All.Add("BracketHighlightingStyle", BracketHighlightingStyle);
			m_All.Add("CodeSnippetDependentFieldStyle", CodeSnippetDependentFieldStyle);
			m_All.Add("CodeSnippetFieldStyle", CodeSnippetFieldStyle);
			m_All.Add("CollapsibleTextStyle", CollapsibleTextStyle);
			m_All.Add("CommentDefaultStyle", CommentDefaultStyle);
			m_All.Add("CommentDelimiterStyle", CommentDelimiterStyle);
			m_All.Add("CommentURLStyle", CommentURLStyle);
			m_All.Add("DefWordStyle", DefWordStyle);
			m_All.Add("DeprecatedWordStyle", DeprecatedWordStyle);
			m_All.Add("FcnReservedWordStyle", FcnReservedWordStyle);
			m_All.Add("FcnSomeGenReservedWordStyle", FcnSomeGenReservedWordStyle);
			m_All.Add("KeyWordStyle", KeyWordStyle);
			m_All.Add("NumberStyle", NumberStyle);
			m_All.Add("OperatorStyle", OperatorStyle);
			m_All.Add("ReservedWordStyle", ReservedWordStyle);
			m_All.Add("StringDefaultStyle", StringDefaultStyle);
			m_All.Add("StringDelimiterStyle", StringDelimiterStyle);
			m_All.Add("VariableReplaceStyle", VariableReplaceStyle);
			m_All.Add("VariableStyle", VariableStyle);
		}

        /// <summary>
        /// Yields, lazily and in dictionary order, a clone of each registered default; each
        /// enumeration produces new copies.
        /// </summary>
        public static IEnumerable<IHighlightingStyle> All
        {
            get
            {
                foreach (IHighlightingStyle style in m_All.Values)
                    yield return ((ICloneable)style).Clone() as IHighlightingStyle;
            }
        }

        /// <summary>
        /// Returns a clone of the registered default, or null for a key that is not registered,
        /// such as StylesKeys.DefaultStyle. A null key makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public static IHighlightingStyle GetDefault(string key)
        {
            if (m_All.ContainsKey(key))
                return m_All[key].Clone() as IHighlightingStyle;

            return null;
        }

		#endregion

        #region Default Styles
        /// <summary>
        /// Each default-style property builds a new instance on every call: key, display name and
        /// colors go to the constructor, and the other settings go through an object initialiser,
        /// so anything not set keeps the value the constructor left.
        /// </summary>
        public static HighlightingStyle BracketHighlightingStyle
        {
            get
            {
                return new HighlightingStyle("BracketHighlightingStyle", "Bracket Highlighted Text", Color.Black, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = true,
                    BorderColor = Color.Silver,
                    BorderStyle = LineStyle.Dashed,
                    BorderCornerStyle = CornerStyle.Round
                };
            }
        }

        public static HighlightingStyle CollapsibleTextStyle
        {
            get
            {
                return new HighlightingStyle("CollapsibleTextStyle", "Collapsible Text", Color.Gray, Color.FromKnownColor(KnownColor.Window))
                {
                    BorderColor = Color.Gray,
                    BorderStyle = LineStyle.Single,
                    BorderCornerStyle = CornerStyle.Round
                };
            }
        }

        public static HighlightingStyle CodeSnippetFieldStyle
        {
            get
            {
                // The only default with an RGB background that has no name, so WriteXml stores
                // that color as a number.
                return new HighlightingStyle("CodeSnippetFieldStyle", "Code Snippet Field", Color.Black, Color.FromArgb(191, 228, 191))
                {
                    BorderStyle = LineStyle.Single,
                };
            }
        }

        public static HighlightingStyle CodeSnippetDependentFieldStyle
        {
            get
            {
                return new HighlightingStyle("CodeSnippetDependentFieldStyle", "Code Snippet Dependent Field", Color.Black, Color.FromKnownColor(KnownColor.Window))
                {
                    BorderStyle = LineStyle.Double,
                };
            }
        }

        /// <summary>
        /// The word styles from here down differ mainly in name and colors; their explicit Bold =
        /// false and Italic = false are stored as False, not the SyntaxEditor Default.
        /// </summary>
        public static HighlightingStyle ReservedWordStyle
        {
            get
            {
                return new HighlightingStyle("ReservedWordStyle", "Reserved Word Text", Color.Teal, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle KeyWordStyle
        {
            get
            {
                return new HighlightingStyle("KeyWordStyle", "Key Word Text", Color.Navy, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle DefWordStyle
        {
            get
            {
                return new HighlightingStyle("DefWordStyle", "Def Word Text", Color.Purple, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle FcnReservedWordStyle
        {
            get
            {
                return new HighlightingStyle("FcnReservedWordStyle", "Function Reserved Word Text", Color.Brown, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle FcnSomeGenReservedWordStyle
        {
            get
            {
                return new HighlightingStyle("FcnSomeGenReservedWordStyle", "Function Some Generators Reserved Word Text", Color.Red, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle DeprecatedWordStyle
        {
            get
            {
                return new HighlightingStyle("DeprecatedWordStyle", "Deprecated Word Text", Color.Peru, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        /// <summary>
        /// Unlike the other word styles, this one uses a yellow background instead of the window
        /// color.
        /// </summary>
        public static HighlightingStyle VariableReplaceStyle
        {
            get
            {
                return new HighlightingStyle("VariableReplaceStyle", "Variable Replace Word Text", Color.Black, Color.Yellow)
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle VariableStyle
        {
            get
            {
                return new HighlightingStyle("VariableStyle", "Variable Word Text", Color.Olive, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle OperatorStyle
        {
            get
            {
                return new HighlightingStyle("OperatorStyle", "Operator Word Text", Color.Black, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle NumberStyle
        {
            get
            {
                return new HighlightingStyle("NumberStyle", "Number Word Text", Color.Black, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle StringDelimiterStyle
        {
            get
            {
                return new HighlightingStyle("StringDelimiterStyle", "String Delimiter Word Text", Color.DarkRed, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle StringDefaultStyle
        {
            get
            {
                return new HighlightingStyle("StringDefaultStyle", "String Word Text", Color.DarkRed, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle CommentDelimiterStyle
        {
            get
            {
                return new HighlightingStyle("CommentDelimiterStyle", "Comment Delimiter Word Text", Color.Green, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle CommentURLStyle
        {
            get
            {
                // The only comment style set to bold.
                return new HighlightingStyle("CommentURLStyle", "Comment URL Word Text", Color.Green, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = true,
                    Italic = false
                };
            }
        }

        public static HighlightingStyle CommentDefaultStyle
        {
            get
            {
                return new HighlightingStyle("CommentDefaultStyle", "Comment Default Word Text", Color.Green, Color.FromKnownColor(KnownColor.Window))
                {
                    Bold = false,
                    Italic = false
                };
            }
        }
		#endregion

        #region Object Methods
        /// <summary>
        /// Equal only to another HighlightingStyle whose wrapped style compares equal; the
        /// SyntaxEditor type decides what that comparison checks.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is HighlightingStyle && m_Style.Equals((obj as HighlightingStyle).m_Style));
        }

        /// <summary>
        /// Delegates to the wrapped style so the hash agrees with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return m_Style.GetHashCode();
        }

        /// <summary>
        /// Shows the editable Name, not the Key.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
		#endregion
	}

    #region IntelliSense Triggers
	/// <summary>
	/// Abstract and made only of constants, so it groups the trigger key strings and is never
	/// instantiated.
	/// </summary>
	public abstract class TriggerKeys
    {
        public const string MemberListTrigger = "MemberListTrigger";
        public const string ParamSeparatorInfoTipListTrigger = "ParamSeparatorInfoTipListTrigger";
        public const string OpenBracketInfoTipListTrigger = "OpenBracketInfoTipListTrigger";
        public const string VariablesListTrigger = "VariablesListTrigger";
        public const string PreffixedObjectListTrigger = "PreffixedObjectListTrigger";
    }
    #endregion

    #region Styles
    /// <summary>
    /// Every key here except DefaultStyle has an entry in the HighlightingStyle registry, so
    /// GetDefault(StylesKeys.DefaultStyle) returns null.
    /// </summary>
    public abstract class StylesKeys
    {
        public const string DefaultStyle = "DefaultStyle";
        public const string BracketHighlightingStyle = "BracketHighlightingStyle";
        public const string CollapsibleTextStyle = "CollapsibleTextStyle";
        public const string CodeSnippetFieldStyle = "CodeSnippetFieldStyle";
        public const string CodeSnippetDependentFieldStyle = "CodeSnippetDependentFieldStyle";
        public const string ReservedWordStyle = "ReservedWordStyle";
        public const string KeyWordStyle = "KeyWordStyle";
        public const string DefWordStyle = "DefWordStyle";
        public const string FcnReservedWordStyle = "FcnReservedWordStyle";
        public const string FcnSomeGenReservedWordStyle = "FcnSomeGenReservedWordStyle";
        public const string DeprecatedWordStyle = "DeprecatedWordStyle";
        public const string VariableReplaceStyle = "VariableReplaceStyle";
        public const string VariableStyle = "VariableStyle";
        public const string OperatorStyle = "OperatorStyle";
        public const string NumberStyle = "NumberStyle";
        public const string StringDelimiterStyle = "StringDelimiterStyle";
        public const string StringDefaultStyle = "StringDefaultStyle";
        public const string CommentDelimiterStyle = "CommentDelimiterStyle";
        public const string CommentURLStyle = "CommentURLStyle";
        public const string CommentDefaultStyle = "CommentDefaultStyle";
    }
    #endregion

    #region States
    /// <summary>
    /// Specifies the names of language states
    /// </summary>
    public abstract class StateKeys
    {
        // State keys
        public const string DefaultState = "DefaultState";
        public const string CommentState = "CommentState";
        public const string MultiLineCommentState = "MultiLineCommentState";
        public const string CharacterState = "CharacterState";
        public const string StringState = "StringState";
    }
    #endregion

    #region Tokens
    /// <summary>
    /// Specifies the names of language tokens
    /// </summary>
    public abstract class TokenKeys
    {
        public const string OpenCurlyBraceToken = "OpenCurlyBraceToken";
        public const string CloseCurlyBraceToken = "CloseCurlyBraceToken";
        public const string OpenParenthesisToken = "OpenParenthesisToken";
        public const string CloseParenthesisToken = "CloseParenthesisToken";
        public const string OpenSquareBraceToken = "OpenSquareBraceToken";
        public const string CloseSquareBraceToken = "CloseSquareBraceToken";
        public const string MultiLineCommentStartToken = "MultiLineCommentStartToken";
        public const string MultiLineCommentEndToken = "MultiLineCommentEndToken";
        public const string RegionPreProcessorDirectiveStartToken = "RegionPreProcessorDirectiveStartToken";
        public const string EndRegionPreProcessorDirectiveStartToken = "EndRegionPreProcessorDirectiveStartToken";
        public const string XMLCommentStartToken = "XMLCommentStartToken";
        public const string XMLCommentEndToken = "XMLCommentEndToken";
        /// <summary>
        /// Most Close keys have an Open partner below, for example CloseIfToken and OpenIfToken;
        /// CloseConditionToken has none.
        /// </summary>
        public const string CloseIfToken = "CloseIfToken";
        public const string CloseDoWhileToken = "CloseDoWhileToken";
        public const string CloseDoCaseToken = "CloseDoCaseToken";
        public const string CloseForToken = "CloseForToken";
        public const string CloseXforToken = "CloseXforToken";
        public const string CloseNewToken = "CloseNewToken";
        public const string CloseXnewToken = "CloseXnewToken";
        public const string CloseEndToken = "CloseEndToken";
        public const string CloseEventToken = "CloseEventToken";
        public const string CloseSubToken = "CloseSubToken";
        public const string CloseRuleToken = "CloseRuleToken";
        public const string CloseConditionToken = "CloseConditionToken";
        public const string CloseCompositeToken = "CloseCompositeToken";
        public const string IfToken = "IfToken";
        public const string ElseToken = "ElseToken";
        public const string CaseToken = "CaseToken";
        public const string OtherwiseToken = "OtherwiseToken";
        public const string OnToken = "OnToken";
        public const string LevelToken = "LevelToken";
        public const string DependenciesToken = "DependenciesToken";
        public const string WhenNoneToken = "WhenNoneToken";
        public const string WhenToken = "WhenToken";
        public const string WhereToken = "WhereToken";
        public const string OpenIfToken = "OpenIfToken";
        public const string OpenDoWhileToken = "OpenDoWhileToken";
        public const string OpenDoCaseToken = "OpenDoCaseToken";
        public const string OpenForToken = "OpenForToken";
        public const string OpenXforToken = "OpenXforToken";
        public const string OpenNewToken = "OpenNewToken";
        public const string OpenXnewToken = "OpenXnewToken";
        public const string OpenEndToken = "OpenEndToken";
        public const string OpenEventToken = "OpenEventToken";
        public const string OpenSubToken = "OpenSubToken";
        public const string OpenRuleToken = "OpenRuleToken";
        public const string OpenCompositeToken = "OpenCompositeToken";
        public const string IdentifierToken = "IdentifierToken";
        public const string EventNameToken = "EventNameToken";
        public const string StringStartToken = "StringStartToken";
        public const string StringEndToken = "StringEndToken";
        public const string CharacterStartToken = "CharacterStartToken";
        public const string CharacterEndToken = "CharacterEndToken";
        public const string VariableToken = "VariableToken";
        public const string PunctuationToken = "PunctuationToken";
        public const string StartTagStartToken = "StartTagStartToken";
        public const string StartTagEndToken = "StartTagEndToken";
        public const string EndTagEndToken = "EndTagEndToken";
        public const string LineTerminatorToken = "LineTerminatorToken";
        public const string WhitespaceToken = "WhitespaceToken";
        public const string KeyWordToken = "KeyWordToken";
        public const string DocumentEndToken = "DocumentEndToken";
    }
    #endregion
}
