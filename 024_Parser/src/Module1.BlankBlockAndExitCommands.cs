/*
 * Builds parser tree nodes for attribute names, blanks, command blocks, exit commands, command
 * headers and command events from unmanaged symbol slots. Each method gets an empty node from its
 * factory. For every non-null input pointer, it reads the managed object behind the GCHandle
 * stored in that pointer's first four bytes, frees the handle, zeroes the slot and deletes the
 * pointer, so the call consumes its inputs. Text, row, character position and token values are
 * copied onto the node as given. The finished node is wrapped in a new GCHandle whose integer
 * value goes into a fresh four-byte block, and that block is returned, or null when the allocation
 * yields null.
 */
using System;
using System.Runtime.InteropServices;

using Jalnora.Architecture.Language.Parser.Data;

internal partial class Module1
{
    /// <summary>
    /// Returns a symbol block referring to a new attribute name node. The node takes over the
    /// optional blanks symbol and records the caller's id, text and source position.
    /// </summary>
    internal unsafe static SymbolStruct* CreateAttributeName(CCreateObjects* b, int id, SymbolStruct* blanks, string text, int row, int charposition, int token)
    {
        AttributeName newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetAttributeNameFactory().CreateAttributeNameData();
        newobject.Id = id;
        // A null blanks pointer leaves Blanks at the factory's value. Otherwise the pointer is
        // consumed, so the caller must not read or delete it after this call.
        if (blanks != null)
        {
            (newobject as WordWithBlanks).Blanks = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)blanks)).Target;
            // Target has to be read before Free, because a freed handle no longer resolves to its
            // object. From here on the node's Blanks reference is what keeps the blank object
            // alive.
            GCHandle.FromIntPtr(new IntPtr(*(int*)blanks)).Free();
            *(int*)blanks = 0;
            // The slot was zeroed just before this, so the released block no longer carries the
            // freed handle value. Then the block itself is released.
            delete(blanks);
        }
        (newobject as Word).Text = text;
        newobject.Row = row;
        newobject.CharPosition = charposition;
        newobject.Token = token;
        // Four bytes hold exactly one 32-bit handle value, which is the only content a returned
        // symbol block carries.
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        // completed is set before each return, so it stays false only when an exception escapes
        // the try block first.
        bool completed = false;
        try
        {
            // When @new yields null, null is passed back and no handle is allocated for the node.
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                // The handle written above keeps the node reachable until the receiver frees it.
                // From this point the caller owns both the block and the handle.
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            // This runs only when GCHandle.Alloc or the ToInt32 conversion threw. In that case the
            // four-byte block is released and the exception still propagates to the caller.
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// Smallest blank node: only its text is set. It takes no input symbols, so nothing is consumed
    /// or freed before the result block is built.
    /// </summary>
    internal unsafe static SymbolStruct* CreateBlank(CCreateObjects* b, string text)
    {
        Blank newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetBlankFactory().CreateBlankData();
        (newobject as Word).Text = text;
        // The result block has the same four-byte layout as every other method here. So any caller
        // that reads one symbol block can read this one.
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// Same as the text-only overload, but it also stamps row, character position and token. For
    /// example, a blank found on row 2 at position 7 carries those two numbers.
    /// </summary>
    internal unsafe static SymbolStruct* CreateBlank(CCreateObjects* b, string text, int row, int charposition, int token)
    {
        Blank newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetBlankFactory().CreateBlankData();
        (newobject as Word).Text = text;
        newobject.Row = row;
        newobject.CharPosition = charposition;
        newobject.Token = token;
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// Assembles a command block from an optional body collection and an optional end symbol. Each
    /// present input is consumed, and each absent one leaves its property at the factory's value.
    /// </summary>
    internal unsafe static SymbolStruct* CreateCommandBlock(CCreateObjects* b, ObjectBaseCollectionStruct* body, SymbolStruct* end)
    {
        CommandBlock newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetCommandBlockFactory().CreateCommandBlockData();
        if (body != null)
        {
            // The body slot is expected to hold a handle to an ObjectBaseCollection. A handle to
            // any other type makes this cast throw InvalidCastException before the handle is
            // freed.
            newobject.Body = (ObjectBaseCollection)GCHandle.FromIntPtr(new IntPtr(*(int*)body)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)body)).Free();
            *(int*)body = 0;
            delete(body);
        }
        if (end != null)
        {
            // End accepts any ObjectBase, so the end symbol is stored without a narrower cast.
            newobject.End = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)end)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)end)).Free();
            *(int*)end = 0;
            delete(end);
        }
        // The result block is allocated only after every input has been consumed. A null result
        // therefore still leaves the inputs freed.
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// Extends the two-input overload with a parameters collection. Parameters is set through the
    /// CommandLine view of the node.
    /// </summary>
    internal unsafe static SymbolStruct* CreateCommandBlock(CCreateObjects* b, ObjectBaseCollectionStruct* body, SymbolStruct* end, ObjectBaseCollectionStruct* parameters)
    {
        CommandBlock newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetCommandBlockFactory().CreateCommandBlockData();
        if (body != null)
        {
            newobject.Body = (ObjectBaseCollection)GCHandle.FromIntPtr(new IntPtr(*(int*)body)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)body)).Free();
            *(int*)body = 0;
            delete(body);
        }
        if (end != null)
        {
            newobject.End = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)end)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)end)).Free();
            *(int*)end = 0;
            delete(end);
        }
        // Example: with body and end non-null and parameters null, two handles are freed and two
        // blocks deleted, while Parameters keeps the factory's value.
        if (parameters != null)
        {
            (newobject as CommandLine).Parameters = (ObjectBaseCollection)GCHandle.FromIntPtr(new IntPtr(*(int*)parameters)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)parameters)).Free();
            *(int*)parameters = 0;
            delete(parameters);
        }
        // The wrapping is the same as in the shorter overloads, so callers treat the result
        // identically whichever overload built it.
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// Adds a name symbol, assigned through the Commands view of the node. Inputs are consumed in
    /// the fixed order body, end, parameters, name.
    /// </summary>
    internal unsafe static SymbolStruct* CreateCommandBlock(CCreateObjects* b, ObjectBaseCollectionStruct* body, SymbolStruct* end, ObjectBaseCollectionStruct* parameters, SymbolStruct* name)
    {
        CommandBlock newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetCommandBlockFactory().CreateCommandBlockData();
        if (body != null)
        {
            newobject.Body = (ObjectBaseCollection)GCHandle.FromIntPtr(new IntPtr(*(int*)body)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)body)).Free();
            *(int*)body = 0;
            delete(body);
        }
        if (end != null)
        {
            newobject.End = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)end)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)end)).Free();
            *(int*)end = 0;
            delete(end);
        }
        if (parameters != null)
        {
            (newobject as CommandLine).Parameters = (ObjectBaseCollection)GCHandle.FromIntPtr(new IntPtr(*(int*)parameters)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)parameters)).Free();
            *(int*)parameters = 0;
            delete(parameters);
        }
        // name is the last input consumed. If an earlier cast throws, this pointer and its handle
        // are left as the caller passed them.
        if (name != null)
        {
            (newobject as Commands).Name = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)name)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)name)).Free();
            *(int*)name = 0;
            delete(name);
        }
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// The fullest command block overload: after consuming all four optional inputs, it stamps the
    /// source position. The position is written last, and no consumed input changes it.
    /// </summary>
    internal unsafe static SymbolStruct* CreateCommandBlock(CCreateObjects* b, ObjectBaseCollectionStruct* body, SymbolStruct* end, ObjectBaseCollectionStruct* parameters, SymbolStruct* name, int row, int charposition, int token)
    {
        CommandBlock newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetCommandBlockFactory().CreateCommandBlockData();
        if (body != null)
        {
            newobject.Body = (ObjectBaseCollection)GCHandle.FromIntPtr(new IntPtr(*(int*)body)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)body)).Free();
            *(int*)body = 0;
            delete(body);
        }
        if (end != null)
        {
            newobject.End = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)end)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)end)).Free();
            *(int*)end = 0;
            delete(end);
        }
        if (parameters != null)
        {
            (newobject as CommandLine).Parameters = (ObjectBaseCollection)GCHandle.FromIntPtr(new IntPtr(*(int*)parameters)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)parameters)).Free();
            *(int*)parameters = 0;
            delete(parameters);
        }
        if (name != null)
        {
            (newobject as Commands).Name = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)name)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)name)).Free();
            *(int*)name = 0;
            delete(name);
        }
        // Row, CharPosition and Token are plain integers copied from the caller. For example, row
        // 4, charposition 12 and token 9 arrive on the node unchanged.
        newobject.Row = row;
        newobject.CharPosition = charposition;
        newobject.Token = token;
        // The node is complete here, with its children attached and its position set, before its
        // handle is taken.
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// Builds an exit command node that holds only the optional blanks symbol, consumed like every
    /// other input.
    /// </summary>
    internal unsafe static SymbolStruct* CreateCommandExit(CCreateObjects* b, SymbolStruct* blanks)
    {
        CommandExit newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetCommandExitFactory().CreateCommandExitData();
        // Example: when blanks is null, only the node and its result block are produced, and no
        // handle is freed.
        if (blanks != null)
        {
            (newobject as WordWithBlanks).Blanks = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)blanks)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)blanks)).Free();
            *(int*)blanks = 0;
            delete(blanks);
        }
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// Adds the command's text, set through the Word view of the node after the blanks symbol has
    /// been consumed.
    /// </summary>
    internal unsafe static SymbolStruct* CreateCommandExit(CCreateObjects* b, SymbolStruct* blanks, string text)
    {
        CommandExit newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetCommandExitFactory().CreateCommandExitData();
        if (blanks != null)
        {
            (newobject as WordWithBlanks).Blanks = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)blanks)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)blanks)).Free();
            *(int*)blanks = 0;
            delete(blanks);
        }
        (newobject as Word).Text = text;
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// The same as the text overload, but it also records row, character position and token for the
    /// exit command.
    /// </summary>
    internal unsafe static SymbolStruct* CreateCommandExit(CCreateObjects* b, SymbolStruct* blanks, string text, int row, int charposition, int token)
    {
        CommandExit newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetCommandExitFactory().CreateCommandExitData();
        if (blanks != null)
        {
            (newobject as WordWithBlanks).Blanks = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)blanks)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)blanks)).Free();
            *(int*)blanks = 0;
            delete(blanks);
        }
        (newobject as Word).Text = text;
        // The position is copied after Blanks and Text are set, and no consumed input changes it.
        newobject.Row = row;
        newobject.CharPosition = charposition;
        newobject.Token = token;
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// Builds a command header node from an optional name symbol. Here Name is set directly on the
    /// Commands node, without a cast.
    /// </summary>
    internal unsafe static SymbolStruct* CreateCommands(CCreateObjects* b, SymbolStruct* name)
    {
        Commands newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetCommandsFactory().CreateCommandsData();
        // A present name pointer is consumed: its handle is freed, its slot zeroed and its block
        // deleted before the result is allocated.
        if (name != null)
        {
            newobject.Name = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)name)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)name)).Free();
            *(int*)name = 0;
            delete(name);
        }
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// Adds the source position to the name-only overload. Row, charposition and token are copied
    /// after the name is attached.
    /// </summary>
    internal unsafe static SymbolStruct* CreateCommands(CCreateObjects* b, SymbolStruct* name, int row, int charposition, int token)
    {
        Commands newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetCommandsFactory().CreateCommandsData();
        if (name != null)
        {
            newobject.Name = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)name)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)name)).Free();
            *(int*)name = 0;
            delete(name);
        }
        newobject.Row = row;
        newobject.CharPosition = charposition;
        newobject.Token = token;
        // The result block wraps the node as in the other methods, and the finally clause releases
        // it if handle creation throws.
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// Builds an event node from four optional symbols: event name, opening and closing parameter
    /// parenthesis, and key. They are consumed in that order.
    /// </summary>
    internal unsafe static SymbolStruct* CreateCommandEvent(CCreateObjects* b, SymbolStruct* eventname, SymbolStruct* openparametersparenthesis, SymbolStruct* closeparametersparenthesis, SymbolStruct* key)
    {
        CommandEvent newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetCommandEventFactory().CreateCommandEventData();
        if (eventname != null)
        {
            newobject.EventName = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)eventname)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)eventname)).Free();
            *(int*)eventname = 0;
            delete(eventname);
        }
        if (openparametersparenthesis != null)
        {
            newobject.OpenParametersParenthesis = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)openparametersparenthesis)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)openparametersparenthesis)).Free();
            *(int*)openparametersparenthesis = 0;
            delete(openparametersparenthesis);
        }
        if (closeparametersparenthesis != null)
        {
            newobject.CloseParametersParenthesis = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)closeparametersparenthesis)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)closeparametersparenthesis)).Free();
            *(int*)closeparametersparenthesis = 0;
            delete(closeparametersparenthesis);
        }
        // Example: passing only eventname and key as non-null frees two handles and deletes two
        // blocks, while both parenthesis properties keep their factory values.
        if (key != null)
        {
            newobject.Key = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)key)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)key)).Free();
            *(int*)key = 0;
            delete(key);
        }
        // The node's handle is taken only after all four symbols are attached, so the receiver
        // sees a fully populated event.
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            if (!completed)
                delete(retStruct);
        }
    }
    /// <summary>
    /// Extends the four-symbol overload with a body collection and an end symbol, set through the
    /// CommandBlock view of the node. One call thus yields an event together with its block
    /// contents.
    /// </summary>
    internal unsafe static SymbolStruct* CreateCommandEvent(CCreateObjects* b, SymbolStruct* eventname, SymbolStruct* openparametersparenthesis, SymbolStruct* closeparametersparenthesis, SymbolStruct* key, ObjectBaseCollectionStruct* body, SymbolStruct* end)
    {
        CommandEvent newobject = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetCommandEventFactory().CreateCommandEventData();
        if (eventname != null)
        {
            newobject.EventName = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)eventname)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)eventname)).Free();
            *(int*)eventname = 0;
            delete(eventname);
        }
        if (openparametersparenthesis != null)
        {
            newobject.OpenParametersParenthesis = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)openparametersparenthesis)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)openparametersparenthesis)).Free();
            *(int*)openparametersparenthesis = 0;
            delete(openparametersparenthesis);
        }
        if (closeparametersparenthesis != null)
        {
            newobject.CloseParametersParenthesis = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)closeparametersparenthesis)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)closeparametersparenthesis)).Free();
            *(int*)closeparametersparenthesis = 0;
            delete(closeparametersparenthesis);
        }
        if (key != null)
        {
            newobject.Key = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)key)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)key)).Free();
            *(int*)key = 0;
            delete(key);
        }
        // body is consumed after the four header symbols. With all six inputs non-null, six
        // handles are freed and six blocks deleted before the result is built.
        if (body != null)
        {
            (newobject as CommandBlock).Body = (ObjectBaseCollection)GCHandle.FromIntPtr(new IntPtr(*(int*)body)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)body)).Free();
            *(int*)body = 0;
            delete(body);
        }
        if (end != null)
        {
            (newobject as CommandBlock).End = (ObjectBase)GCHandle.FromIntPtr(new IntPtr(*(int*)end)).Target;
            GCHandle.FromIntPtr(new IntPtr(*(int*)end)).Free();
            *(int*)end = 0;
            delete(end);
        }
        // The four-byte result holds one handle. The caller later reads the node back through
        // GCHandle.FromIntPtr, the same way the inputs were read here.
        SymbolStruct* retStruct = (SymbolStruct*)@new(4u);
        bool completed = false;
        try
        {
            if (retStruct != null)
            {
                *(int*)retStruct = ((IntPtr)GCHandle.Alloc(newobject)).ToInt32();
                completed = true;
                return retStruct;
            }
            completed = true;
            return null;
        }
        finally
        {
            // Only an exception thrown while taking or converting the handle reaches this branch,
            // and it releases the unreturned block.
            if (!completed)
                delete(retStruct);
        }
    }
}
