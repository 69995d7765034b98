/*
 * Holds a switchable set of outlining infos, each pairing open and close token lists under a key,
 * with enable flags and events both for the whole config and for each info.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface IOutliningConfig
    {
        bool OutliningEnabled { get; set; }

        void ClearOutlineTokens();
        void AddOutliningInfo(IOutliningInfo outliningInfo);
        void RemoveOutliningInfo(IOutliningInfo outliningInfo);
        /// <summary>
        /// Takes a token key string and returns the matching outlining info.
        /// </summary>
        IOutliningInfo GetOutliningInfo(string tokenKey);
        IEnumerable<IOutliningInfo> GetOutliningInfos();

        event EventHandler OutliningEnabledChanged;
        event EventHandler<OutliningEventArgs> OutlineTokenAdded;
        event EventHandler<OutliningEventArgs> OutlineTokenRemoved;
        event EventHandler<OutliningEventArgs> OutlineTokenEnabledChanged;
    }

    public interface IOutliningInfo : ICloneable
    {
        string OutliningKey { get; }

        ITokenInfo[] OpenTokenKey { get;}
        ITokenInfo[] CloseTokenKey { get;}

        /// <summary>
        /// Takes a context string and returns the text to show for the collapsed region.
        /// </summary>
        string GetCollapsedText(string context);

        string ConfigText { get; }

        bool Enabled { get; set; }
        event EventHandler EnabledChanged;
    }
}
