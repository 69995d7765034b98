/*
 * Pairs a Guid key with KBObject subclass T; Create returns a new T through its parameterless
 * constructor.
 */
using System;

namespace Jalnora.Architecture.Common.Objects
{
    public class ObjectFactoryElement<T> : IObjectFactoryElement
    where T : KBObject, new()
    {
        private Guid guid;

        public ObjectFactoryElement(Guid key)
        {
            guid = key;
        }
        public object Create()
        {
            return new T();
        }

        public Guid Id
        {
            get { return guid; }
        }

    }
}
