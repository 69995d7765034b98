/*
 * Maps keys to creation callbacks so that an instance of a registered derived type can be built
 * from its key alone. Add wraps the callback in a FactoryElement that remembers the derived type,
 * and Create looks up the key and casts the callback's result to the base type.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Resources;

namespace Jalnora.Common.Helpers.Generics
{
    public class Factory<TKey, TBaseElement> : IFactory<TKey, TBaseElement>
        where TKey:IComparable
    {
        private Dictionary<TKey, IFactoryElement> m_Elements = new Dictionary<TKey, IFactoryElement>();

        public void Add<TDerivedElement>(TKey key, CreateHandler constructor)
            where TDerivedElement:TBaseElement
        {
            // Dictionary.Add throws ArgumentException when the key is already registered, so each
            // key maps to exactly one element.
            m_Elements.Add(key, new FactoryElement<TDerivedElement>(constructor));
        }

        public TBaseElement Create(TKey key, params object[] parms)
        {
            if (m_Elements.ContainsKey(key))
            {
                return (TBaseElement) m_Elements[key].New(parms);
            }

            throw new ArgumentException(Messages.FormatFactoryKeyNotFound(key), "key");
        }

        public bool Contains(TKey key)
        {
            return m_Elements.ContainsKey(key);
        }
    }

    internal class FactoryElement<T> : IFactoryElement
    {
        private CreateHandler createHandler;

        public FactoryElement(CreateHandler constructor)
        {
            createHandler = constructor;
        }

        public object New(object[] parms)
        {
            // The derived type is handed to the callback, so one callback can serve several
            // registered types.
            return createHandler(typeof(T), parms);
        }
    }
}
