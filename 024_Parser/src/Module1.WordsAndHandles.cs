/*
 * Builds parser word objects from the factory singleton and returns each one as a block from @new
 * whose first Int32 holds a GCHandle value for the object. Every Create method runs the same steps
 * in the same order. It gets a fresh object from its factory, optionally takes over a caller's
 * blanks block by moving that block's target into the Blanks property and freeing the block, then
 * copies the supplied fields. Last, it allocates a 4-byte block and roots the object in it. The
 * overloads differ only in which fields they copy. The remaining helpers store, read and free the
 * handle held in such a block, and ThrowHResult passes a failure code on to the Afx exception
 * routines.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;

internal unsafe partial class Module1
{
    internal static ay* CreateSymbol(CCreateObjects* creator, ay* blanks, string text, int row, int charposition, int token)
    {
        // The factory object must cast to both WordWithBlanks and Word below, or those casts throw
        // InvalidCastException before any block is allocated.
        ObjectBase word = FactoryManager.Factory.GetSymbolFactory().CreateSymbolData();
        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        // A null blanks skips the hand-over, and Blanks keeps whatever value the factory gave it.
        if (blanks != null)
        {
            // The first Int32 of the blanks block is read as the handle value and turned back into
            // a GCHandle so its target can be reached.
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            // The same slot is read a second time for the Free call. Target was read above first,
            // because a freed handle no longer gives access to its object.
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            // Example: if blanks holds handle value H, H's target goes into Blanks, H is freed,
            // the slot is set to 0 and then the block is deleted.
            delete((void*)(blanks));
        }

        ((Word)word).Text = text;
        // Row, CharPosition and Token are copied as given, with no range check.
        word.Row = row;
        word.CharPosition = charposition;
        word.Token = token;

        // 4u is the size of exactly one Int32, the only thing ever written into or read from the
        // block.
        root = (ay*)@new(4u);
        // The flag stays false only when something inside the try throws, and that is the sole
        // case in which the finally deletes the block.
        bool rooted = false;
        try
        {
            if (root != null)
            {
                // A normal GCHandle keeps the word reachable until ReleaseObject frees it, even
                // though no managed reference to it remains once this method returns.
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            // This line is also reached when root is null, so a failed allocation is not passed to
            // delete, and result stays null.
            rooted = true;
        }
        finally
        {
            // The block is deleted here only on an exception, and the exception still propagates
            // to the caller.
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        // On a null return, the word object has no handle and is left for the garbage collector.
        return result;
    }

    /// <summary>
    /// The minimal type-reference overload sets only Id. It leaves Text, Row, CharPosition, Token
    /// and Blanks at the factory's values.
    /// </summary>
    internal static ay* CreateTypeReference(CCreateObjects* creator, int id)
    {
        // The object must cast to WordWithId for the Id assignment to succeed.
        ObjectBase word = FactoryManager.Factory.GetTypeReferenceFactory().CreateTypeReferenceData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;

        // The same 4-byte rooting as in CreateSymbol follows. A null from @new gives a null
        // result, and an exception in the try deletes the block.
        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// Adds the blanks hand-over to the Id-only overload. Blanks is consumed before the word gets
    /// its block, so it is gone even when this method returns null.
    /// </summary>
    internal static ay* CreateTypeReference(CCreateObjects* creator, int id, ay* blanks)
    {
        ObjectBase word = FactoryManager.Factory.GetTypeReferenceFactory().CreateTypeReferenceData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        // This path needs the type-reference object to also cast to WordWithBlanks.
        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// This overload sets Id, takes over blanks, and sets Text. Row, CharPosition and Token stay at
    /// the factory's values.
    /// </summary>
    internal static ay* CreateTypeReference(CCreateObjects* creator, int id, ay* blanks, string text)
    {
        ObjectBase word = FactoryManager.Factory.GetTypeReferenceFactory().CreateTypeReferenceData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        ((Word)word).Text = text;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// The fullest type-reference overload. It sets Id first, then takes over blanks, then copies
    /// Text, Row, CharPosition and Token. For example, id 5 with text "x" at row 3, position 10
    /// gives a word with exactly those values.
    /// </summary>
    internal static ay* CreateTypeReference(CCreateObjects* creator, int id, ay* blanks, string text, int row, int charposition, int token)
    {
        ObjectBase word = FactoryManager.Factory.GetTypeReferenceFactory().CreateTypeReferenceData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        ((Word)word).Text = text;
        // Position fields are copied only by this longest overload in the type-reference family.
        word.Row = row;
        word.CharPosition = charposition;
        word.Token = token;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// The variable-name counterpart of the Id-only CreateTypeReference. It sets Id and nothing
    /// else on the factory object.
    /// </summary>
    internal static ay* CreateVariableName(CCreateObjects* creator, int id)
    {
        ObjectBase word = FactoryManager.Factory.GetVariableNameFactory().CreateVariableNameData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                // The handle value is stored in the block's first Int32, which GetObjectBase later
                // reads back.
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// Sets Id and consumes blanks. This overload copies no text or position.
    /// </summary>
    internal static ay* CreateVariableName(CCreateObjects* creator, int id, ay* blanks)
    {
        ObjectBase word = FactoryManager.Factory.GetVariableNameFactory().CreateVariableNameData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            // This read needs a live handle in the blanks slot; a zeroed slot throws when
            // converted to GCHandle.
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// Sets Id, consumes blanks and sets Text. The position fields are left to the factory.
    /// </summary>
    internal static ay* CreateVariableName(CCreateObjects* creator, int id, ay* blanks, string text)
    {
        ObjectBase word = FactoryManager.Factory.GetVariableNameFactory().CreateVariableNameData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        ((Word)word).Text = text;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// The full variable-name overload takes the same steps in the same order as the longest
    /// CreateTypeReference, using the variable-name factory.
    /// </summary>
    internal static ay* CreateVariableName(CCreateObjects* creator, int id, ay* blanks, string text, int row, int charposition, int token)
    {
        ObjectBase word = FactoryManager.Factory.GetVariableNameFactory().CreateVariableNameData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        ((Word)word).Text = text;
        word.Row = row;
        word.CharPosition = charposition;
        word.Token = token;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// The plainest builder. It takes no blanks block and sets only Text.
    /// </summary>
    internal static ay* CreateWord(CCreateObjects* creator, string text)
    {
        // The word factory's object only has to cast to Word here, because neither Id nor Blanks
        // is touched.
        ObjectBase word = FactoryManager.Factory.GetWordFactory().CreateWordData();
        ((Word)word).Text = text;

        ay* root;
        ay* result = null;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// Like the text-only CreateWord, but it also copies Row, CharPosition and Token. It still
    /// takes no blanks block.
    /// </summary>
    internal static ay* CreateWord(CCreateObjects* creator, string text, int row, int charposition, int token)
    {
        ObjectBase word = FactoryManager.Factory.GetWordFactory().CreateWordData();
        ((Word)word).Text = text;

        word.Row = row;
        word.CharPosition = charposition;
        word.Token = token;

        ay* root;
        ay* result = null;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// A word command built from blanks alone. No Text, Id or position is set, so those stay at the
    /// factory's values.
    /// </summary>
    internal static ay* CreateWordCommand(CCreateObjects* creator, ay* blanks)
    {
        // The object must cast to WordWithBlanks only when blanks is non-null, since that is the
        // only place the cast runs.
        ObjectBase word = FactoryManager.Factory.GetWordCommandFactory().CreateWordCommandData();

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// Consumes blanks, then sets Text. Text is assigned after the blanks hand-over, so an
    /// InvalidCastException from the Word cast happens with the blanks block already deleted.
    /// </summary>
    internal static ay* CreateWordCommand(CCreateObjects* creator, ay* blanks, string text)
    {
        ObjectBase word = FactoryManager.Factory.GetWordCommandFactory().CreateWordCommandData();

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        ((Word)word).Text = text;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// The full word-command overload: blanks hand-over, then Text, Row, CharPosition and Token,
    /// then rooting.
    /// </summary>
    internal static ay* CreateWordCommand(CCreateObjects* creator, ay* blanks, string text, int row, int charposition, int token)
    {
        ObjectBase word = FactoryManager.Factory.GetWordCommandFactory().CreateWordCommandData();

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        ((Word)word).Text = text;
        word.Row = row;
        word.CharPosition = charposition;
        word.Token = token;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// Wraps only a blanks block. With a null blanks the result is a rooted factory object with
    /// nothing set.
    /// </summary>
    internal static ay* CreateWordWithBlanks(CCreateObjects* creator, ay* blanks)
    {
        ObjectBase word = FactoryManager.Factory.GetWordWithBlanksFactory().CreateWordWithBlanksData();

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        // The new block is allocated only after blanks has been deleted, so at most one block is
        // live at a time inside this method.
        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// Consumes blanks, then sets Text on the factory object.
    /// </summary>
    internal static ay* CreateWordWithBlanks(CCreateObjects* creator, ay* blanks, string text)
    {
        ObjectBase word = FactoryManager.Factory.GetWordWithBlanksFactory().CreateWordWithBlanksData();

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        ((Word)word).Text = text;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// The full blanks-word overload. It copies all three position values after Text.
    /// </summary>
    internal static ay* CreateWordWithBlanks(CCreateObjects* creator, ay* blanks, string text, int row, int charposition, int token)
    {
        ObjectBase word = FactoryManager.Factory.GetWordWithBlanksFactory().CreateWordWithBlanksData();

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        ((Word)word).Text = text;
        word.Row = row;
        word.CharPosition = charposition;
        word.Token = token;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// The Id-only word, with no blanks, text or position. It matches the Id-only overloads of the
    /// other families apart from the factory used.
    /// </summary>
    internal static ay* CreateWordWithId(CCreateObjects* creator, int id)
    {
        ObjectBase word = FactoryManager.Factory.GetWordWithIdFactory().CreateWordWithIdData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// Sets Id and consumes blanks. A null blanks leaves Blanks unset.
    /// </summary>
    internal static ay* CreateWordWithId(CCreateObjects* creator, int id, ay* blanks)
    {
        ObjectBase word = FactoryManager.Factory.GetWordWithIdFactory().CreateWordWithIdData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// Sets Id, consumes blanks and sets Text, in that order.
    /// </summary>
    internal static ay* CreateWordWithId(CCreateObjects* creator, int id, ay* blanks, string text)
    {
        ObjectBase word = FactoryManager.Factory.GetWordWithIdFactory().CreateWordWithIdData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        ((Word)word).Text = text;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// The fullest generic builder. It sets Id, then takes over blanks, then copies Text and the
    /// three position fields, then roots the word.
    /// </summary>
    internal static ay* CreateWordWithId(CCreateObjects* creator, int id, ay* blanks, string text, int row, int charposition, int token)
    {
        ObjectBase word = FactoryManager.Factory.GetWordWithIdFactory().CreateWordWithIdData();
        ((WordWithId)word).Id = id;

        ay* root;
        ay* result = null;
        IntPtr freeHandle;
        IntPtr blanksHandle;
        GCHandle blanksRoot;

        if (blanks != null)
        {
            blanksHandle = new IntPtr(*((Int32*)(blanks)));
            blanksRoot = (GCHandle)blanksHandle;
            ((WordWithBlanks)word).Blanks = (ObjectBase)blanksRoot.Target;
            freeHandle = new IntPtr(*((Int32*)(blanks)));
            GCHandle freeRoot = (GCHandle)freeHandle;
            freeRoot.Free();
            (*((Int32*)(blanks))) = 0;
            delete((void*)(blanks));
        }

        ((Word)word).Text = text;
        word.Row = row;
        word.CharPosition = charposition;
        word.Token = token;

        root = (ay*)@new(4u);
        bool rooted = false;
        try
        {
            if (root != null)
            {
                IntPtr handle = (IntPtr)GCHandle.Alloc(word);
                (*((Int32*)(root))) = handle.ToInt32();
                result = root;
            }
            rooted = true;
        }
        finally
        {
            if (!rooted)
            {
                delete((void*)(root));
            }
        }

        return result;
    }

    /// <summary>
    /// Roots an existing object in a block the caller already holds, and returns that same pointer.
    /// Root must be non-null. Whatever value was in the slot is overwritten without being freed.
    /// </summary>
    internal static ay* AttachObject(ay* root, ObjectBase target)
    {
        // A normal handle is used, so the target stays alive until ReleaseObject frees it.
        IntPtr handle = (IntPtr)GCHandle.Alloc(target);

        (*((Int32*)(root))) = handle.ToInt32();

        return root;
    }

    /// <summary>
    /// Frees the handle stored in a block and sets the slot to 0, but does not delete the block
    /// itself. The block can then be reused by AttachObject or passed to delete.
    /// DebuggerStepThrough makes the debugger step over this method.
    /// </summary>
    [DebuggerStepThrough()]
    internal static void ReleaseObject(ay* root)
    {
        // Root must point at a slot that holds a live handle. A slot already set to 0 makes the
        // GCHandle conversion below throw, so this method cannot be called twice on the same
        // block.
        IntPtr handle = new IntPtr(*((Int32*)(root)));

        GCHandle gcHandle = (GCHandle)handle;

        // Once the handle is freed, its object is kept alive only by other managed references,
        // such as a parent's Blanks property.
        gcHandle.Free();

        (*((Int32*)(root))) = 0;
        return;
    }

    /// <summary>
    /// Returns the object rooted in the block without releasing it, so it can be called any number
    /// of times before ReleaseObject. It throws on a zeroed slot, and it throws
    /// InvalidCastException if the target is not an ObjectBase.
    /// </summary>
    internal static ObjectBase GetObjectBase(ay* root)
    {
        IntPtr handle = new IntPtr(*((Int32*)(root)));

        GCHandle gcHandle = (GCHandle)handle;

        return (ObjectBase)gcHandle.Target;
    }

    /// <summary>
    /// Frees the handle stored in a collection block and sets its slot to 0. The block itself is
    /// not deleted.
    /// </summary>
    [DebuggerStepThrough()]
    internal static void ReleaseCollection(az* root)
    {
        // This uses the same first-Int32 layout as ReleaseObject, only with a different pointer
        // type, so the same live-handle precondition applies.
        IntPtr handle = new IntPtr(*((Int32*)(root)));

        GCHandle gcHandle = (GCHandle)handle;

        gcHandle.Free();

        (*((Int32*)(root))) = 0;
        return;
    }

    /// <summary>
    /// Reads back the collection rooted in the block and leaves the handle in place. The target
    /// must be an ObjectBaseCollection, or the cast throws.
    /// </summary>
    internal static ObjectBaseCollection GetCollection(az* root)
    {
        IntPtr handle = new IntPtr(*((Int32*)(root)));

        GCHandle gcHandle = (GCHandle)handle;

        return (ObjectBaseCollection)gcHandle.Target;
    }

    /// <summary>
    /// Passes a failure code on to the Afx throw routines.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        // This one specific code is checked first and sent to AfxThrowMemoryException. Every other
        // value goes straight to AfxThrowOleException.
        if (hr == -2147024882)
            AfxThrowMemoryException();

        AfxThrowOleException(hr);
    }
}
