/*
 * Fetches dynamic form headers and single forms per knowledge base, reports whether the service is
 * available, and exposes a cache that callers can check and clear.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Common.DynamicForms;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Aldanix.Common.Services
{
    public interface IAldanixDynamicFormsService
    {
        bool IsAvailable { get; }
        bool HasCache { get; }
        void ClearCache();
        IEnumerable<DynamicFormHeader> GetFormHeaders(KnowledgeBase kb);
        DynamicForm GetForm(KnowledgeBase kb, Guid guid, int version);
    }
}
