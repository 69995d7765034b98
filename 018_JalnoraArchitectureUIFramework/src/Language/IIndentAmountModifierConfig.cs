/*
 * Holds a smart indent switch and a set of token keys that modify indent amount, with add, remove,
 * clear, a membership query and events.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface IIndentAmountModifierConfig
    {
        bool SmartIndentEnabled { get; set; }

        void ClearIndentAmountModifierTokens();
        void AddIndentAmountModifierToken(string tokenKey);
        void RemoveIndentAmountModifierToken(string tokenKey);
        bool IsTokenIndentAmountModifier(string tokenKey);

        event EventHandler SmartIndentChanged;
        /// <summary>
        /// Token events carry TokenEventArgs, as in the force-in-new-line config.
        /// </summary>
        event EventHandler<TokenEventArgs> IndentAmountModifierTokenAdded;
        event EventHandler<TokenEventArgs> IndentAmountModifierTokenRemoved;
    }
}
