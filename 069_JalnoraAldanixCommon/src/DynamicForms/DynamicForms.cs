/*
 * Types elements of dynamic forms and declares how forms are fetched per knowledge base: headers
 * for listing, or one form by guid and version.
 */
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using System;
using System.Collections.Generic;

namespace Jalnora.Aldanix.Common.DynamicForms
{
    [Serializable]
    public enum DynamicFormElementType
    {
        Numeric = 4,
        Character = 5,
        Boolean = 15,
        Date = 6,
        Datetime = 12,
        /// <summary>
        /// Given no value, Multimedia takes the one after Datetime: 12 + 1 = 13.
        /// </summary>
        Multimedia
    }

    public interface IDynamicFormsProvider
    {
        bool ClientShouldCacheValues { get; }
        IEnumerable<DynamicFormHeader> GetForms(KnowledgeBase kb);
        DynamicForm GetForm(KnowledgeBase kb, Guid guid, int version);
    }

    public interface IHasCustomDynamicFormsProvider
    {
        IDynamicFormsProvider GetDynamicFormsProvider();
    }
}
