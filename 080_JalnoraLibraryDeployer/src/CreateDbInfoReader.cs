/*
 * Extends the generated CreateDbInfo reader so callers can see each object as soon as it is built
 * from XML. Read starts at Read5_CreateDbInfo, which calls the overridden Read4_CreateDbInfo.
 * While that base method walks the Descriptions element, it calls the overridden
 * Read2_LocalizedDescription once per Description, so description handlers fire in document order
 * before the single CreateDbInfo handler fires for the finished object. Each event keeps its
 * handlers in a private delegate field that add and remove update with a lock-free
 * compare-and-swap loop.
 */
namespace Jalnora.LibraryDeployer {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Collections.Generic;
    
    
    internal class CreateDbInfoReader : CreateDbInfoSerializer.BaseReader {
        
        private CreateDbInfoDeserializedHandler createDbInfoDeserialized;
        
        private LocalizedDescriptionDeserializedHandler localizedDescriptionDeserialized;
        
        protected override CreateDbInfo Read4_CreateDbInfo(bool isNullable, bool checkType) {
            CreateDbInfo result = base.Read4_CreateDbInfo(isNullable, checkType);
            // The field is copied to a local so that a handler removed on another thread between
            // the null check and the call cannot break the call. The result passed on is null when
            // the element carries xsi:nil="true".
            CreateDbInfoDeserializedHandler handler = this.createDbInfoDeserialized;
            if ((handler != null)) {
                handler(result);
            }
            return result;
        }
        
        /// <summary>
        /// Runs for every Description element, nil ones included; nil ones reach handlers as null
        /// before they are added to the list.
        /// </summary>
        protected override LocalizedDescription Read2_LocalizedDescription(bool isNullable, bool checkType) {
            LocalizedDescription result = base.Read2_LocalizedDescription(isNullable, checkType);
            LocalizedDescriptionDeserializedHandler handler = this.localizedDescriptionDeserialized;
            if ((handler != null)) {
                handler(result);
            }
            return result;
        }
        
        /// <summary>
        /// Returns null when the reader holds no element at all, and throws when the root element
        /// is not CreateDbInfo in the empty namespace.
        /// </summary>
        internal CreateDbInfo Read() {
            return ((CreateDbInfo)(Read5_CreateDbInfo()));
        }
        
        public event CreateDbInfoDeserializedHandler CreateDbInfoDeserialized {
            add {
                CreateDbInfoDeserializedHandler handler2;
                CreateDbInfoDeserializedHandler handler = this.createDbInfoDeserialized;
                // Combine builds a new delegate, and CompareExchange installs it only if the field
                // still holds the value it was built from; otherwise the loop retries with the
                // value another thread stored.
                do {
                    handler2 = handler;
                    CreateDbInfoDeserializedHandler handler3 = ((CreateDbInfoDeserializedHandler)(System.Delegate.Combine(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.createDbInfoDeserialized, handler3, handler2);
                }
                while ((handler != handler2));
            }
            remove {
                CreateDbInfoDeserializedHandler handler2;
                CreateDbInfoDeserializedHandler handler = this.createDbInfoDeserialized;
                do {
                    handler2 = handler;
                    // Removing a handler that was never added leaves the list unchanged, so the
                    // exchange still succeeds and the loop ends.
                    CreateDbInfoDeserializedHandler handler3 = ((CreateDbInfoDeserializedHandler)(System.Delegate.Remove(handler2, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.createDbInfoDeserialized, handler3, handler2);
                }
                while ((handler != handler2));
            }
        }
        
        public event LocalizedDescriptionDeserializedHandler LocalizedDescriptionDeserialized {
            add {
                LocalizedDescriptionDeserializedHandler handler2;
                LocalizedDescriptionDeserializedHandler handler = this.localizedDescriptionDeserialized;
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
