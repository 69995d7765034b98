/*
 * Declares a collection of diagnostic messages. Messages can be added, counted and checked for
 * errors or warnings, joined into error text, and filtered by either this library's message level
 * or the framework trace level.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace Jalnora.Common.Diagnostics
{
    public interface IOutputMessages : IEnumerable<BaseMessage>
    {
        void Add(BaseMessage item);
        bool Contains(BaseMessage item);
        void CopyTo(BaseMessage[] array, int arrayIndex);
        int Count { get; }
        bool HasErrors { get; }
        bool HasWarnings { get; }
        string ErrorText { get; }
        OutputMessages Filter(MessageLevel level);
        OutputMessages Filter(TraceLevel level);
        IEnumerable<OutputError> OnlyErrors { get; }
        IEnumerable<OutputError> OnlyWarnings { get; }
    }
}
