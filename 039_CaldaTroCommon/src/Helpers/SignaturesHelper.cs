/*
 * Specializes RedundantCollectionHelper for callable signatures. SignaturesHelper fixes the string
 * conversion through SignatureCollectionConverter and exposes GetSignatures. Its two concrete
 * subclasses differ in the part interface they rebuild from and in the stored property, Signatures
 * or PublicMethods. MultiSignaturesHelper does the same for multi-callable objects under
 * Signatures, with no part type of its own, and leaves the rebuild to its subclasses.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Rules;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
	public class ParmSignaturesHelper : SignaturesHelper
	{
		/// <summary>
		/// The shorter constructor passes an empty list of dependent properties, so only dirty
		/// parts or a forced save trigger a rebuild.
		/// </summary>
		public ParmSignaturesHelper(KBObject kbObject, Guid signaturesPartType, IEnumerable<Guid> dependParts) : base(kbObject, signaturesPartType, "Signatures", dependParts) { }
		public ParmSignaturesHelper(KBObject kbObject, Guid signaturesPartType, IEnumerable<Guid> dependParts, IEnumerable<string> dependProperties) : base(kbObject, signaturesPartType, "Signatures", dependParts, dependProperties) { }

		/// <summary>
		/// Returns null when the part type is empty or the part has no callable info; GetSignatures
		/// then gives an empty result.
		/// </summary>
		protected override IRedundantCollection<Signature> GetActualCollection()
		{
			if (_collectionPartType != Guid.Empty)
			{
				// Signatures and their dependency keys come from the same part, so the stored copy
				// carries the keys that GetDependencies returns later.
				ICallableInfo callable = _kbObject.Parts[_collectionPartType] as ICallableInfo;
				if (callable != null)
					return new RedundantCollection<Signature>(callable.GetSignatures(), callable.GetSignatureDependencies());
			}
			return null;
		}
	}

	public class PublicMethodsHelper : SignaturesHelper
	{
		public PublicMethodsHelper(KBObject kbObject, Guid signaturesPartType, IEnumerable<Guid> dependParts) : base(kbObject, signaturesPartType, "PublicMethods", dependParts) { }
		protected override IRedundantCollection<Signature> GetActualCollection()
		{
			if (_collectionPartType != Guid.Empty)
			{
				// A part without IPublicMethodsInfo yields null, which leaves the stored
				// PublicMethods string as it was.
				IPublicMethodsInfo collection = _kbObject.Parts[_collectionPartType] as IPublicMethodsInfo;
				if (collection != null)
					return new RedundantCollection<Signature>(collection.GetPublicMethods(), collection.GetPublicMethodDependencies());
			}
			return null;
		}
	}

	public abstract class SignaturesHelper : RedundantCollectionHelper<Signature>
	{
		protected SignaturesHelper(KBObject kbObject, Guid collectionPartType, string propName, IEnumerable<Guid> dependParts) : base(kbObject, collectionPartType, propName, dependParts, new string[] { }) { }
		protected SignaturesHelper(KBObject kbObject, Guid collectionPartType, string propName, IEnumerable<Guid> dependParts, IEnumerable<string> dependProperties) : base(kbObject, collectionPartType, propName, dependParts, dependProperties) { }

		protected override IRedundantCollection<Signature> ConvertFromString(TypeDescriptorContext context, string value)
		{
			return SignatureCollectionConverter.LazyConvertFromString(value, context);
		}

		protected override string ConvertToString(TypeDescriptorContext context, IRedundantCollection<Signature> collection)
		{
			return SignatureCollectionConverter.ConvertToString(collection, context);
		}

		public IEnumerable<Signature> GetSignatures()
		{
			IRedundantCollection<Signature> collection = GetCollection();
			// A null collection gives an empty array rather than null, so callers can enumerate
			// the result directly.
			if (collection == null)
				return new Signature[] { };
			return collection.GetValues();
		}
	}

	public abstract class MultiSignaturesHelper : RedundantCollectionHelper<IMultiCallableObject>
	{
		/// <summary>
		/// Guid.Empty as the part type means the subclass's GetActualCollection must find the data
		/// itself. Dependent properties are passed as null rather than as an empty list.
		/// </summary>
		public MultiSignaturesHelper(KBObject kbObject, IEnumerable<Guid> dependParts) : base(kbObject, Guid.Empty, "Signatures", dependParts, null) { }

		protected override IRedundantCollection<IMultiCallableObject> ConvertFromString(TypeDescriptorContext context, string value)
		{
			return CallableObjectCollectionConverter.LazyConvertFromString(value, context);
		}

		protected override string ConvertToString(TypeDescriptorContext context, IRedundantCollection<IMultiCallableObject> collection)
		{
			return CallableObjectCollectionConverter.ConvertToString(collection, context);
		}

		/// <summary>
		/// Walks each object and then its members depth first, adding each key once. For example,
		/// an object with A, B and a member with B, C ends as A, B, C.
		/// </summary>
		protected void AddDependencies(IEnumerable<IMultiCallableObject> callObj, List<EntityKey> dependencies)
		{
			foreach (IMultiCallableObject callableObject in callObj)
			{
				foreach (EntityKey dependency in callableObject.GetSignatureDependencies())
				{
					if (!dependencies.Contains(dependency))
						dependencies.Add(dependency);
				}
				AddDependencies(callableObject.GetMembers(), dependencies);
			}
		}

		public string MemberName
		{
			get { return _kbObject.Name; }
		}

		/// <summary>
		/// Only the top-level objects are returned; nested members are reached through GetMembers
		/// on each item.
		/// </summary>
		public IEnumerable<IMultiCallableObject> GetMembers()
		{
			IRedundantCollection<IMultiCallableObject> collection = GetCollection();
			if (collection == null)
				return new IMultiCallableObject[] { };
			return collection.GetValues();
		}
	}
}
