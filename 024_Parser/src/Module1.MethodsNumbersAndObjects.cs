/*
 * Turns parser results into managed syntax-tree nodes and passes them across an unmanaged boundary
 * as 4-byte blocks, each holding one GCHandle value. Each Create method asks the FactoryManager
 * factory for a fresh node. It then consumes every non-null child block: it reads the stored
 * handle, moves its target into the node, frees the handle, zeroes the slot and deletes the block.
 * Any position data (row, character position, token) is copied onto the node. Finally a new 4-byte
 * block is allocated with @new and filled with a new GCHandle to the node, which is the same block
 * shape these methods accept as child arguments.
 */
using System.Runtime.InteropServices;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;

internal partial class Module1
{
    /// <summary>
    /// Builds a LogicOperation from up to three child blocks (first operand, symbol, second
    /// operand) plus its source position. Every non-null argument block is deleted before the
    /// method returns, whether or not the result block can be allocated, so the caller must not use
    /// those pointers afterward. A null argument leaves the matching slot at whatever value the
    /// factory gave it.
    /// </summary>
    internal static unsafe ay* CreateLogicOperation(CCreateObjects* objects, ay* firstoper, ay* symoper, ay* secondoper, int row, int charposition, int token)
    {
        // The node is created before any child is consumed, so an exception from the factory
        // leaves all argument blocks untouched.
        LogicOperation operation = FactoryManager.Factory.GetLogicOperationFactory().CreateLogicOperationData();
        if ((firstoper != null))
        {
            // The block's first four bytes hold the integer form of a GCHandle, and rebuilding the
            // handle from that integer gives access to the managed child object.
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(firstoper))));
            ((Operation)(operation)).FirstOper = ((ObjectBase)(handle.Target));
            // Once the node references the child, the node's reference keeps the child reachable,
            // so the handle can be released without losing the object.
            handle.Free();
            *((int*)(firstoper)) = 0;
            // The slot is cleared before the block is released so the memory no longer carries a
            // freed handle value that could be read back as if it were live.
            delete(((void*)(firstoper)));
        }
        if ((symoper != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(symoper))));
            ((Operation)(operation)).SymOper = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(symoper)) = 0;
            delete(((void*)(symoper)));
        }
        // Children are consumed in argument order. If a handle's target is not an ObjectBase, the
        // cast throws, and at that point earlier blocks are already deleted while later ones still
        // hold their handles.
        if ((secondoper != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(secondoper))));
            ((Operation)(operation)).SecondOper = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(secondoper)) = 0;
            delete(((void*)(secondoper)));
        }

        ((ObjectBase)(operation)).Row = row;

        ((ObjectBase)(operation)).CharPosition = charposition;

        ((ObjectBase)(operation)).Token = token;

        // The result is a 4-byte block, exactly the size of the single int slot written below. The
        // int-sized read at the top of each Create method expects that same layout.
        ay* result = ((ay*)(@new(4)));
        // completed records whether control reached a return statement. The finally block uses it
        // to delete the result block only when an exception leaves the try, for example when
        // GCHandle.Alloc or the ToInt32 conversion throws.
        bool completed = false;
        try
        {
            // When @new yields null, no handle is allocated for the node, so nothing outside this
            // method references it. The child blocks have already been consumed at this point.
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(operation)).ToInt32();
                // completed is set before returning so the finally block keeps the block that now
                // carries the node's handle.
                completed = true;
                return result;
            }
            completed = true;
            // A null return tells the caller that no node was handed out, even though its argument
            // blocks are gone.
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }

    /// <summary>
    /// Builds a Method from a name, an opening parenthesis, a parameter collection and a closing
    /// parenthesis, without position data. Row, CharPosition and Token therefore stay as the
    /// factory left them. The parameters argument is typed az* rather than ay*, and its handle
    /// target is cast to ObjectBaseCollection instead of ObjectBase.
    /// </summary>
    internal static unsafe ay* CreateMethod(CCreateObjects* objects, ay* name, ay* openparenthesis, az* parameters, ay* closeparenthesis)
    {
        Method method = FactoryManager.Factory.GetMethodFactory().CreateMethodData();
        // Name and both parenthesis tokens are stored as ObjectBase through the Function view of
        // the node.
        if ((name != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(name))));
            ((Function)(method)).Name = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(name)) = 0;
            delete(((void*)(name)));
        }
        if ((openparenthesis != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(openparenthesis))));
            ((Function)(method)).OpenParenthesis = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(openparenthesis)) = 0;
            delete(((void*)(openparenthesis)));
        }
        if ((parameters != null))
        {
            // This handle's target must be an ObjectBaseCollection. A mismatch throws
            // InvalidCastException before the handle is freed, after name and openparenthesis have
            // already been consumed.
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(parameters))));
            ((Function)(method)).Parameters = ((ObjectBaseCollection)(handle.Target));
            handle.Free();
            *((int*)(parameters)) = 0;
            delete(((void*)(parameters)));
        }
        if ((closeparenthesis != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(closeparenthesis))));
            ((Function)(method)).CloseParenthesis = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(closeparenthesis)) = 0;
            delete(((void*)(closeparenthesis)));
        }

        // Same hand-off as in CreateLogicOperation: one new GCHandle per call, written as a 32-bit
        // int into a fresh 4-byte block.
        ay* result = ((ay*)(@new(4)));
        bool completed = false;
        try
        {
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(method)).ToInt32();
                completed = true;
                return result;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }

    /// <summary>
    /// Same as the shorter CreateMethod overload, except that it also stamps the source position
    /// onto the node. For example, row 3, charposition 12 and token 5 are copied unchanged onto the
    /// ObjectBase view, with no range check.
    /// </summary>
    internal static unsafe ay* CreateMethod(CCreateObjects* objects, ay* name, ay* openparenthesis, az* parameters, ay* closeparenthesis, int row, int charposition, int token)
    {
        Method method = FactoryManager.Factory.GetMethodFactory().CreateMethodData();
        if ((name != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(name))));
            ((Function)(method)).Name = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(name)) = 0;
            delete(((void*)(name)));
        }
        if ((openparenthesis != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(openparenthesis))));
            ((Function)(method)).OpenParenthesis = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(openparenthesis)) = 0;
            delete(((void*)(openparenthesis)));
        }
        if ((parameters != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(parameters))));
            ((Function)(method)).Parameters = ((ObjectBaseCollection)(handle.Target));
            handle.Free();
            *((int*)(parameters)) = 0;
            delete(((void*)(parameters)));
        }
        if ((closeparenthesis != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(closeparenthesis))));
            ((Function)(method)).CloseParenthesis = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(closeparenthesis)) = 0;
            delete(((void*)(closeparenthesis)));
        }

        ((ObjectBase)(method)).Row = row;

        ((ObjectBase)(method)).CharPosition = charposition;

        ((ObjectBase)(method)).Token = token;

        ay* result = ((ay*)(@new(4)));
        bool completed = false;
        try
        {
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(method)).ToInt32();
                completed = true;
                return result;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }

    /// <summary>
    /// Builds a Number that holds only its sign child, so Blanks and Text keep their factory
    /// values. Sign is assigned on the Number itself rather than through a base-type view.
    /// </summary>
    internal static unsafe ay* CreateNumber(CCreateObjects* objects, ay* sign)
    {
        Number number = FactoryManager.Factory.GetNumberFactory().CreateNumberData();
        if ((sign != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(sign))));
            number.Sign = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(sign)) = 0;
            delete(((void*)(sign)));
        }

        ay* result = ((ay*)(@new(4)));
        bool completed = false;
        try
        {
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(number)).ToInt32();
                completed = true;
                return result;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }

    /// <summary>
    /// Extends the sign-only overload with a Blanks child, which is set through the WordWithBlanks
    /// view after the sign is consumed.
    /// </summary>
    internal static unsafe ay* CreateNumber(CCreateObjects* objects, ay* sign, ay* blanks)
    {
        Number number = FactoryManager.Factory.GetNumberFactory().CreateNumberData();
        if ((sign != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(sign))));
            number.Sign = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(sign)) = 0;
            delete(((void*)(sign)));
        }
        if ((blanks != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(blanks))));
            ((WordWithBlanks)(number)).Blanks = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(blanks)) = 0;
            delete(((void*)(blanks)));
        }

        ay* result = ((ay*)(@new(4)));
        bool completed = false;
        try
        {
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(number)).ToInt32();
                completed = true;
                return result;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }

    /// <summary>
    /// Adds the raw text to the sign-and-blanks overload. The string is stored as given through the
    /// Word view, so null or empty text is kept as is, and no numeric parsing happens here.
    /// </summary>
    internal static unsafe ay* CreateNumber(CCreateObjects* objects, ay* sign, ay* blanks, string text)
    {
        Number number = FactoryManager.Factory.GetNumberFactory().CreateNumberData();
        if ((sign != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(sign))));
            number.Sign = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(sign)) = 0;
            delete(((void*)(sign)));
        }
        if ((blanks != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(blanks))));
            ((WordWithBlanks)(number)).Blanks = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(blanks)) = 0;
            delete(((void*)(blanks)));
        }

        ((Word)(number)).Text = text;

        ay* result = ((ay*)(@new(4)));
        bool completed = false;
        try
        {
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(number)).ToInt32();
                completed = true;
                return result;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }

    /// <summary>
    /// Fullest Number overload, taking sign, blanks, text and source position. Child blocks are
    /// consumed first, then the scalar fields are written, and only then is the result block built.
    /// </summary>
    internal static unsafe ay* CreateNumber(CCreateObjects* objects, ay* sign, ay* blanks, string text, int row, int charposition, int token)
    {
        Number number = FactoryManager.Factory.GetNumberFactory().CreateNumberData();
        if ((sign != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(sign))));
            number.Sign = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(sign)) = 0;
            delete(((void*)(sign)));
        }
        if ((blanks != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(blanks))));
            ((WordWithBlanks)(number)).Blanks = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(blanks)) = 0;
            delete(((void*)(blanks)));
        }

        ((Word)(number)).Text = text;

        ((ObjectBase)(number)).Row = row;

        ((ObjectBase)(number)).CharPosition = charposition;

        ((ObjectBase)(number)).Token = token;

        ay* result = ((ay*)(@new(4)));
        bool completed = false;
        try
        {
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(number)).ToInt32();
                completed = true;
                return result;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }

    /// <summary>
    /// Builds a bare ObjectBase that carries only a source position. It takes no child blocks, so
    /// nothing is consumed and the only unmanaged memory touched is the result block.
    /// </summary>
    internal static unsafe ay* CreateObjectBase(CCreateObjects* objects, int row, int charposition, int token)
    {
        ObjectBase objectBase = FactoryManager.Factory.GetObjectBaseFactory().CreateObjectBaseData();

        objectBase.Row = row;

        objectBase.CharPosition = charposition;

        objectBase.Token = token;

        // If @new yields null here, the caller gets null and the freshly built node has no
        // remaining reference.
        ay* result = ((ay*)(@new(4)));
        bool completed = false;
        try
        {
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(objectBase)).ToInt32();
                completed = true;
                return result;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }

    /// <summary>
    /// Builds an ObjectCall with the same four children and the same casts as CreateMethod, stored
    /// through the Function view. In this code the two differ only in which factory supplies the
    /// node and which type the local holds.
    /// </summary>
    internal static unsafe ay* CreateObjectCall(CCreateObjects* objects, ay* name, ay* openparenthesis, az* parameters, ay* closeparenthesis)
    {
        ObjectCall call = FactoryManager.Factory.GetObjectCallFactory().CreateObjectCallData();
        if ((name != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(name))));
            ((Function)(call)).Name = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(name)) = 0;
            delete(((void*)(name)));
        }
        if ((openparenthesis != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(openparenthesis))));
            ((Function)(call)).OpenParenthesis = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(openparenthesis)) = 0;
            delete(((void*)(openparenthesis)));
        }
        if ((parameters != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(parameters))));
            ((Function)(call)).Parameters = ((ObjectBaseCollection)(handle.Target));
            handle.Free();
            *((int*)(parameters)) = 0;
            delete(((void*)(parameters)));
        }
        if ((closeparenthesis != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(closeparenthesis))));
            ((Function)(call)).CloseParenthesis = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(closeparenthesis)) = 0;
            delete(((void*)(closeparenthesis)));
        }

        ay* result = ((ay*)(@new(4)));
        bool completed = false;
        try
        {
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(call)).ToInt32();
                completed = true;
                return result;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }

    /// <summary>
    /// Positioned ObjectCall overload, mirroring the positioned CreateMethod: children first, then
    /// row, charposition and token.
    /// </summary>
    internal static unsafe ay* CreateObjectCall(CCreateObjects* objects, ay* name, ay* openparenthesis, az* parameters, ay* closeparenthesis, int row, int charposition, int token)
    {
        ObjectCall call = FactoryManager.Factory.GetObjectCallFactory().CreateObjectCallData();
        if ((name != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(name))));
            ((Function)(call)).Name = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(name)) = 0;
            delete(((void*)(name)));
        }
        if ((openparenthesis != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(openparenthesis))));
            ((Function)(call)).OpenParenthesis = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(openparenthesis)) = 0;
            delete(((void*)(openparenthesis)));
        }
        if ((parameters != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(parameters))));
            ((Function)(call)).Parameters = ((ObjectBaseCollection)(handle.Target));
            handle.Free();
            *((int*)(parameters)) = 0;
            delete(((void*)(parameters)));
        }
        if ((closeparenthesis != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(closeparenthesis))));
            ((Function)(call)).CloseParenthesis = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(closeparenthesis)) = 0;
            delete(((void*)(closeparenthesis)));
        }

        ((ObjectBase)(call)).Row = row;

        ((ObjectBase)(call)).CharPosition = charposition;

        ((ObjectBase)(call)).Token = token;

        ay* result = ((ay*)(@new(4)));
        bool completed = false;
        try
        {
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(call)).ToInt32();
                completed = true;
                return result;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }

    /// <summary>
    /// Builds an ObjectPEM from target, punctuation and pemexpression child blocks. pem.Target is
    /// the node's own property, while handle.Target on the right side is the object the GCHandle
    /// refers to, which becomes that property's value.
    /// </summary>
    internal static unsafe ay* CreateObjectPEM(CCreateObjects* objects, ay* target, ay* punctuation, ay* pemexpression)
    {
        ObjectPEM pem = FactoryManager.Factory.GetObjectPEMFactory().CreateObjectPEMData();
        if ((target != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(target))));
            pem.Target = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(target)) = 0;
            delete(((void*)(target)));
        }
        if ((punctuation != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(punctuation))));
            pem.Punctuation = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(punctuation)) = 0;
            delete(((void*)(punctuation)));
        }
        if ((pemexpression != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(pemexpression))));
            pem.PEMExpression = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(pemexpression)) = 0;
            delete(((void*)(pemexpression)));
        }

        ay* result = ((ay*)(@new(4)));
        bool completed = false;
        try
        {
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(pem)).ToInt32();
                completed = true;
                return result;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }

    /// <summary>
    /// Positioned ObjectPEM overload. Children are taken in the order target, punctuation,
    /// pemexpression, so if one cast throws, the blocks before it are already deleted and the ones
    /// after it still hold their handles.
    /// </summary>
    internal static unsafe ay* CreateObjectPEM(CCreateObjects* objects, ay* target, ay* punctuation, ay* pemexpression, int row, int charposition, int token)
    {
        ObjectPEM pem = FactoryManager.Factory.GetObjectPEMFactory().CreateObjectPEMData();
        if ((target != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(target))));
            pem.Target = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(target)) = 0;
            delete(((void*)(target)));
        }
        if ((punctuation != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(punctuation))));
            pem.Punctuation = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(punctuation)) = 0;
            delete(((void*)(punctuation)));
        }
        if ((pemexpression != null))
        {
            GCHandle handle = GCHandle.FromIntPtr(new System.IntPtr(*((int*)(pemexpression))));
            pem.PEMExpression = ((ObjectBase)(handle.Target));
            handle.Free();
            *((int*)(pemexpression)) = 0;
            delete(((void*)(pemexpression)));
        }

        ((ObjectBase)(pem)).Row = row;

        ((ObjectBase)(pem)).CharPosition = charposition;

        ((ObjectBase)(pem)).Token = token;

        ay* result = ((ay*)(@new(4)));
        bool completed = false;
        try
        {
            if ((result != null))
            {
                *((int*)(result)) = GCHandle.ToIntPtr(GCHandle.Alloc(pem)).ToInt32();
                completed = true;
                return result;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
            {
                delete(((void*)(result)));
            }
        }
    }
}
