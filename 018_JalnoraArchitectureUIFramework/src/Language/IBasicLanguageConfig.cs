/*
 * Holds the basic editor settings for one language: tab size, line number margin, indicator
 * margin, highlighting, word wrap, indenting on open, font, tooltips and bracket completion.
 */
using System;
using System.Drawing;
namespace Jalnora.Architecture.UI.Framework.Language
{
	public interface IBasicLanguageConfig
	{
        /// <summary>
        /// IsGeneralConfig is read-only, while UseGeneralConfig can be switched.
        /// </summary>
        bool IsGeneralConfig { get; }
        bool UseGeneralConfig { get; set; }
        string ConfigName { get; }
        int TabSize { get; set; }
		int LineNumbersMarginWidth { get; set; }

        bool ShowLineNumbers { get; set; }
		bool ShowIndicatorMargin { get; set; }
        bool HighlightModification { get; set; }
        bool WordWrapEnabled { get; set; }
        bool IndentDocumentOnOpen { get; set; }
        float FontSize { get; set; }
        FontFamily FontFamily { get; set; }
        /// <summary>
        /// Font has no setter; FontSize and FontFamily are the settable parts.
        /// </summary>
        Font Font { get; }
        bool ToolTipsOnDemandOnly { get; set; }
        bool AutomaticCurveBrackets { get; set; }

		/// <summary>
		/// Every settable option but UseGeneralConfig has exactly one change event below.
		/// </summary>
		event EventHandler TabSizeChanged;
        event EventHandler LineNumbersMarginWidthChanged;
        event EventHandler ShowLineNumbersChanged;
		event EventHandler ShowIndicatorMarginChanged;
        event EventHandler HighlightModificationChanged;
        event EventHandler WordWrapChanged;
        event EventHandler IndentDocumentOnOpenChanged;
        event EventHandler FontFamilyChanged;
        event EventHandler FontSizeChanged;
        event EventHandler ToolTipsOnDemandOnlyChanged;
        event EventHandler AutomaticCurveBracketsChanged;
	}
}
