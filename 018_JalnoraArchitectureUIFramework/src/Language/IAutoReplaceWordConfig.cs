/*
 * Holds a switchable table of words and their replacement text, with events for the switch and for
 * each word added or removed.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public interface IAutoReplaceWordConfig
	{
		bool AutoReplaceEnabled { get; set; }

		void ClearAutoReplaceWords();
		void AddAutoReplaceWord(string value, string replaceWith);
		void RemoveAutoReplaceWord(string value);
		/// <summary>
		/// Returns a struct enumerator over string keys and string values.
		/// </summary>
		Dictionary<string, string>.Enumerator GetAutoReplaceWordsEnumerator();

		event EventHandler AutoReplaceChanged;
		/// <summary>
		/// Both word events carry the word in AutoReplaceEventArgs.TokenKey.
		/// </summary>
		event EventHandler<AutoReplaceEventArgs> AutoReplaceWordAdded;
		event EventHandler<AutoReplaceEventArgs> AutoReplaceWordRemoved;
	}
}
