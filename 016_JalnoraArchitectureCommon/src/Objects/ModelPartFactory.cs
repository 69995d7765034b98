/*
 * Registers KBModelPart subclasses under a Guid and builds them for a KBModel through the generic
 * Factory, whose callback invokes the subclass's public constructor that takes one KBModel.
 */
using System;
using System.Reflection;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Architecture.Common.Resources;
using System.Diagnostics.CodeAnalysis;

namespace Jalnora.Architecture.Common.Objects
{
	public class ModelPartFactory
	{
		private Factory<Guid, KBModelPart> factory = new Factory<Guid, KBModelPart>();

		private object CreatePart(Type type, object[] parms)
		{
			ConstructorInfo container = type.GetConstructor(new Type[] { typeof(KBModel) });
			return container.Invoke(parms);
		}

		public void Add<V>(Guid guidClass) where V : KBModelPart
		{
			factory.Add<V>(guidClass, CreatePart);
		}

        public void Add<V>()
            where V : KBModelPart
        {
            // Without an explicit Guid, the type's GUID is the key.
            Add<V>(typeof(V).GUID);
        }

        public KBModelPart Create(KBModel kbObject, Guid guid)
		{
			return factory.Create(guid, kbObject);
		}
	}
}
