using System;
using Jalnora.Common.Location;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	//This is an interface implemented by text editors providing object services.
	//The interface is used to determine the current token that the editor is
	//handling along with the visible state of the object service browser.
	public interface ITextView
	{
		string SelectedText { get; }
		
		/// <summary>
		/// The current, next and previous tokens around the editor position.
		/// </summary>
		TextToken CurrentToken { get; }
		TextToken NextToken { get; }
		TextToken PreviousToken { get; }

		event QuickInfoHandler QuickInfo;
		event EventHandler LinesCountChanged;
	}

	//Declared here since it's a generic type not specific to editors
	//It tells we have an object, attribute, string or variable token.
	public enum TokenType
	{
		//Must always set values
		Object      = 0,
		/// <summary>
		/// The numbers are fixed, so a stored or passed value keeps its kind if members are added.
		/// </summary>
		Variable    = 1,
		Attribute   = 2,
		String      = 3
	};
}
