/*
 * Defines expansion entries that hold replace text and optional variables, a manager that lists
 * categories and finds entries by key or category, and the variables an entry may declare.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface IExpansionEntry
    {
        string Key { get; }
        string Description { get; }
        string ReplaceText { get; }
        /// <summary>
        /// Takes a KBObject and an enumerator of variable values, while ReplaceText takes neither.
        /// </summary>
        string GetReplaceText(KBObject kbObject, IDictionaryEnumerator variablesValues);
        IEnumerable VariablesDefinition { get; }
        bool HasVariables { get; }
        string File {get;}
        string Category { get; set; }
        bool ShowInToolbox { get; set; }
    }

    public interface IExpansionManager
    {
        StringCollection Categories { get; }
        IEnumerable Entries { get; }
        IExpansionEntry GetEntry(string key);
        IEnumerable<IExpansionEntry> GetEntries(string category);
    }

    /// <summary>
    /// Describes one variable by name, display name, type and default value.
    /// </summary>
    public interface IExpansionVariable
    {
        string Name { get; }
        string DisplayName { get; }
        Type Type { get; }
        object Default { get; }
    }

}
