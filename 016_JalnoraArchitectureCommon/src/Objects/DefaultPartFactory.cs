/*
 * Registers KBObjectPart subclasses under a Guid and builds them on request through the generic
 * Factory, which calls back into CreatePart to invoke the subclass constructor. A Guid must be
 * added before Create is called for it; the parameterless Add uses the type's GUID as the key.
 */
using System;
using System.Reflection;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Factories;

namespace Jalnora.Architecture.Common.Objects
{
    public class DefaultPartFactory : IKBObjectPartFactory
	{
		private Factory<Guid, KBObjectPart> factory = new Factory<Guid, KBObjectPart>();

        public bool Contains(Guid partType)
        {
            return factory.Contains(partType);
        }
        private object CreatePart(Type type, object[] parms)
		{
			// Only a public constructor taking exactly one KBObject qualifies; a type without one
			// fails with a message naming its Guid and full name.
			ConstructorInfo container = type.GetConstructor(new Type[] { typeof(KBObject) });
			if (container == null)
				throw (new GxException(Messages.FormatFactoryCannotCreatePart(type.GUID, type.FullName)));
			return container.Invoke(parms);
		}

		public void Add<V> (Guid guidClass) where V : KBObjectPart
		{
			factory.Add<V>(guidClass, CreatePart);
		}

        public void Add<V>()
            where V : KBObjectPart
        {
            Add<V>(typeof (V).GUID);
        }

    	public KBObjectPart Create(KBObject kbObject, Guid guid)
		{
			return factory.Create(guid, kbObject);
		}
	}
}
