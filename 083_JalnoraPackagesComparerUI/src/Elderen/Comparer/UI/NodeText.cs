/*
 * Holds a single shared static lookup from key strings to integer indexes.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elderen.Comparer.UI
{
    internal class NodeText
    {
        #region Internal Static Fields

        /// <summary>
        /// Lookups are case-sensitive, so "ModNew" needs that exact casing; the seventeen values
        /// cover 0 through 16 once each, and a repeated key would throw at type initialization.
        /// </summary>
        internal static Dictionary<string, int> ImageIndexes = new Dictionary<string, int> { 
			{"noChangeLeft", 0},
            { "noChangeRight", 15},
            { "noChange", 16},
            { "new", 1}, 
			{ "changeList", 2}, 
			{ "conflict", 3}, 
            { "deleteLeft", 4}	,
            { "deleteRight", 13},
            { "delete", 14},
            { "mergeList", 5},
            { "ModNew", 6},
            { "newLeft", 7},
            { "newRight", 8},
            { "changeLeft", 9},
            { "changeRight", 10},
            { "complexChildren", 11},
            { "mergeNew", 12}
        };

        #endregion Internal Static Fields
    }
}
