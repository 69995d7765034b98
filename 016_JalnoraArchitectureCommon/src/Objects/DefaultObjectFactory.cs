using System;
using System.Reflection;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Factories;

namespace Jalnora.Architecture.Common.Objects
{
    /// <summary>
    /// Default implementation of object factory
    /// </summary>
    public class DefaultObjectFactory : IKBObjectFactory
    {
        private Factory<Guid, KBObject> factory = new Factory<Guid, KBObject>();

        /// <summary>
        /// Adds the specified object.
        /// </summary>
        public void Add<TKBObjectType>()
            where TKBObjectType : KBObject
        {
            // Keys the type by typeof(TKBObjectType).GUID. MissingKBObject, for instance,
            // registers under its [Guid] value.
            Add<TKBObjectType>(typeof(TKBObjectType).GUID);
        }

        public bool Contains(Guid type)
        {
            return factory.Contains(type);
        }
 
        /// <summary>
        /// Requires a public constructor whose only parameter is a KBModel. Any other shape throws
        /// GxException, naming the type's GUID and full name.
        /// </summary>
        private object CreateObject(Type type, object[] parms)
        {
            ConstructorInfo container = type.GetConstructor(new Type[] { typeof(KBModel) });
            if (container == null)
                throw (new GxException(Messages.FormatFactoryCannotCreateObject(type.GUID, type.FullName)));
            return container.Invoke(parms);
        }

        /// <summary>
        /// Adds the specified object.
        /// </summary>
        public void Add<TKBObjectType>(Guid guidClass)
            where TKBObjectType : KBObject
        {
            factory.Add<TKBObjectType>(guidClass, CreateObject);
        }

        private KBObject Create(Guid guid, object[] parms)
        {            
            KBObject ret = factory.Create(guid, parms);
            return ret;
        }

		/// <summary>
		/// Factory method to create objects.
		/// </summary>
		/// <param name="model">Model of the new object.</param>
		/// <param name="objclass">Type of the new object.</param>
		/// <returns>A new object of the specified type.</returns>
		public KBObject Create(KBModel model, Guid objclass)
		{
            KBObject ret = Create(objclass, new object[] { model });
            return ret;
		}  
    }
}
