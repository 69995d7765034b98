/*
 * Extends the StructureTypeReference XML reader so that each object it deserializes is handed to
 * subscribers of an event. Read starts the top-level read, and that read calls the overridden
 * Read2_StructureTypeReference. The override gets the object from the base reader and then invokes
 * the current handler list. Subscriptions change the single delegate field without a lock, through
 * compare-and-swap.
 */
using System;
using System.Xml.Serialization;
using CaldaTro.Common.ToWikiPackage;

namespace CaldaTro.Common.Types {
    internal class StructureTypeReferenceReader : StructureTypeReferenceSerializer.BaseReader {

		private StructureTypeReferenceDeserializedHandler deserializedHandler;
		protected override global::CaldaTro.Common.Types.StructureTypeReference Read2_StructureTypeReference(bool isNullable, bool checkType) {
			global::CaldaTro.Common.Types.StructureTypeReference result = base.Read2_StructureTypeReference(isNullable, checkType);
			// The field is copied to a local so that a concurrent remove cannot null it between
			// the check and the call. Handlers also run when the result is null, as for an element
			// marked xsi:nil.
			StructureTypeReferenceDeserializedHandler handler = deserializedHandler;
			if (handler != null) handler(result);
			return result;
		} //method
	
		internal StructureTypeReference Read() {
			// The result is null when the root is not an element, and also for an xsi:nil root.
			return (StructureTypeReference)Read3_StructureTypeReference();
		} //method
    
		public event StructureTypeReferenceDeserializedHandler StructureTypeReferenceDeserialized {
			add {
				StructureTypeReferenceDeserializedHandler handler2;
				StructureTypeReferenceDeserializedHandler handler = deserializedHandler;
				// Retries until no other thread has replaced the delegate between the read and the
				// swap, so concurrent subscriptions are not lost.
				do {
					handler2 = handler;
					StructureTypeReferenceDeserializedHandler handler3 = (StructureTypeReferenceDeserializedHandler)System.Delegate.Combine(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange(ref deserializedHandler, handler3, handler2);
				} while ((object)handler != (object)handler2);
			}
			remove {
				StructureTypeReferenceDeserializedHandler handler2;
				StructureTypeReferenceDeserializedHandler handler = deserializedHandler;
				do {
					handler2 = handler;
					StructureTypeReferenceDeserializedHandler handler3 = (StructureTypeReferenceDeserializedHandler)System.Delegate.Remove(handler2, value);
					handler = System.Threading.Interlocked.CompareExchange(ref deserializedHandler, handler3, handler2);
				} while ((object)handler != (object)handler2);
			}
		} //event
	
	}
}
