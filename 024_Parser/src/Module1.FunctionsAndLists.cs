//
// Module1
//

using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;

internal partial class Module1
{
    /// <summary>
    /// Builds a Formula from two optional child handles and a source position, and returns it
    /// inside a new native handle. Every non-null argument is consumed: its object moves into the
    /// Formula, its GCHandle is freed and its 4-byte block is deleted, so the caller must not use
    /// those pointers afterwards. A null argument leaves the matching property as the factory made
    /// it. The caller owns the returned block and must later free its GCHandle and delete it, the
    /// same way this method treats its inputs.
    /// </summary>
    internal static unsafe ObjectHandle* CreateFormula(CCreateObjects* @__this, ObjectHandle* expression, ObjectHandle* condition, int row, int charposition, int token)
    {
        // The object comes from the shared factory, not a constructor, so any property that a null
        // argument leaves unset keeps the factory's value.
        Formula tmpFormula = FactoryManager.Factory.GetFormulaFactory().CreateFormulaData();
        // An ObjectHandle block holds one 32-bit int: the value of a GCHandle that keeps a managed
        // object alive while native code holds the block.
        if (expression != null)
        {
            // The int is widened back to an IntPtr and cast to GCHandle to reach the managed
            // object. Target must be read here, before the Free below, because a freed handle no
            // longer yields its object.
            System.IntPtr tmp = new System.IntPtr(*((int*)expression));
            ((tmpFormula)).Expression = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp).Target;
            // The handle is released once the Formula holds its own reference to the object.
            // Without this Free the child object would stay rooted, and so uncollectable, for as
            // long as the process runs.
            System.IntPtr tmp0 = new System.IntPtr(*((int*)expression));
            ((GCHandle)tmp0).Free();
            *((int*)expression) = 0;
            // The slot was zeroed first so the block no longer carries a handle value; only then
            // is the block itself deleted.
            delete(expression);
        }
        // Same consume-and-release order as for expression: read Target, free the handle, clear
        // the slot, delete the block.
        if (condition != null)
        {
            System.IntPtr tmp1 = new System.IntPtr(*((int*)condition));
            ((tmpFormula)).Condition = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp1).Target;
            System.IntPtr tmp2 = new System.IntPtr(*((int*)condition));
            ((GCHandle)tmp2).Free();
            *((int*)condition) = 0;
            delete(condition);
        }
        ((ObjectBase)tmpFormula).Row = row;
        ((ObjectBase)tmpFormula).CharPosition = charposition;
        ((ObjectBase)tmpFormula).Token = token;
        // The result uses the same layout as the inputs, a 4-byte native block that will hold one
        // GCHandle value as an int.
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        // The flag tells the finally block how control left. It is set just before each return, so
        // it stays false only if GCHandle.Alloc or the store below throws.
        bool created = false;
        try
        {
            if (ptr != null)
            {
                // GCHandle.Alloc without a type argument makes a normal handle. That handle roots
                // the Formula, so the collector keeps it while only native code refers to it. Its
                // IntPtr is then stored in the block as an int.
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpFormula);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                // The flag is set after the store and before the return, so the finally block
                // leaves the filled block alone and ownership passes to the caller.
                created = true;
                return ptr;
            }
            // When @new returned null there is no block to fill, so null is returned and the
            // Formula becomes collectable. The children already taken in are not put back into
            // their handles, which are gone.
            created = true;
            return null;
        }
        finally
        {
            // This runs only when an exception escaped between allocation and return. It deletes
            // the block so it does not leak; the exception still reaches the caller.
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// Builds a Function from up to four child handles: a name, the two parentheses and a
    /// collection of parameters. Each non-null handle is consumed as in CreateFormula. This
    /// overload sets no row, character position or token. Example: with name and parameters given
    /// and both parentheses null, Name and Parameters are set, two handles are freed, two blocks
    /// are deleted, and one new block holding one new handle is returned.
    /// </summary>
    internal static unsafe ObjectHandle* CreateFunction(CCreateObjects* @__this, ObjectHandle* name, ObjectHandle* openparenthesis, CollectionHandle* parameters, ObjectHandle* closeparenthesis)
    {
        Function tmpFunction = FactoryManager.Factory.GetFunctionFactory().CreateFunctionData();
        // The name handle is turned into the Name property and then released, in the order read,
        // free, zero, delete.
        if (name != null)
        {
            System.IntPtr tmp = new System.IntPtr(*((int*)name));
            ((tmpFunction)).Name = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)name));
            ((GCHandle)tmp0).Free();
            *((int*)name) = 0;
            delete(name);
        }
        // The open parenthesis is kept as an ObjectBase of its own, separate from the name.
        if (openparenthesis != null)
        {
            System.IntPtr tmp1 = new System.IntPtr(*((int*)openparenthesis));
            ((tmpFunction)).OpenParenthesis = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp1).Target;
            System.IntPtr tmp2 = new System.IntPtr(*((int*)openparenthesis));
            ((GCHandle)tmp2).Free();
            *((int*)openparenthesis) = 0;
            delete(openparenthesis);
        }
        // A CollectionHandle block has the same one-int layout as an ObjectHandle, but its target
        // is cast to ObjectBaseCollection instead of ObjectBase.
        if (parameters != null)
        {
            System.IntPtr tmp3 = new System.IntPtr(*((int*)parameters));
            ((tmpFunction)).Parameters = (Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)((GCHandle)tmp3).Target;
            System.IntPtr tmp4 = new System.IntPtr(*((int*)parameters));
            ((GCHandle)tmp4).Free();
            *((int*)parameters) = 0;
            delete(parameters);
        }
        // The closing parenthesis is handled last; the order of these blocks does not matter,
        // because each one touches only its own argument.
        if (closeparenthesis != null)
        {
            System.IntPtr tmp5 = new System.IntPtr(*((int*)closeparenthesis));
            ((tmpFunction)).CloseParenthesis = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp5).Target;
            System.IntPtr tmp6 = new System.IntPtr(*((int*)closeparenthesis));
            ((GCHandle)tmp6).Free();
            *((int*)closeparenthesis) = 0;
            delete(closeparenthesis);
        }
        // From here the wrapping matches CreateFormula: allocate a 4-byte block, root the Function
        // with a new GCHandle, store the handle, and delete the block only if that step threw.
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpFunction);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// Same as the four-argument CreateFunction, and also records where the construct sits in the
    /// source. Row, character position and token are copied onto the ObjectBase part after all
    /// children are attached.
    /// </summary>
    internal static unsafe ObjectHandle* CreateFunction(CCreateObjects* @__this, ObjectHandle* name, ObjectHandle* openparenthesis, CollectionHandle* parameters, ObjectHandle* closeparenthesis, int row, int charposition, int token)
    {
        Function tmpFunction = FactoryManager.Factory.GetFunctionFactory().CreateFunctionData();
        // Child consumption is unchanged from the shorter overload; only the position step after
        // it is new.
        if (name != null)
        {
            System.IntPtr tmp = new System.IntPtr(*((int*)name));
            ((tmpFunction)).Name = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)name));
            ((GCHandle)tmp0).Free();
            *((int*)name) = 0;
            delete(name);
        }
        if (openparenthesis != null)
        {
            System.IntPtr tmp1 = new System.IntPtr(*((int*)openparenthesis));
            ((tmpFunction)).OpenParenthesis = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp1).Target;
            System.IntPtr tmp2 = new System.IntPtr(*((int*)openparenthesis));
            ((GCHandle)tmp2).Free();
            *((int*)openparenthesis) = 0;
            delete(openparenthesis);
        }
        if (parameters != null)
        {
            System.IntPtr tmp3 = new System.IntPtr(*((int*)parameters));
            ((tmpFunction)).Parameters = (Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)((GCHandle)tmp3).Target;
            System.IntPtr tmp4 = new System.IntPtr(*((int*)parameters));
            ((GCHandle)tmp4).Free();
            *((int*)parameters) = 0;
            delete(parameters);
        }
        if (closeparenthesis != null)
        {
            System.IntPtr tmp5 = new System.IntPtr(*((int*)closeparenthesis));
            ((tmpFunction)).CloseParenthesis = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp5).Target;
            System.IntPtr tmp6 = new System.IntPtr(*((int*)closeparenthesis));
            ((GCHandle)tmp6).Free();
            *((int*)closeparenthesis) = 0;
            delete(closeparenthesis);
        }
        ((ObjectBase)tmpFunction).Row = row;
        ((ObjectBase)tmpFunction).CharPosition = charposition;
        ((ObjectBase)tmpFunction).Token = token;
        // The position fields are already set, so the object is complete before its handle is
        // given to native code.
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpFunction);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// Builds a FunctionCommand with the same four parts as a Function, following the same
    /// consume-and-release rules. Every child is assigned through the object's Function view. This
    /// overload records no position.
    /// </summary>
    internal static unsafe ObjectHandle* CreateFunctionCommand(CCreateObjects* @__this, ObjectHandle* name, ObjectHandle* openparenthesis, CollectionHandle* parameters, ObjectHandle* closeparenthesis)
    {
        FunctionCommand tmpFunctionCommand = FactoryManager.Factory.GetFunctionCommandFactory().CreateFunctionCommandData();
        if (name != null)
        {
            // The explicit cast to Function chooses the property that Name is set through; the
            // object wrapped at the end is still tmpFunctionCommand itself.
            System.IntPtr tmp = new System.IntPtr(*((int*)name));
            ((Jalnora.Architecture.Language.Parser.Data.Function)tmpFunctionCommand).Name = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)name));
            ((GCHandle)tmp0).Free();
            *((int*)name) = 0;
            delete(name);
        }
        if (openparenthesis != null)
        {
            System.IntPtr tmp1 = new System.IntPtr(*((int*)openparenthesis));
            ((Jalnora.Architecture.Language.Parser.Data.Function)tmpFunctionCommand).OpenParenthesis = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp1).Target;
            System.IntPtr tmp2 = new System.IntPtr(*((int*)openparenthesis));
            ((GCHandle)tmp2).Free();
            *((int*)openparenthesis) = 0;
            delete(openparenthesis);
        }
        if (parameters != null)
        {
            // Parameters arrive as a CollectionHandle, so the target is cast to
            // ObjectBaseCollection before assignment.
            System.IntPtr tmp3 = new System.IntPtr(*((int*)parameters));
            ((Jalnora.Architecture.Language.Parser.Data.Function)tmpFunctionCommand).Parameters = (Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)((GCHandle)tmp3).Target;
            System.IntPtr tmp4 = new System.IntPtr(*((int*)parameters));
            ((GCHandle)tmp4).Free();
            *((int*)parameters) = 0;
            delete(parameters);
        }
        if (closeparenthesis != null)
        {
            System.IntPtr tmp5 = new System.IntPtr(*((int*)closeparenthesis));
            ((Jalnora.Architecture.Language.Parser.Data.Function)tmpFunctionCommand).CloseParenthesis = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp5).Target;
            System.IntPtr tmp6 = new System.IntPtr(*((int*)closeparenthesis));
            ((GCHandle)tmp6).Free();
            *((int*)closeparenthesis) = 0;
            delete(closeparenthesis);
        }
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpFunctionCommand);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// Position-aware overload of CreateFunctionCommand. After consuming the four child handles it
    /// writes row, character position and token onto the object, then wraps it.
    /// </summary>
    internal static unsafe ObjectHandle* CreateFunctionCommand(CCreateObjects* @__this, ObjectHandle* name, ObjectHandle* openparenthesis, CollectionHandle* parameters, ObjectHandle* closeparenthesis, int row, int charposition, int token)
    {
        FunctionCommand tmpFunctionCommand = FactoryManager.Factory.GetFunctionCommandFactory().CreateFunctionCommandData();
        // Each child is assigned through the Function view, as in the shorter overload.
        if (name != null)
        {
            System.IntPtr tmp = new System.IntPtr(*((int*)name));
            ((Jalnora.Architecture.Language.Parser.Data.Function)tmpFunctionCommand).Name = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)name));
            ((GCHandle)tmp0).Free();
            *((int*)name) = 0;
            delete(name);
        }
        if (openparenthesis != null)
        {
            System.IntPtr tmp1 = new System.IntPtr(*((int*)openparenthesis));
            ((Jalnora.Architecture.Language.Parser.Data.Function)tmpFunctionCommand).OpenParenthesis = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp1).Target;
            System.IntPtr tmp2 = new System.IntPtr(*((int*)openparenthesis));
            ((GCHandle)tmp2).Free();
            *((int*)openparenthesis) = 0;
            delete(openparenthesis);
        }
        if (parameters != null)
        {
            System.IntPtr tmp3 = new System.IntPtr(*((int*)parameters));
            ((Jalnora.Architecture.Language.Parser.Data.Function)tmpFunctionCommand).Parameters = (Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)((GCHandle)tmp3).Target;
            System.IntPtr tmp4 = new System.IntPtr(*((int*)parameters));
            ((GCHandle)tmp4).Free();
            *((int*)parameters) = 0;
            delete(parameters);
        }
        if (closeparenthesis != null)
        {
            System.IntPtr tmp5 = new System.IntPtr(*((int*)closeparenthesis));
            ((Jalnora.Architecture.Language.Parser.Data.Function)tmpFunctionCommand).CloseParenthesis = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp5).Target;
            System.IntPtr tmp6 = new System.IntPtr(*((int*)closeparenthesis));
            ((GCHandle)tmp6).Free();
            *((int*)closeparenthesis) = 0;
            delete(closeparenthesis);
        }
        ((ObjectBase)tmpFunctionCommand).Row = row;
        ((ObjectBase)tmpFunctionCommand).CharPosition = charposition;
        ((ObjectBase)tmpFunctionCommand).Token = token;
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpFunctionCommand);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                // On success the caller holds the only native reference to the new handle.
                // Dropping this pointer without freeing its GCHandle leaves the object rooted.
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// Builds a FunctionName whose only input is an optional blanks handle, set through the
    /// WordWithBlanks view. Text and the position fields keep the factory's values. A non-null
    /// blanks handle is consumed and its block deleted.
    /// </summary>
    internal static unsafe ObjectHandle* CreateFunctionName(CCreateObjects* @__this, ObjectHandle* blanks)
    {
        FunctionName tmpFunctionName = FactoryManager.Factory.GetFunctionNameFactory().CreateFunctionNameData();
        // With blanks null nothing is freed or deleted, and the object goes straight to wrapping.
        if (blanks != null)
        {
            System.IntPtr tmp = new System.IntPtr(*((int*)blanks));
            ((WordWithBlanks)tmpFunctionName).Blanks = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)blanks));
            ((GCHandle)tmp0).Free();
            *((int*)blanks) = 0;
            delete(blanks);
        }
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpFunctionName);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// Like the one-argument CreateFunctionName, and also stores text through the Word view. The
    /// string arrives as a managed reference, not a handle, so nothing is freed for it; the value
    /// goes to the setter exactly as passed, null included.
    /// </summary>
    internal static unsafe ObjectHandle* CreateFunctionName(CCreateObjects* @__this, ObjectHandle* blanks, System.String text)
    {
        FunctionName tmpFunctionName = FactoryManager.Factory.GetFunctionNameFactory().CreateFunctionNameData();
        if (blanks != null)
        {
            System.IntPtr tmp = new System.IntPtr(*((int*)blanks));
            ((WordWithBlanks)tmpFunctionName).Blanks = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)blanks));
            ((GCHandle)tmp0).Free();
            *((int*)blanks) = 0;
            delete(blanks);
        }
        ((Word)tmpFunctionName).Text = text;
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpFunctionName);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// The fullest CreateFunctionName overload. It consumes blanks, sets Text, then sets row,
    /// character position and token, in that order, before the object is rooted and returned.
    /// </summary>
    internal static unsafe ObjectHandle* CreateFunctionName(CCreateObjects* @__this, ObjectHandle* blanks, System.String text, int row, int charposition, int token)
    {
        FunctionName tmpFunctionName = FactoryManager.Factory.GetFunctionNameFactory().CreateFunctionNameData();
        if (blanks != null)
        {
            System.IntPtr tmp = new System.IntPtr(*((int*)blanks));
            ((WordWithBlanks)tmpFunctionName).Blanks = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)blanks));
            ((GCHandle)tmp0).Free();
            *((int*)blanks) = 0;
            delete(blanks);
        }
        ((Word)tmpFunctionName).Text = text;
        ((ObjectBase)tmpFunctionName).Row = row;
        ((ObjectBase)tmpFunctionName).CharPosition = charposition;
        ((ObjectBase)tmpFunctionName).Token = token;
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpFunctionName);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// Builds a ListItem from an optional punctuation handle and an optional content handle,
    /// consuming each non-null one. No source position is set.
    /// </summary>
    internal static unsafe ObjectHandle* CreateListItem(CCreateObjects* @__this, ObjectHandle* punctuation, ObjectHandle* content)
    {
        ListItem tmpListItem = FactoryManager.Factory.GetListItemFactory().CreateListItemData();
        // Punctuation and content are independent: either may be null, and each is released only
        // if it was given.
        if (punctuation != null)
        {
            System.IntPtr tmp = new System.IntPtr(*((int*)punctuation));
            ((tmpListItem)).Punctuation = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)punctuation));
            ((GCHandle)tmp0).Free();
            *((int*)punctuation) = 0;
            delete(punctuation);
        }
        if (content != null)
        {
            System.IntPtr tmp1 = new System.IntPtr(*((int*)content));
            ((tmpListItem)).Content = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp1).Target;
            System.IntPtr tmp2 = new System.IntPtr(*((int*)content));
            ((GCHandle)tmp2).Free();
            *((int*)content) = 0;
            delete(content);
        }
        // Wrapping follows the same pattern as the other creators. A null from @new gives a null
        // result, and a throw during Alloc deletes the block.
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpListItem);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// Position-aware ListItem. After both children are taken in, row, character position and token
    /// are set through an as-cast to ObjectBase, and then the object is wrapped.
    /// </summary>
    internal static unsafe ObjectHandle* CreateListItem(CCreateObjects* @__this, ObjectHandle* punctuation, ObjectHandle* content, int row, int charposition, int token)
    {
        ListItem tmpListItem = FactoryManager.Factory.GetListItemFactory().CreateListItemData();
        if (punctuation != null)
        {
            System.IntPtr tmp = new System.IntPtr(*((int*)punctuation));
            ((tmpListItem)).Punctuation = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)punctuation));
            ((GCHandle)tmp0).Free();
            *((int*)punctuation) = 0;
            delete(punctuation);
        }
        // The content handle is consumed after punctuation, using the same read, free, zero and
        // delete order.
        if (content != null)
        {
            System.IntPtr tmp1 = new System.IntPtr(*((int*)content));
            ((tmpListItem)).Content = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp1).Target;
            System.IntPtr tmp2 = new System.IntPtr(*((int*)content));
            ((GCHandle)tmp2).Free();
            *((int*)content) = 0;
            delete(content);
        }
        ((tmpListItem as Jalnora.Architecture.Language.Parser.Data.ObjectBase)).Row = row;
        ((tmpListItem as Jalnora.Architecture.Language.Parser.Data.ObjectBase)).CharPosition = charposition;
        ((tmpListItem as Jalnora.Architecture.Language.Parser.Data.ObjectBase)).Token = token;
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpListItem);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// Puts a collection handle into a ListObject's Items. The collection object found through the
    /// handle goes to the Items setter, and the caller's CollectionHandle block is freed and
    /// deleted. With items null, the factory's Items value stays.
    /// </summary>
    internal static unsafe ObjectHandle* CreateListObject(CCreateObjects* @__this, CollectionHandle* items)
    {
        ListObject tmpListObject = FactoryManager.Factory.GetListObjectFactory().CreateListObjectData();
        // Only the one collection handle is released; the handles of the individual elements are
        // not touched here.
        if (items != null)
        {
            System.IntPtr tmp = new System.IntPtr(*((int*)items));
            ((tmpListObject)).Items = (Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)items));
            ((GCHandle)tmp0).Free();
            *((int*)items) = 0;
            delete(items);
        }
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpListObject);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// Same as the one-argument CreateListObject, and also sets row, character position and token
    /// before wrapping.
    /// </summary>
    internal static unsafe ObjectHandle* CreateListObject(CCreateObjects* @__this, CollectionHandle* items, int row, int charposition, int token)
    {
        ListObject tmpListObject = FactoryManager.Factory.GetListObjectFactory().CreateListObjectData();
        if (items != null)
        {
            System.IntPtr tmp = new System.IntPtr(*((int*)items));
            ((tmpListObject)).Items = (Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)items));
            ((GCHandle)tmp0).Free();
            *((int*)items) = 0;
            delete(items);
        }
        ((tmpListObject as Jalnora.Architecture.Language.Parser.Data.ObjectBase)).Row = row;
        ((tmpListObject as Jalnora.Architecture.Language.Parser.Data.ObjectBase)).CharPosition = charposition;
        ((tmpListObject as Jalnora.Architecture.Language.Parser.Data.ObjectBase)).Token = token;
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpListObject);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            if (!created)
                delete(ptr);
        }
    }
    /// <summary>
    /// Builds a LogicOperation from three optional handles: the first operand, the operator symbol
    /// and the second operand, set through the object's Operation view. Every non-null handle is
    /// consumed, and this overload records no position. Each argument must be a distinct block:
    /// after its first use a block's slot is zeroed and the block deleted, so reading it a second
    /// time would touch freed memory.
    /// </summary>
    internal static unsafe ObjectHandle* CreateLogicOperation(CCreateObjects* @__this, ObjectHandle* firstoper, ObjectHandle* symoper, ObjectHandle* secondoper)
    {
        LogicOperation tmpLogicOperation = FactoryManager.Factory.GetLogicOperationFactory().CreateLogicOperationData();
        // The first operand is taken first, but the three blocks are independent, so a null in any
        // position skips only that block.
        if (firstoper != null)
        {
            System.IntPtr tmp = new System.IntPtr(*((int*)firstoper));
            ((Operation)tmpLogicOperation).FirstOper = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp).Target;
            System.IntPtr tmp0 = new System.IntPtr(*((int*)firstoper));
            ((GCHandle)tmp0).Free();
            *((int*)firstoper) = 0;
            delete(firstoper);
        }
        if (symoper != null)
        {
            System.IntPtr tmp1 = new System.IntPtr(*((int*)symoper));
            ((Operation)tmpLogicOperation).SymOper = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp1).Target;
            System.IntPtr tmp2 = new System.IntPtr(*((int*)symoper));
            ((GCHandle)tmp2).Free();
            *((int*)symoper) = 0;
            delete(symoper);
        }
        // The second operand is released like the others; once it is consumed the method no longer
        // holds any caller handle.
        if (secondoper != null)
        {
            System.IntPtr tmp3 = new System.IntPtr(*((int*)secondoper));
            ((Operation)tmpLogicOperation).SecondOper = (Jalnora.Architecture.Language.Parser.Data.ObjectBase)((GCHandle)tmp3).Target;
            System.IntPtr tmp4 = new System.IntPtr(*((int*)secondoper));
            ((GCHandle)tmp4).Free();
            *((int*)secondoper) = 0;
            delete(secondoper);
        }
        // The wrapping is the same: a new 4-byte block that roots the LogicOperation through a
        // normal GCHandle, owned by the caller on success.
        ObjectHandle* ptr = (ObjectHandle*)@new(4u);
        bool created = false;
        try
        {
            if (ptr != null)
            {
                System.IntPtr tmpAlloc = (System.IntPtr)GCHandle.Alloc(tmpLogicOperation);
                *((int*)ptr) = (int)tmpAlloc.ToPointer();
                created = true;
                return ptr;
            }
            created = true;
            return null;
        }
        finally
        {
            // This cleanup runs only if Alloc or the store threw. On a normal return, or when @new
            // returned null, there is nothing to delete.
            if (!created)
                delete(ptr);
        }
    }
}
