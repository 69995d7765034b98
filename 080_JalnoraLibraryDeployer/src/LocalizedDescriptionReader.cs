/*
 * Extends the generated LocalizedDescription reader so callers are told about each description
 * once it is built. Read starts at Read3_LocalizedDescription, which calls the overridden
 * Read2_LocalizedDescription for the root element. The override passes the result, null for a nil
 * element, to the handlers held in a private delegate field. The event updates that field with a
 * compare-and-swap loop.
 */
namespace Jalnora.LibraryDeployer {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Collections.Generic;
    
    
    internal class LocalizedDescriptionReader : LocalizedDescriptionSerializer.BaseReader {
        
        private LocalizedDescriptionDeserializedHandler localizedDescriptionDeserialized;
        
        protected override LocalizedDescription Read2_LocalizedDescription(bool isNullable, bool checkType) {
            LocalizedDescription result = base.Read2_LocalizedDescription(isNullable, checkType);
            // Copying the field to a local keeps the null check and the call on the same delegate,
            // even if another thread changes the field in between.
            LocalizedDescriptionDeserializedHandler handler = this.localizedDescriptionDeserialized;
            if ((handler != null)) {
                handler(result);
            }
            return result;
        }
        
        internal LocalizedDescription Read() {
            // Returns null when no element remains to read, and throws when the root is not
            // LocalizedDescription in the empty namespace.
            return ((LocalizedDescription)(Read3_LocalizedDescription()));
        }
        
        public event LocalizedDescriptionDeserializedHandler LocalizedDescriptionDeserialized {
            add {
                LocalizedDescriptionDeserializedHandler handler2;
                LocalizedDescriptionDeserializedHandler handler = this.localizedDescriptionDeserialized;
                // Retries until CompareExchange finds the field unchanged since the new delegate
                // was built from it; removal follows the same loop.
                do {
                    handler2 = handler;
                    LocalizedDescriptionDeserializedHandler handler3 = ((LocalizedDescriptionDeserializedHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.localizedDescriptionDeserialized, handler3, handler2);
                }
                while ((handler != handler2));
            }
            remove {
                LocalizedDescriptionDeserializedHandler handler2;
                LocalizedDescriptionDeserializedHandler handler = this.localizedDescriptionDeserialized;
                do {
                    handler2 = handler;
                    LocalizedDescriptionDeserializedHandler handler3 = ((LocalizedDescriptionDeserializedHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.localizedDescriptionDeserialized, handler3, handler2);
                }
                while ((handler != handler2));
            }
        }
    }
}
