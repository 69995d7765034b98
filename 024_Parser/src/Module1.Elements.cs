/*
 * Builds parser element objects for a native caller. Each Create method asks FactoryManager for a
 * fresh data object and fills it from integer and string arguments. It also takes values from
 * native 4-byte blocks that each hold a GCHandle to a managed object. Every non-zero input block
 * is consumed: its handle's target is copied onto the result, the handle is freed, the slot is
 * zeroed and the block is deleted. The result goes back wrapped the same way, as a block from
 * @new(4u) holding a new GCHandle, so one call's result can be passed as an input to another.
 * Overloads differ only in which fields they set, and a zero pointer input leaves its field
 * untouched.
 */
using System;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using System.Runtime.InteropServices;

internal partial class Module1
{

    /// <summary>
    /// Wraps one optional group call object and three position integers into an ElementGroupInsert.
    /// A non-zero groupcall block is consumed here and must not be used by the caller afterwards.
    /// The returned block is new and is now owned by the caller.
    /// </summary>
    internal static IntPtr CreateElementGroupInsert( CCreateObjects b,  IntPtr groupcall,  int row,  int charposition,  int token)
    {
        // Creates an Jalnora Language Parser data object.
        ElementGroupInsert result = FactoryManager.Factory.GetElementGroupInsertFactory().CreateElementGroupInsertData();
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( groupcall != IntPtr.Zero )
		{
            // The first four bytes of the block hold a GCHandle value. Reading them as an Int32
            // and widening to IntPtr rebuilds the handle, so its Target, the managed object the
            // native side was holding, can be reached.
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(groupcall));
            // The target is first cast to ObjectBase and then tried as ObjectPEM. A target that is
            // an ObjectBase of another type leaves GroupCall null instead of throwing.
            result.GroupCall = (ObjectBase)handle1.Target as ObjectPEM;
            // The slot is read a second time to get the handle to free, and since nothing writes
            // it between the two reads, both reads give the same handle. Target is taken above,
            // before Free, because a freed handle no longer reaches the object.
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(groupcall));
            handle.Free();
            Marshal.WriteInt32(groupcall, 0); // Clear memory.
            // delete releases the native block itself, so the groupcall pointer is dangling from
            // here on and the caller must treat it as given away.
            delete(groupcall);
        }
        // Position values are copied as given, with no range check. For example, row 3,
        // charposition 10 and token 42 appear unchanged on the result.
        result.Row = row;
        result.CharPosition = charposition;
        result.Token = token;
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        // This flag is set to true on both return paths. The finally block therefore deletes the
        // new block only when an exception escapes between the allocation and a return.
        bool allocated = false;

        try
		{
            // A zero from @new means no native block was obtained. The method then returns zero
            // without creating a handle, and the result object is left for the garbage collector.
            if (pointer != IntPtr.Zero) 
            {
                // GCHandle.Alloc makes a normal handle that keeps result alive while only native
                // code refers to it. Its value is stored in the four bytes of the new block, the
                // same layout the input blocks are read with. IntPtr.ToInt32 throws
                // OverflowException when the handle value does not fit in 32 bits, and the finally
                // block then deletes the block.
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            // Marking the zero path as allocated keeps the finally block from calling delete on
            // IntPtr.Zero.
            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            // allocated is still false here only when creating or writing the handle threw. The
            // block is released and the exception still propagates to the caller.
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// Builds an ElementGroupParm from four optional inputs, each consumed when non-zero. Name,
    /// OpenParenthesis and CloseParenthesis take single objects, while Parameters takes an
    /// ObjectBaseCollection.
    /// </summary>
    internal static IntPtr CreateElementGroupParm( CCreateObjects b,  IntPtr name,  IntPtr openparenthesis,  IntPtr parameters,  IntPtr closeparenthesis)
    {
        // Creates an Jalnora Language Parser data object.
        ElementGroupParm result = FactoryManager.Factory.GetElementGroupParmFactory().CreateElementGroupParmData();
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( name != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            // A direct cast, unlike the "as" in CreateElementGroupInsert, so a target that is not an ObjectBase throws
            // instead of giving null.
            result.Name = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            handle.Free();
            Marshal.WriteInt32(name, 0); // Clear memory.
            delete(name);
        }

        // Inputs are released one after another in parameter order. If a cast in a later block
        // throws, the earlier inputs are already freed and deleted. The blocks after it are
        // untouched and still owned by the caller.
        if ( openparenthesis != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(openparenthesis));
            result.OpenParenthesis = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(openparenthesis));
            handle.Free();
            Marshal.WriteInt32(openparenthesis, 0); // Clear memory.
            delete(openparenthesis);
        }

        if ( parameters != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(parameters));
            // The parameters target must be an ObjectBaseCollection, or the cast throws
            // InvalidCastException. A null target just leaves Parameters null.
            result.Parameters = (ObjectBaseCollection)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(parameters));
            handle.Free();
            Marshal.WriteInt32(parameters, 0); // Clear memory.
            delete(parameters);
        }

        if ( closeparenthesis != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(closeparenthesis));
            result.CloseParenthesis = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(closeparenthesis));
            handle.Free();
            Marshal.WriteInt32(closeparenthesis, 0); // Clear memory.
            delete(closeparenthesis);
        }
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        // The same handoff as in CreateElementGroupInsert follows. Only an exception between here
        // and a return lets the finally block delete the block.
        bool allocated = false;

        try
		{
            if (pointer != IntPtr.Zero) 
            {
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// Same as the four-input CreateElementGroupParm, and it also records the row, character position and token.
    /// </summary>
    internal static IntPtr CreateElementGroupParm( CCreateObjects b,  IntPtr name,  IntPtr openparenthesis,  IntPtr parameters,  IntPtr closeparenthesis,  int row,  int charposition,  int token)
    {
        // Creates an Jalnora Language Parser data object.
        ElementGroupParm result = FactoryManager.Factory.GetElementGroupParmFactory().CreateElementGroupParmData();
        // pointer is assigned only after every input has been consumed. No native block exists yet
        // if one of the casts below throws.
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( name != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            result.Name = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            handle.Free();
            Marshal.WriteInt32(name, 0); // Clear memory.
            delete(name);
        }

        if ( openparenthesis != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(openparenthesis));
            result.OpenParenthesis = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(openparenthesis));
            handle.Free();
            Marshal.WriteInt32(openparenthesis, 0); // Clear memory.
            delete(openparenthesis);
        }

        if ( parameters != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(parameters));
            // As in the four-input overload, Parameters is the only collection-typed field of
            // ElementGroupParm.
            result.Parameters = (ObjectBaseCollection)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(parameters));
            handle.Free();
            Marshal.WriteInt32(parameters, 0); // Clear memory.
            delete(parameters);
        }

        if ( closeparenthesis != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(closeparenthesis));
            result.CloseParenthesis = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(closeparenthesis));
            handle.Free();
            Marshal.WriteInt32(closeparenthesis, 0); // Clear memory.
            delete(closeparenthesis);
        }
        // Position fields are set only after all four inputs are consumed. If a cast above throws,
        // these stay unset on an object that is never returned.
        result.Row = row;
        result.CharPosition = charposition;
        result.Token = token;
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        bool allocated = false;

        try
		{
            if (pointer != IntPtr.Zero) 
            {
                // The handle written here is the caller's to free, in the same way this method
                // frees its inputs. Until then, the ElementGroupParm stays reachable.
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// Builds an ElementName from an optional dynamic symbol and an optional name object, each
    /// consumed when non-zero. Passing two zeros still yields a new block wrapping a fresh
    /// ElementName.
    /// </summary>
    internal static IntPtr CreateElementName( CCreateObjects b,  IntPtr dynamicsymbol,  IntPtr name)
    {
        // Creates an Jalnora Language Parser data object.
        ElementName result = FactoryManager.Factory.GetElementNameFactory().CreateElementNameData();
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( dynamicsymbol != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(dynamicsymbol));
            // DynamicSymbol is handled before Name. The same block must not be passed for both
            // inputs, because the first step frees its handle and deletes the block before the
            // second step reads it.
            result.DynamicSymbol = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(dynamicsymbol));
            handle.Free();
            Marshal.WriteInt32(dynamicsymbol, 0); // Clear memory.
            delete(dynamicsymbol);
        }

        if ( name != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            result.Name = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            handle.Free();
            Marshal.WriteInt32(name, 0); // Clear memory.
            delete(name);
        }
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        bool allocated = false;

        try
		{
            // The allocation check and the flag behave as in the other Create methods: a zero from
            // @new is returned as zero and never deleted.
            if (pointer != IntPtr.Zero) 
            {
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// Same as the two-input CreateElementName, plus the position data.
    /// </summary>
    internal static IntPtr CreateElementName( CCreateObjects b,  IntPtr dynamicsymbol,  IntPtr name,  int row,  int charposition,  int token)
    {
        // Creates an Jalnora Language Parser data object.
        ElementName result = FactoryManager.Factory.GetElementNameFactory().CreateElementNameData();
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( dynamicsymbol != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(dynamicsymbol));
            // This step is identical to the two-input overload, so both ElementName overloads
            // consume their inputs in the same order.
            result.DynamicSymbol = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(dynamicsymbol));
            handle.Free();
            Marshal.WriteInt32(dynamicsymbol, 0); // Clear memory.
            delete(dynamicsymbol);
        }

        if ( name != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            result.Name = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            handle.Free();
            Marshal.WriteInt32(name, 0); // Clear memory.
            delete(name);
        }
        // Row, CharPosition and Token are the only difference from the two-input overload. That
        // overload does not set these fields at all.
        result.Row = row;
        result.CharPosition = charposition;
        result.Token = token;
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        bool allocated = false;

        try
		{
            if (pointer != IntPtr.Zero) 
            {
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// Builds an ElementProperty from name, operator symbol and value inputs. All three are single
    /// ObjectBase objects here, whereas ElementSimple takes its Value as a collection.
    /// </summary>
    internal static IntPtr CreateElementProperty( CCreateObjects b,  IntPtr name,  IntPtr operatorsymbol,  IntPtr value)
    {
        // Creates an Jalnora Language Parser data object.
        ElementProperty result = FactoryManager.Factory.GetElementPropertyFactory().CreateElementPropertyData();
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( name != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            result.Name = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            handle.Free();
            // The slot is zeroed before delete, so the released block no longer holds the freed
            // handle value.
            Marshal.WriteInt32(name, 0); // Clear memory.
            delete(name);
        }

        if ( operatorsymbol != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(operatorsymbol));
            result.OperatorSymbol = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(operatorsymbol));
            handle.Free();
            Marshal.WriteInt32(operatorsymbol, 0); // Clear memory.
            delete(operatorsymbol);
        }

        if ( value != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(value));
            // value is cast to ObjectBase, so a target of an unrelated type throws after name and
            // operatorsymbol have already been released.
            result.Value = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(value));
            handle.Free();
            Marshal.WriteInt32(value, 0); // Clear memory.
            delete(value);
        }
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        bool allocated = false;

        try
		{
            if (pointer != IntPtr.Zero) 
            {
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// Same as the three-input CreateElementProperty, plus the position data.
    /// </summary>
    internal static IntPtr CreateElementProperty( CCreateObjects b,  IntPtr name,  IntPtr operatorsymbol,  IntPtr value,  int row,  int charposition,  int token)
    {
        // Creates an Jalnora Language Parser data object.
        ElementProperty result = FactoryManager.Factory.GetElementPropertyFactory().CreateElementPropertyData();
        // This overload consumes the same three inputs in the same order as the three-input
        // CreateElementProperty.
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( name != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            result.Name = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            handle.Free();
            Marshal.WriteInt32(name, 0); // Clear memory.
            delete(name);
        }

        if ( operatorsymbol != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(operatorsymbol));
            result.OperatorSymbol = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(operatorsymbol));
            handle.Free();
            Marshal.WriteInt32(operatorsymbol, 0); // Clear memory.
            delete(operatorsymbol);
        }

        if ( value != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(value));
            result.Value = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(value));
            handle.Free();
            Marshal.WriteInt32(value, 0); // Clear memory.
            delete(value);
        }
        // The position data is written last, after every input block has been released.
        result.Row = row;
        result.CharPosition = charposition;
        result.Token = token;
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        bool allocated = false;

        try
		{
            if (pointer != IntPtr.Zero) 
            {
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// Builds an ElementPropertyName from the id alone. With no inputs to consume, the only native
    /// work is allocating the return block. For example, id 7 yields an object with Id 7 wrapped in
    /// a new 4-byte block.
    /// </summary>
    internal static IntPtr CreateElementPropertyName( CCreateObjects b,  int id)
    {
        // Creates an Jalnora Language Parser data object.
        ElementPropertyName result = FactoryManager.Factory.GetElementPropertyNameFactory().CreateElementPropertyNameData();
        // Id is stored unchecked, so any int, including zero or a negative value, is accepted.
        result.Id = id;
	    // Allocates a C++ object for return.
        IntPtr pointer = @new(4u);
        bool allocated = false;

        try
		{
            if (pointer != IntPtr.Zero) 
            {
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// Same as the id-only CreateElementPropertyName, but also takes over an optional blanks input.
    /// </summary>
    internal static IntPtr CreateElementPropertyName( CCreateObjects b,  int id,  IntPtr blanks)
    {
        // Creates an Jalnora Language Parser data object.
        ElementPropertyName result = FactoryManager.Factory.GetElementPropertyNameFactory().CreateElementPropertyNameData();
        // Id is set before blanks is consumed. If the blanks cast throws, the object is simply
        // dropped and no block is allocated.
        result.Id = id;
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( blanks != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(blanks));
            // Blanks takes a single ObjectBase. A zero blanks input leaves it unset, which makes
            // this call match the id-only overload.
            result.Blanks = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(blanks));
            handle.Free();
            Marshal.WriteInt32(blanks, 0); // Clear memory.
            delete(blanks);
        }
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        bool allocated = false;

        try
		{
            // The return path works as in every other Create method: the result handle is written
            // into a fresh block, or zero is returned.
            if (pointer != IntPtr.Zero) 
            {
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// Extends the blanks overload with a managed text string, which needs no native release.
    /// </summary>
    internal static IntPtr CreateElementPropertyName( CCreateObjects b,  int id,  IntPtr blanks,  string text)
    {
        // Creates an Jalnora Language Parser data object.
        ElementPropertyName result = FactoryManager.Factory.GetElementPropertyNameFactory().CreateElementPropertyNameData();
        result.Id = id;
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( blanks != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(blanks));
            result.Blanks = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(blanks));
            handle.Free();
            Marshal.WriteInt32(blanks, 0); // Clear memory.
            delete(blanks);
        }
        // text is stored as passed, so a null or empty string reaches the object unchanged.
        result.Text = text;
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        bool allocated = false;

        try
		{
            if (pointer != IntPtr.Zero) 
            {
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// The fullest CreateElementPropertyName overload: id, optional blanks, text and position data.
    /// </summary>
    internal static IntPtr CreateElementPropertyName( CCreateObjects b,  int id,  IntPtr blanks,  string text,  int row,  int charposition,  int token)
    {
        // Creates an Jalnora Language Parser data object.
        ElementPropertyName result = FactoryManager.Factory.GetElementPropertyNameFactory().CreateElementPropertyNameData();
        // Id comes first, as in every ElementPropertyName overload, so it is set regardless of
        // which optional inputs follow.
        result.Id = id;
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( blanks != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(blanks));
            result.Blanks = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(blanks));
            handle.Free();
            Marshal.WriteInt32(blanks, 0); // Clear memory.
            delete(blanks);
        }
        // Text and the three position values are all plain copies made after blanks is consumed.
        result.Text = text;
        result.Row = row;
        result.CharPosition = charposition;
        result.Token = token;
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        bool allocated = false;

        try
		{
            if (pointer != IntPtr.Zero) 
            {
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// Builds an ElementSimple from four optional inputs. Name and AssignOperator are single
    /// objects, while Value and Conditions are ObjectBaseCollection instances.
    /// </summary>
    internal static IntPtr CreateElementSimple( CCreateObjects b,  IntPtr name,  IntPtr assignoperator,  IntPtr value,  IntPtr conditions)
    {
        // Creates an Jalnora Language Parser data object.
        ElementSimple result = FactoryManager.Factory.GetElementSimpleFactory().CreateElementSimpleData();
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( name != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            result.Name = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            handle.Free();
            Marshal.WriteInt32(name, 0); // Clear memory.
            delete(name);
        }

        if ( assignoperator != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(assignoperator));
            result.AssignOperator = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(assignoperator));
            handle.Free();
            Marshal.WriteInt32(assignoperator, 0); // Clear memory.
            delete(assignoperator);
        }

        if ( value != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(value));
            // A value target that is not an ObjectBaseCollection throws InvalidCastException. By
            // then name and assignoperator are already released, and conditions is still
            // untouched.
            result.Value = (ObjectBaseCollection)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(value));
            handle.Free();
            Marshal.WriteInt32(value, 0); // Clear memory.
            delete(value);
        }

        if ( conditions != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(conditions));
            // Conditions is consumed last, so its block is the one still owned by the caller if
            // any earlier step throws.
            result.Conditions = (ObjectBaseCollection)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(conditions));
            handle.Free();
            Marshal.WriteInt32(conditions, 0); // Clear memory.
            delete(conditions);
        }
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        bool allocated = false;

        try
		{
            if (pointer != IntPtr.Zero) 
            {
                // The ElementSimple returned here stays alive through the normal handle until the
                // consumer of this block frees it.
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            if(!allocated) { delete(pointer); }
        }
    }

    /// <summary>
    /// Same as the four-input CreateElementSimple, plus the position data.
    /// </summary>
    internal static IntPtr CreateElementSimple( CCreateObjects b,  IntPtr name,  IntPtr assignoperator,  IntPtr value,  IntPtr conditions,  int row,  int charposition,  int token)
    {
        // Creates an Jalnora Language Parser data object.
        ElementSimple result = FactoryManager.Factory.GetElementSimpleFactory().CreateElementSimpleData();
        // This overload consumes the same four inputs in the same order as the four-input
        // CreateElementSimple.
        IntPtr pointer;
        // Recovery the data in C++ object and delete it.

  		if ( name != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            result.Name = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(name));
            handle.Free();
            Marshal.WriteInt32(name, 0); // Clear memory.
            delete(name);
        }

        if ( assignoperator != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(assignoperator));
            result.AssignOperator = (ObjectBase)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(assignoperator));
            handle.Free();
            Marshal.WriteInt32(assignoperator, 0); // Clear memory.
            delete(assignoperator);
        }

        if ( value != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(value));
            result.Value = (ObjectBaseCollection)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(value));
            handle.Free();
            Marshal.WriteInt32(value, 0); // Clear memory.
            delete(value);
        }

        if ( conditions != IntPtr.Zero )
		{
            GCHandle handle1 = (GCHandle)new IntPtr(Marshal.ReadInt32(conditions));
            result.Conditions = (ObjectBaseCollection)handle1.Target;
            GCHandle handle = (GCHandle)new IntPtr(Marshal.ReadInt32(conditions));
            handle.Free();
            Marshal.WriteInt32(conditions, 0); // Clear memory.
            delete(conditions);
        }
        // The position data is set only once every input block has been taken over.
        result.Row = row;
        result.CharPosition = charposition;
        result.Token = token;
	    // Allocates a C++ object for return.
        pointer = @new(4u);
        bool allocated = false;

        try
		{
            if (pointer != IntPtr.Zero) 
            {
                Marshal.WriteInt32(pointer, ((IntPtr)GCHandle.Alloc(result)).ToInt32());
                allocated = true;
                return pointer;
            }

            allocated = true;
            return IntPtr.Zero;
        }
        finally
		{
            // As elsewhere, delete runs only on an exception path, never after a successful return
            // of the block.
            if(!allocated) { delete(pointer); }
        }
    }
}
