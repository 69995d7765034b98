/*
 * Builds parser result objects (element subgroups, event definitions, event names and formulas)
 * from cells that each hold a 32-bit GCHandle value, and hands each new object back in a fresh
 * cell of the same kind. Each overload asks the matching factory for an empty data object, then
 * takes each non-null input cell, reads the managed object behind its handle into the matching
 * property and disposes of the cell. It then wraps the result in a new 4-byte cell allocated with
 * @new. The caller gives up its input cells on the call and owns the returned one, whose handle
 * keeps the data object alive.
 */
using System;

namespace Jalnora.Common.Language.Parser
{
    using Jalnora.Architecture.Language.Parser.Data;
    using Jalnora.Architecture.Language.Parser.Factories;
    using System.Runtime.InteropServices;

    internal partial class Module1 {
        /// <summary>
        /// Fills only the three token slots of an ElementSubgroup; Body, End, Parameters and Name
        /// keep whatever values CreateElementSubgroupData gave them. The unwrap blocks run in a
        /// fixed order (start, open, close), so if a later cast throws, the earlier cells are
        /// already consumed.
        /// </summary>
        internal static unsafe ay* CreateElementSubgroup(CCreateObjects* b, ay* start, ay* openparenthesis, ay* closeparenthesis) {
            ay* result;
            // The factory supplies the instance, so the concrete type of the returned data object
            // is decided by the active factory, not here.
            ElementSubgroup data = FactoryManager.Factory.GetElementSubgroupFactory().CreateElementSubgroupData();
            if (start != null) {
                // The cell's first 4 bytes are read as an int and widened to IntPtr before being
                // turned back into a GCHandle, so the handle value must fit in 32 bits. A cell
                // holding 0 makes this conversion throw InvalidOperationException before anything
                // is freed.
                GCHandle handle = (GCHandle)new IntPtr(*((int*)start));
                // Target is read and cast before Free, because reading Target on a freed handle
                // throws. The object behind the handle must be an ObjectBase or the cast fails.
                data.Start = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)start) = 0;
                // After the handle is freed and the cell zeroed, the cell itself is released, so
                // the caller must not touch start again after this call.
                delete(start);
            }
            if (openparenthesis != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)openparenthesis));
                data.OpenParenthesis = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)openparenthesis) = 0;
                delete(openparenthesis);
            }
            if (closeparenthesis != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)closeparenthesis));
                data.CloseParenthesis = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)closeparenthesis) = 0;
                delete(closeparenthesis);
            }
            // Allocates the 4-byte output cell that will carry the new handle. It matches the
            // int-sized cells read above.
            ay* handlePtr = (ay*)@new(4);
            // done records that the try block reached its end. If GCHandle.Alloc or ToInt32 throws
            // (ToInt32 throws OverflowException when a 64-bit handle value does not fit in 32
            // bits), done stays false and the finally block releases the cell.
            bool done = false;
            try {
                if (handlePtr != null) {
                    // GCHandle.Alloc with no type argument makes a normal handle: it keeps data
                    // reachable without pinning it. The handle's IntPtr form is then narrowed to
                    // an int and stored in the cell, the inverse of the read above.
                    IntPtr ptr = (IntPtr)GCHandle.Alloc(data);
                    *((int*)handlePtr) = ptr.ToInt32();
                    result = handlePtr;
                    done = true;
                } else {
                    // A null from @new is passed straight back as a null result. The input cells
                    // have already been consumed by then, and data is not wrapped in any handle.
                    result = null;
                    done = true;
                }
            } finally {
                // Only an exception between allocating the cell and setting done reaches this
                // branch. Both normal paths set done, so the cell survives and is returned.
                if (!done) {
                    delete(handlePtr);
                }
            }
            // result is a cell whose int is a live GCHandle to data. Whoever consumes it must free
            // that handle, just as this method frees the handles it receives.
            return result;
        }

        /// <summary>
        /// Extends the three-slot overload with body and end. body is an az* cell whose handle must
        /// point at an ObjectBaseCollection, while end is an ay* cell holding an ObjectBase.
        /// </summary>
        internal static unsafe ay* CreateElementSubgroup(CCreateObjects* b, ay* start, ay* openparenthesis, ay* closeparenthesis, az* body, ay* end) {
            ay* result;
            ElementSubgroup data = FactoryManager.Factory.GetElementSubgroupFactory().CreateElementSubgroupData();
            if (start != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)start));
                data.Start = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)start) = 0;
                delete(start);
            }
            if (openparenthesis != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)openparenthesis));
                data.OpenParenthesis = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)openparenthesis) = 0;
                delete(openparenthesis);
            }
            if (closeparenthesis != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)closeparenthesis));
                data.CloseParenthesis = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)closeparenthesis) = 0;
                delete(closeparenthesis);
            }
            // Body is unwrapped the same way as the ObjectBase slots, but the handle's target is
            // cast to ObjectBaseCollection, so passing a cell that wraps a single ObjectBase here
            // fails the cast.
            if (body != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)body));
                data.Body = (ObjectBaseCollection)handle.Target;
                handle.Free();
                *((int*)body) = 0;
                delete(body);
            }
            if (end != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)end));
                data.End = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)end) = 0;
                delete(end);
            }
            ay* handlePtr = (ay*)@new(4);
            bool done = false;
            try {
                if (handlePtr != null) {
                    IntPtr ptr = (IntPtr)GCHandle.Alloc(data);
                    *((int*)handlePtr) = ptr.ToInt32();
                    result = handlePtr;
                    done = true;
                } else {
                    result = null;
                    done = true;
                }
            } finally {
                if (!done) {
                    delete(handlePtr);
                }
            }
            return result;
        }

        /// <summary>
        /// Adds a parameters collection cell to the five-slot overload. All six input cells are
        /// consumed and released with the same free, zero, delete sequence.
        /// </summary>
        internal static unsafe ay* CreateElementSubgroup(CCreateObjects* b, ay* start, ay* openparenthesis, ay* closeparenthesis, az* body, ay* end, az* parameters) {
            ay* result;
            ElementSubgroup data = FactoryManager.Factory.GetElementSubgroupFactory().CreateElementSubgroupData();
            if (start != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)start));
                data.Start = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)start) = 0;
                delete(start);
            }
            if (openparenthesis != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)openparenthesis));
                data.OpenParenthesis = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)openparenthesis) = 0;
                delete(openparenthesis);
            }
            if (closeparenthesis != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)closeparenthesis));
                data.CloseParenthesis = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)closeparenthesis) = 0;
                delete(closeparenthesis);
            }
            if (body != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)body));
                data.Body = (ObjectBaseCollection)handle.Target;
                handle.Free();
                *((int*)body) = 0;
                delete(body);
            }
            if (end != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)end));
                data.End = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)end) = 0;
                delete(end);
            }
            // parameters, like body, carries an ObjectBaseCollection. It is the last slot
            // unwrapped, so all other inputs are gone if its cast throws.
            if (parameters != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)parameters));
                data.Parameters = (ObjectBaseCollection)handle.Target;
                handle.Free();
                *((int*)parameters) = 0;
                delete(parameters);
            }
            ay* handlePtr = (ay*)@new(4);
            bool done = false;
            try {
                if (handlePtr != null) {
                    IntPtr ptr = (IntPtr)GCHandle.Alloc(data);
                    *((int*)handlePtr) = ptr.ToInt32();
                    result = handlePtr;
                    done = true;
                } else {
                    result = null;
                    done = true;
                }
            } finally {
                if (!done) {
                    delete(handlePtr);
                }
            }
            return result;
        }

        /// <summary>
        /// Adds a name slot. Unlike the earlier overloads, the parameters and name cells are handed
        /// to zu and zs after their targets are read, and the output cell is filled by acf rather
        /// than inline.
        /// </summary>
        internal static unsafe ay* CreateElementSubgroup(CCreateObjects* b, ay* start, ay* openparenthesis, ay* closeparenthesis, az* body, ay* end, az* parameters, ay* name) {
            ay* result;
            ElementSubgroup data = FactoryManager.Factory.GetElementSubgroupFactory().CreateElementSubgroupData();
            if (start != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)start));
                data.Start = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)start) = 0;
                delete(start);
            }
            if (openparenthesis != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)openparenthesis));
                data.OpenParenthesis = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)openparenthesis) = 0;
                delete(openparenthesis);
            }
            if (closeparenthesis != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)closeparenthesis));
                data.CloseParenthesis = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)closeparenthesis) = 0;
                delete(closeparenthesis);
            }
            if (body != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)body));
                data.Body = (ObjectBaseCollection)handle.Target;
                handle.Free();
                *((int*)body) = 0;
                delete(body);
            }
            if (end != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)end));
                data.End = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)end) = 0;
                delete(end);
            }
            // Target is read into Parameters before the cell is handed to zu. The ordering keeps
            // the read ahead of whatever zu does with the cell.
            if (parameters != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)parameters));
                data.Parameters = (ObjectBaseCollection)handle.Target;
                // The az* collection cell goes to zu and the ay* object cells go to zs, each with
                // 1u. The pairing follows the pointer type, not the property.
                zu(parameters, 1u);
            }
            if (name != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)name));
                data.Name = (ObjectBase)handle.Target;
                // name is handed to zs with 1u right after its target is copied into Name, in the
                // same way as parameters above.
                zs(name, 1u);
            }
            ay* handlePtr = (ay*)@new(4);
            bool done = false;
            try {
                if (handlePtr != null) {
                    // acf receives the fresh cell and the data object, and its return value
                    // becomes the result. The try/finally still releases the cell if acf throws.
                    result = acf(handlePtr, data);
                    done = true;
                } else {
                    result = null;
                    done = true;
                }
            } finally {
                if (!done) {
                    delete(handlePtr);
                }
            }
            return result;
        }

        /// <summary>
        /// The most complete ElementSubgroup overload: every slot plus the source position (row,
        /// character position, token). start is read through ach instead of an inline handle
        /// conversion.
        /// </summary>
        internal static unsafe ay* CreateElementSubgroup(CCreateObjects* b, ay* start, ay* openparenthesis, ay* closeparenthesis, az* body, ay* end, az* parameters, ay* name, int row, int charposition, int token) {
            ay* result;
            ElementSubgroup data = FactoryManager.Factory.GetElementSubgroupFactory().CreateElementSubgroupData();
            if (start != null) {
                // ach(start) supplies the value for Start, and the cell is then handed to zs with
                // 1u. The same zs call disposes of openparenthesis, closeparenthesis and name
                // below.
                data.Start = ach(start);
                zs(start, 1u);
            }
            if (openparenthesis != null) {
                // openparenthesis and closeparenthesis have their targets read inline but are then
                // handed to zs rather than freed here, while body and end further down still use
                // the explicit free, zero, delete sequence.
                GCHandle handle = (GCHandle)new IntPtr(*((int*)openparenthesis));
                data.OpenParenthesis = (ObjectBase)handle.Target;
                zs(openparenthesis, 1u);
            }
            if (closeparenthesis != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)closeparenthesis));
                data.CloseParenthesis = (ObjectBase)handle.Target;
                zs(closeparenthesis, 1u);
            }
            if (body != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)body));
                data.Body = (ObjectBaseCollection)handle.Target;
                // Body, after its target is read, goes through the inline free, zero, delete
                // sequence rather than zu. This differs from parameters in the same method.
                handle.Free();
                *((int*)body) = 0;
                delete(body);
            }
            if (end != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)end));
                data.End = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)end) = 0;
                delete(end);
            }
            if (parameters != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)parameters));
                data.Parameters = (ObjectBaseCollection)handle.Target;
                // parameters is read inline and then handed to zu with 1u, matching the
                // eight-argument overload.
                zu(parameters, 1u);
            }
            if (name != null) {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)name));
                data.Name = (ObjectBase)handle.Target;
                zs(name, 1u);
            }
            // Position fields are copied verbatim with no range checks. For example, row 3,
            // charposition 14 and token 27 end up as Row 3, CharPosition 14 and Token 27 on the
            // returned object.
            data.Row = row;
            data.CharPosition = charposition;
            data.Token = token;
            ay* handlePtr = (ay*)@new(4);
            bool done = false;
            try {
                if (handlePtr != null) {
                    result = acf(handlePtr, data);
                    done = true;
                } else {
                    result = null;
                    done = true;
                }
            } finally {
                if (!done) {
                    delete(handlePtr);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds an EventDefinition from up to three ObjectBase cells. Each non-null cell is
        /// unwrapped into Target, Punctuation or PEMExpression and then released.
        /// </summary>
        internal static unsafe ay* CreateEventDefinition(CCreateObjects* b, ay* target, ay* punctuation, ay* pemexpression)
        {
            ay* result;
            // data.Target below is the EventDefinition's own property, unrelated to
            // GCHandle.Target read from the same handle.
            EventDefinition data = FactoryManager.Factory.GetEventDefinitionFactory().CreateEventDefinitionData();
            if (target != null)
            {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)target));
                data.Target = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)target) = 0;
                delete(target);
            }
            if (punctuation != null)
            {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)punctuation));
                data.Punctuation = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)punctuation) = 0;
                delete(punctuation);
            }
            if (pemexpression != null)
            {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)pemexpression));
                // The third cell's object goes to PEMExpression. A null pemexpression leaves that
                // property at the factory default.
                data.PEMExpression = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)pemexpression) = 0;
                delete(pemexpression);
            }
            ay* handlePtr = (ay*)@new(4);
            bool done = false;
            try
            {
                if (handlePtr != null)
                {
                    IntPtr ptr = (IntPtr)GCHandle.Alloc(data);
                    *((int*)handlePtr) = ptr.ToInt32();
                    result = handlePtr;
                    done = true;
                }
                else
                {
                    result = null;
                    done = true;
                }
            }
            finally
            {
                if (!done)
                {
                    delete(handlePtr);
                }
            }
            return result;
        }

        /// <summary>
        /// Same as the three-cell EventDefinition overload, plus the source position fields, which
        /// are set after all cells are consumed and before the object is wrapped.
        /// </summary>
        internal static unsafe ay* CreateEventDefinition(CCreateObjects* b, ay* target, ay* punctuation, ay* pemexpression, int row, int charposition, int token)
        {
            ay* result;
            EventDefinition data = FactoryManager.Factory.GetEventDefinitionFactory().CreateEventDefinitionData();
            if (target != null)
            {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)target));
                data.Target = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)target) = 0;
                delete(target);
            }
            if (punctuation != null)
            {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)punctuation));
                data.Punctuation = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)punctuation) = 0;
                delete(punctuation);
            }
            if (pemexpression != null)
            {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)pemexpression));
                data.PEMExpression = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)pemexpression) = 0;
                delete(pemexpression);
            }
            // Row, CharPosition and Token are plain copies. They are written before the handle is
            // allocated, so whoever reads the returned cell sees them already set.
            data.Row = row;
            data.CharPosition = charposition;
            data.Token = token;
            ay* handlePtr = (ay*)@new(4);
            bool done = false;
            try
            {
                if (handlePtr != null)
                {
                    IntPtr ptr = (IntPtr)GCHandle.Alloc(data);
                    *((int*)handlePtr) = ptr.ToInt32();
                    result = handlePtr;
                    done = true;
                }
                else
                {
                    result = null;
                    done = true;
                }
            }
            finally
            {
                if (!done)
                {
                    delete(handlePtr);
                }
            }
            return result;
        }

        /// <summary>
        /// Creates an EventName carrying only an id. With no input cells, the only allocation that
        /// can be released on failure is the output cell.
        /// </summary>
        internal static unsafe ay* CreateEventName(CCreateObjects* b, int id)
        {
            ay* result;
            EventName data = FactoryManager.Factory.GetEventNameFactory().CreateEventNameData();
            // id is stored as given, with no lookup or validation.
            data.Id = id;
            ay* handlePtr = (ay*)@new(4);
            bool done = false;
            try
            {
                if (handlePtr != null)
                {
                    IntPtr ptr = (IntPtr)GCHandle.Alloc(data);
                    *((int*)handlePtr) = ptr.ToInt32();
                    result = handlePtr;
                    done = true;
                }
                else
                {
                    result = null;
                    done = true;
                }
            }
            finally
            {
                if (!done)
                {
                    delete(handlePtr);
                }
            }
            return result;
        }

        /// <summary>
        /// Adds an optional blanks cell to the id-only overload. A null blanks leaves Blanks at the
        /// factory default.
        /// </summary>
        internal static unsafe ay* CreateEventName(CCreateObjects* b, int id, ay* blanks)
        {
            ay* result;
            EventName data = FactoryManager.Factory.GetEventNameFactory().CreateEventNameData();
            data.Id = id;
            if (blanks != null)
            {
                // The blanks cell must wrap an ObjectBase. It is freed, zeroed and deleted once
                // its target is copied.
                GCHandle handle = (GCHandle)new IntPtr(*((int*)blanks));
                data.Blanks = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)blanks) = 0;
                delete(blanks);
            }
            ay* handlePtr = (ay*)@new(4);
            bool done = false;
            try
            {
                if (handlePtr != null)
                {
                    IntPtr ptr = (IntPtr)GCHandle.Alloc(data);
                    *((int*)handlePtr) = ptr.ToInt32();
                    result = handlePtr;
                    done = true;
                }
                else
                {
                    result = null;
                    done = true;
                }
            }
            finally
            {
                if (!done)
                {
                    delete(handlePtr);
                }
            }
            return result;
        }

        /// <summary>
        /// Adds the name text to the id-and-blanks overload.
        /// </summary>
        internal static unsafe ay* CreateEventName(CCreateObjects* b, int id, ay* blanks, string text)
        {
            ay* result;
            EventName data = FactoryManager.Factory.GetEventNameFactory().CreateEventNameData();
            data.Id = id;
            if (blanks != null)
            {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)blanks));
                data.Blanks = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)blanks) = 0;
                delete(blanks);
            }
            // text is a managed string assigned directly, so null is stored as null and no cell is
            // involved.
            data.Text = text;
            ay* handlePtr = (ay*)@new(4);
            bool done = false;
            try
            {
                if (handlePtr != null)
                {
                    IntPtr ptr = (IntPtr)GCHandle.Alloc(data);
                    *((int*)handlePtr) = ptr.ToInt32();
                    result = handlePtr;
                    done = true;
                }
                else
                {
                    result = null;
                    done = true;
                }
            }
            finally
            {
                if (!done)
                {
                    delete(handlePtr);
                }
            }
            return result;
        }

        /// <summary>
        /// Full EventName overload: id, optional blanks, text and the source position.
        /// </summary>
        internal static unsafe ay* CreateEventName(CCreateObjects* b, int id, ay* blanks, string text, int row, int charposition, int token)
        {
            ay* result;
            EventName data = FactoryManager.Factory.GetEventNameFactory().CreateEventNameData();
            data.Id = id;
            if (blanks != null)
            {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)blanks));
                data.Blanks = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)blanks) = 0;
                delete(blanks);
            }
            // Text and the three position values are set in one run after blanks is consumed. The
            // order among them does not matter because each is a separate property.
            data.Text = text;
            data.Row = row;
            data.CharPosition = charposition;
            data.Token = token;
            ay* handlePtr = (ay*)@new(4);
            bool done = false;
            try
            {
                if (handlePtr != null)
                {
                    IntPtr ptr = (IntPtr)GCHandle.Alloc(data);
                    *((int*)handlePtr) = ptr.ToInt32();
                    result = handlePtr;
                    done = true;
                }
                else
                {
                    result = null;
                    done = true;
                }
            }
            finally
            {
                if (!done)
                {
                    delete(handlePtr);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a Formula from an optional expression cell and an optional condition cell. Either
        /// may be null, in which case that property keeps the factory default.
        /// </summary>
        internal static unsafe ay* CreateFormula(CCreateObjects* b, ay* expression, ay* condition)
        {
            ay* result;
            Formula data = FactoryManager.Factory.GetFormulaFactory().CreateFormulaData();
            // expression is consumed first. If condition then fails its cast, expression's cell is
            // already released and its object is only reachable through data.
            if (expression != null)
            {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)expression));
                data.Expression = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)expression) = 0;
                delete(expression);
            }
            // condition follows the same rule as every other ObjectBase slot: read Target, free
            // the handle, zero the cell and release it.
            if (condition != null)
            {
                GCHandle handle = (GCHandle)new IntPtr(*((int*)condition));
                data.Condition = (ObjectBase)handle.Target;
                handle.Free();
                *((int*)condition) = 0;
                delete(condition);
            }
            // Same output wrapping as the other inline overloads: a 4-byte cell holding the int
            // form of a fresh GCHandle to data, or null if @new returns null.
            ay* handlePtr = (ay*)@new(4);
            bool done = false;
            try
            {
                if (handlePtr != null)
                {
                    IntPtr ptr = (IntPtr)GCHandle.Alloc(data);
                    *((int*)handlePtr) = ptr.ToInt32();
                    result = handlePtr;
                    done = true;
                }
                else
                {
                    result = null;
                    done = true;
                }
            }
            finally
            {
                if (!done)
                {
                    delete(handlePtr);
                }
            }
            // The returned cell owns the Formula's handle until a later consumer frees it with the
            // same unwrap sequence used on the inputs here.
            return result;
        }
    }
}
