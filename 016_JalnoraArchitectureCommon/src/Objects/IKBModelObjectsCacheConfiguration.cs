/*
 * Two configuration contracts for an object store: cache control per object, and, built on it,
 * setting the object factory model or Guid and cloning against another model.
 */
using System;

namespace Jalnora.Architecture.Common.Objects
{
	public interface IKBModelObjectsCacheConfiguration
	{
		void ResetCaches ();
		void RemoveFromCaches (KBObject obj);
		void Invalidate (KBObject obj);
	}

	public interface IKBModelObjectsConfiguration : IKBModelObjectsCacheConfiguration
	{
		void SetObjectFactoryModel (KBModel model);
		void SetObjectFactoryGuid (Guid guid);
		void ResetObjectFactoryModel ();

		IKBModelObjects Clone (KBModel factoryModel);
	}
}
