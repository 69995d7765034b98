/*
 * Builds parser data objects (rule names, select conditions, string constants, untranslatable
 * string constants, subroutines and symbols) and passes them around as 4-byte native blocks, each
 * holding the int value of a GCHandle. Each builder asks FactoryManager.Factory for a fresh data
 * object. For every non-null child block, it reads the handle, stores the handle's target in the
 * matching property, frees the handle, zeroes the slot and deletes the block, so the children are
 * consumed. Plain values such as text, row, character position and token are copied onto the
 * object. Finally it allocates a new 4-byte block, fills it with a Normal GCHandle to the object
 * and returns it, so the caller owns that block and can pass it to another builder as a child.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Language.Parser.Factories;


internal unsafe partial class Module1
{

    /// <summary>
    /// Returns a block that owns a handle to a new RuleName built from the optional blanks child
    /// plus text, row, character position and token. When a blanks block is given it is consumed,
    /// and the caller must not read or pass it again. A null blanks leaves Blanks as the factory
    /// set it. A null return means the block allocation gave null.
    /// </summary>
    internal static ay* abt(CCreateObjects* b, ay* blanks, string text, int row, int charposition, int token)
    {
        global::Jalnora.Architecture.Language.Parser.Data.RuleName af;
        // The factory is asked on every call, so each returned block refers to its own RuleName
        // and no two calls share one.
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetRuleNameFactory().CreateRuleNameData();
        global::System.IntPtr pintdo;
        global::System.Runtime.InteropServices.GCHandle gc;
        ay* result;

        ay* af1;

        if (blanks != null)
        {
            // The first four bytes of a child block hold the handle value that a builder like
            // these wrote. A zero there makes the GCHandle conversion throw
            // InvalidOperationException before anything is assigned or freed.
            pintdo = new System.IntPtr(*(int*)blanks);
            gc = (GCHandle)pintdo;
            // Target is read and stored before the handle is freed, because after Free the handle
            // no longer reaches the object; from here on the property reference keeps the child
            // alive. A target that is not an ObjectBase throws InvalidCastException here, which
            // leaves the block and its handle untouched.
            af.Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc.Target));
            // The handle is rebuilt from the same four bytes. Both conversions name one handle, so
            // the Free below releases the Normal handle that the child's builder allocated exactly
            // once.
            global::System.IntPtr pintad = new global::System.IntPtr(*(int*)blanks);
            global::System.Runtime.InteropServices.GCHandle gchandleigt = (global::System.Runtime.InteropServices.GCHandle)pintad;
            gchandleigt.Free();
            *(int*)blanks = 0;
            // The slot was zeroed just before, so the memory being deleted no longer carries a
            // live handle value. After this the caller's pointer refers to freed memory and must
            // not be passed to a second builder.
            delete((void*)blanks);

        }

        // Text and the three numbers are copied as given with no check, so a null text or a
        // negative row or position is stored unchanged.
        af.Text = text;
        af.Row = row;
        af.CharPosition = charposition;
        af.Token = token;
        // Four bytes hold exactly one int, the handle value written below; for example, if Alloc
        // yields handle h, the block holds (int)h and nothing else.
        af1 = (ay*)@new(4u);
        // Only the handle allocation and its write into the block are guarded. If either throws,
        // the new block is deleted and the exception rethrown, so the caller never receives a
        // half-filled block, but the children consumed above stay consumed.
        try
        {
            if (af1 != null)
            {
                // A Normal handle keeps the object reachable from native memory without pinning
                // it. It lasts until a receiving builder frees it the way child blocks are freed
                // above.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af1 = (int)(pint.ToPointer());


                result = af1;
                return result;
            }
        }
        catch
        {
           delete(af1);
           throw;
        }
        // This is reached only when the block allocation gave null. The RuleName then has no
        // handle and is left to the garbage collector, and any child consumed above goes with it.
        result = null;
        return result;


    }
    /// <summary>
    /// Builds a SelectCondition whose only child is Condition, and returns a block owning a new
    /// handle to it. A non-null condition block is consumed; a null one leaves Condition as the
    /// factory set it.
    /// </summary>
    internal static ay* abu(CCreateObjects* b, ay* condition)
    {
        global::System.IntPtr pintad;
        global::System.Runtime.InteropServices.GCHandle gchandleigt;
        ay* result;
        ay* af10;
        global::Jalnora.Architecture.Language.Parser.Data.SelectCondition af;
        // Each call creates a new SelectCondition from the factory rather than reusing one.
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetSelectConditionFactory().CreateSelectConditionData();

        if (condition != null)
        {
            // The condition block is read as a single int, the handle value a builder stored in
            // it. A zero slot makes the conversion throw before Condition is set.
            pintad = new System.IntPtr(*(int*)condition);
            gchandleigt = (GCHandle)pintad;

            // Condition is typed as ObjectBase, so the target of any block whose handle points at
            // an ObjectBase is accepted. Any other target type throws InvalidCastException and
            // leaves the block intact.
            af.Condition = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gchandleigt.Target));


            global::System.IntPtr pintad1 = new global::System.IntPtr(*(int*)condition);
            global::System.Runtime.InteropServices.GCHandle gchandleigt1 = (global::System.Runtime.InteropServices.GCHandle)pintad1;
            // Freeing happens only after the target is stored in Condition, since the property
            // reference is then what keeps the child object alive.
            gchandleigt1.Free();
            *(int*)condition = 0;
            // The block is gone after this line, so a caller that passed the same block to two
            // builders would read freed memory on the second call.
            delete((void*)condition);

        }

        // The result block is allocated after the child is consumed, so even a null result means
        // the condition block has already been released.
        af10 = (ay*)@new(4u);
        try
        {
            if (af10 != null)
            {
                // The new Normal handle is what the returned four bytes carry. A later builder
                // that receives this block frees it in the same read, free, zero and delete
                // sequence.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af10 = (int)(pint.ToPointer());


                result = af10;
                return result;
            }
        }
        catch
        {
            // Reached if the handle allocation throws. Only the fresh block is deleted; the
            // SelectCondition is left to the garbage collector.
            delete(af10);
            throw;
        }
        // A null allocation falls through to here. The object built above gets no handle, and the
        // caller receives null instead of a block.
        result = null;
        return result;
    }
    /// <summary>
    /// Builds a SelectCondition with Condition, Expression and Punctuation children, consuming them
    /// in parameter order: condition, then expression, then punctuation. Each child may be null
    /// independently, and a null one leaves its property at the factory value.
    /// </summary>
    internal static ay* abu(CCreateObjects* b, ay* condition, ay* expression, ay* punctuation)
    {
        global::System.IntPtr pintad, pintad1, pintad3;
        global::System.Runtime.InteropServices.GCHandle gchandleigt, gchandleigt1, gchandleigt3;
        ay* result;
        ay* af10;
        global::Jalnora.Architecture.Language.Parser.Data.SelectCondition af;
        // The object is created before any child is read, so a failure while consuming children
        // leaves it unreferenced.
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetSelectConditionFactory().CreateSelectConditionData();

        if (condition != null)
        {
            pintad = new System.IntPtr(*(int*)condition);
            gchandleigt = (GCHandle)pintad;

            // Condition is consumed first. Later failures in this method do not restore it.
            af.Condition = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gchandleigt.Target));


            global::System.IntPtr pintad1Y = new global::System.IntPtr(*(int*)condition);
            global::System.Runtime.InteropServices.GCHandle gchandleigt1Y = (global::System.Runtime.InteropServices.GCHandle)pintad1Y;
            gchandleigt1Y.Free();
            *(int*)condition = 0;
            delete((void*)condition);

        }
        // Worked case: if expression's target is not an ObjectBase, the cast below throws after
        // condition was already freed and deleted. The expression and punctuation blocks are left
        // intact, so the caller still owns those two but not the first.
        if (expression != null)
        {
            pintad1 = new System.IntPtr(*(int*)expression);
            gchandleigt1 = (GCHandle)pintad1;

            // As with Condition, the target is stored before its handle is freed so the object
            // stays reachable through Expression.
            af.Expression = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gchandleigt1.Target));


            global::System.IntPtr pintad2 = new global::System.IntPtr(*(int*)expression);
            global::System.Runtime.InteropServices.GCHandle gchandleigt2 = (global::System.Runtime.InteropServices.GCHandle)pintad2;
            gchandleigt2.Free();
            *(int*)expression = 0;
            // The deleted expression block must not be reused, exactly as for condition above.
            delete((void*)expression);
        }
        // Punctuation is consumed last. A failure while converting it leaves condition and
        // expression already released.
        if (punctuation != null)
        {
            pintad3 = new System.IntPtr(*(int*)punctuation);
            gchandleigt3 = (GCHandle)pintad3;

            // Punctuation accepts any ObjectBase target, the same as the other two children.
            af.Punctuation = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gchandleigt3.Target));


            global::System.IntPtr pintad4X = new global::System.IntPtr(*(int*)punctuation);
            global::System.Runtime.InteropServices.GCHandle gchandleigt4X = (global::System.Runtime.InteropServices.GCHandle)pintad4X;
            gchandleigt4X.Free();
            *(int*)punctuation = 0;
            delete((void*)punctuation);
        }


        // The result block is allocated only after all three children are consumed. A null result
        // therefore still means every non-null child block has been freed and deleted.
        af10 = (ay*)@new(4u);
        try
        {
            if (af10 != null)
            {
                // The caller receives ownership of this one handle, which covers the whole
                // SelectCondition and its three child references.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af10 = (int)(pint.ToPointer());


                result = af10;
                return result;
            }
        }
        catch
        {
            // On failure only the new block is released. The consumed children remain referenced
            // by the unreachable SelectCondition and are collected with it.
            delete(af10);
            throw;
        }
        // Returned only when the four-byte allocation gave null.
        result = null;
        return result;

    }
    /// <summary>
    /// Does the same as the three-child SelectCondition builder and also records row, character
    /// position and token. The children are consumed in the same order with the same
    /// partial-failure behaviour.
    /// </summary>
    internal static ay* abu(CCreateObjects* b, ay* condition, ay* expression, ay* punctuation, int row, int charposition, int token)
    {
        global::System.IntPtr pintad, pintad1, pintad3;
        global::System.Runtime.InteropServices.GCHandle gchandleigt, gchandleigt1, gchandleigt3;
        ay* result;
        ay* af13;
        global::Jalnora.Architecture.Language.Parser.Data.SelectCondition af;
        // A fresh SelectCondition is taken from the factory; the position fields are filled only
        // after every child has been taken.
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetSelectConditionFactory().CreateSelectConditionData();


        if (condition != null)
        {
            pintad = new System.IntPtr(*(int*)condition);
            gchandleigt = (GCHandle)pintad;

            // Condition is set first, and its block is released before expression is even looked
            // at.
            af.Condition = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gchandleigt.Target));


            global::System.IntPtr pintad1Y = new global::System.IntPtr(*(int*)condition);
            global::System.Runtime.InteropServices.GCHandle gchandleigt1Y = (global::System.Runtime.InteropServices.GCHandle)pintad1Y;
            gchandleigt1Y.Free();
            *(int*)condition = 0;
            delete((void*)condition);

        }
        if (expression != null)
        {
            pintad1 = new System.IntPtr(*(int*)expression);
            gchandleigt1 = (GCHandle)pintad1;

            // Expression follows the same read, store, free, zero and delete sequence as
            // Condition.
            af.Expression = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gchandleigt1.Target));


            global::System.IntPtr pintad2 = new global::System.IntPtr(*(int*)expression);
            global::System.Runtime.InteropServices.GCHandle gchandleigt2 = (global::System.Runtime.InteropServices.GCHandle)pintad2;
            gchandleigt2.Free();
            *(int*)expression = 0;
            delete((void*)expression);
        }
        if (punctuation != null)
        {
            pintad3 = new System.IntPtr(*(int*)punctuation);
            gchandleigt3 = (GCHandle)pintad3;

            // Punctuation is the last child read. A bad handle here throws with the first two
            // children already consumed.
            af.Punctuation = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gchandleigt3.Target));


            global::System.IntPtr pintad4X = new global::System.IntPtr(*(int*)punctuation);
            global::System.Runtime.InteropServices.GCHandle gchandleigt4X = (global::System.Runtime.InteropServices.GCHandle)pintad4X;
            gchandleigt4X.Free();
            *(int*)punctuation = 0;
            delete((void*)punctuation);
        }


        // The position fields are written after the children, so a throwing child cast leaves them
        // unset on an object that is then discarded. The values are copied unchecked; for example,
        // row 0 and token -1 are stored as 0 and -1.
        af.Row = row;
        af.CharPosition = charposition;
        af.Token = token;

        // The four-byte block is requested only once the object is complete, so the handle always
        // refers to a fully set SelectCondition.
        af13 = (ay*)@new(4u);
        try
        {
            if (af13 != null)
            {
                // The object gets a Normal handle; the block returned below is its only native
                // reference.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af13 = (int)(pint.ToPointer());


                result = af13;
                return result;
            }
        }
        catch
        {
            // If the handle allocation throws, the new block is deleted and the exception passes
            // to the caller.
            delete(af13);
            throw;
        }
        // A null block allocation leaves the finished SelectCondition without a handle, and the
        // caller receives null.
        result = null;
        return result;
    }
    /// <summary>
    /// Builds a StringConstant carrying only the optional blanks child. Text, row, position and
    /// token stay as the factory set them.
    /// </summary>
    internal static ay* abv(CCreateObjects* b, ay* blanks)
    {
        global::Jalnora.Architecture.Language.Parser.Data.StringConstant af;
        // A new StringConstant is taken from the factory on each call.
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetStringConstantFactory().CreateStringConstantData();
        global::System.IntPtr pintdo;
        global::System.Runtime.InteropServices.GCHandle gc;
        ay* result;
        ay* af1;

        if (blanks != null)
        {
            pintdo = new System.IntPtr(*(int*)blanks);
            gc = (GCHandle)pintdo;
            // The blanks target is stored before its handle is freed; a target that is not an
            // ObjectBase throws and leaves the block untouched.
            af.Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc.Target));
            global::System.IntPtr pintad = new global::System.IntPtr(*(int*)blanks);
            global::System.Runtime.InteropServices.GCHandle gchandleigt = (global::System.Runtime.InteropServices.GCHandle)pintad;
            gchandleigt.Free();
            *(int*)blanks = 0;
            // The blanks block is deleted here, so the caller may not pass it again.
            delete((void*)blanks);

        }

        // The result block follows the same four-byte layout as the child blocks read above.
        af1 = (ay*)@new(4u);
        try
        {
            if (af1 != null)
            {
                // The handle written into the block is what a later builder will read back as a
                // child target.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af1 = (int)(pint.ToPointer());


                result = af1;
                return result;
            }
        }
        catch
        {
           delete(af1);
           throw;
        }
        // Reached when the four-byte allocation gave null. The StringConstant then has no handle.
        result = null;
        return result;

    }
    /// <summary>
    /// Builds a StringConstant from the optional blanks child and a text value, leaving the
    /// position fields at the factory values.
    /// </summary>
    internal static ay* abv(CCreateObjects* b, ay* blanks, string text)
    {
        global::Jalnora.Architecture.Language.Parser.Data.StringConstant af;
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetStringConstantFactory().CreateStringConstantData();
        global::System.IntPtr pintdo;
        global::System.Runtime.InteropServices.GCHandle gc;
        ay* result;
        ay* af1;

        if (blanks != null)
        {
            pintdo = new System.IntPtr(*(int*)blanks);
            gc = (GCHandle)pintdo;
            // Blanks is taken from the child's handle before that handle is freed below.
            af.Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc.Target));
            global::System.IntPtr pintad = new global::System.IntPtr(*(int*)blanks);
            global::System.Runtime.InteropServices.GCHandle gchandleigt = (global::System.Runtime.InteropServices.GCHandle)pintad;
            gchandleigt.Free();
            *(int*)blanks = 0;
            // After deletion the blanks pointer refers to freed memory.
            delete((void*)blanks);

        }

        // Text is stored exactly as passed; null or empty text is not rejected.
        af.Text = text;
        af1 = (ay*)@new(4u);
        try
        {
            if (af1 != null)
            {
                // This new Normal handle is the only link from native memory to the
                // StringConstant.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af1 = (int)(pint.ToPointer());


                result = af1;
                return result;
            }
        }
        catch
        {
           // Only the fresh block is released on failure; blanks has already been consumed.
           delete(af1);
           throw;
        }
        result = null;
        return result;

    }
    /// <summary>
    /// Builds a StringConstant with blanks, text and the row, character position and token values.
    /// It differs from the two-argument overload only by the three copied numbers.
    /// </summary>
    internal static ay* abv(CCreateObjects* b, ay* blanks, string text, int row, int charposition, int token)
    {
        global::Jalnora.Architecture.Language.Parser.Data.StringConstant af;
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetStringConstantFactory().CreateStringConstantData();
        global::System.IntPtr pintdo;
        global::System.Runtime.InteropServices.GCHandle gc;
        ay* result;
        ay* af1;

        if (blanks != null)
        {
            pintdo = new System.IntPtr(*(int*)blanks);
            gc = (GCHandle)pintdo;
            // A target that is not an ObjectBase throws InvalidCastException here, before the
            // blanks handle is freed.
            af.Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc.Target));
            global::System.IntPtr pintad = new global::System.IntPtr(*(int*)blanks);
            global::System.Runtime.InteropServices.GCHandle gchandleigt = (global::System.Runtime.InteropServices.GCHandle)pintad;
            gchandleigt.Free();
            *(int*)blanks = 0;
            delete((void*)blanks);

        }

        // Text and the position fields are all copied unchecked after the blanks child is
        // consumed.
        af.Text = text;
        af.Row = row;
        af.CharPosition = charposition;
        af.Token = token;
        // The block is requested only after every field is set, so the returned handle always
        // refers to a complete object.
        af1 = (ay*)@new(4u);
        try
        {
            if (af1 != null)
            {
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af1 = (int)(pint.ToPointer());


                result = af1;
                return result;
            }
        }
        catch
        {
           delete(af1);
           throw;
        }
        // A null block allocation leaves the built StringConstant without a handle, and the caller
        // receives null.
        result = null;
        return result;

    }
    /// <summary>
    /// Builds a StringConstantNoTranslatable carrying only the optional blanks child. It follows
    /// the same steps as the StringConstant builders but uses its own factory and data type.
    /// </summary>
    internal static ay* abw(CCreateObjects* b, ay* blanks)
    {
        global::Jalnora.Architecture.Language.Parser.Data.StringConstantNoTranslatable af;
        // The untranslatable string factory supplies a new object on each call.
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetStringConstantNoTranslatableFactory().CreateStringConstantNoTranslatableData();
        global::System.IntPtr pintdo;
        global::System.Runtime.InteropServices.GCHandle gc;
        ay* result;
        ay* af1;

        if (blanks != null)
        {
            pintdo = new System.IntPtr(*(int*)blanks);
            gc = (GCHandle)pintdo;
            // Blanks is stored before its handle is freed so the child stays reachable through the
            // property.
            af.Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc.Target));
            global::System.IntPtr pintad = new global::System.IntPtr(*(int*)blanks);
            global::System.Runtime.InteropServices.GCHandle gchandleigt = (global::System.Runtime.InteropServices.GCHandle)pintad;
            gchandleigt.Free();
            *(int*)blanks = 0;
            // The consumed blanks block is deleted and must not be passed to another builder.
            delete((void*)blanks);

        }

        af1 = (ay*)@new(4u);
        try
        {
            if (af1 != null)
            {
                // The new object gets a Normal handle whose int value becomes the block's content.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af1 = (int)(pint.ToPointer());


                result = af1;
                return result;
            }
        }
        catch
        {
           delete(af1);
           throw;
        }
        // Returned only when the four-byte allocation gave null.
        result = null;
        return result;

    }
    /// <summary>
    /// Builds a StringConstantNoTranslatable from the optional blanks child and a text value.
    /// </summary>
    internal static ay* abw(CCreateObjects* b, ay* blanks, string text)
    {
        global::Jalnora.Architecture.Language.Parser.Data.StringConstantNoTranslatable af;
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetStringConstantNoTranslatableFactory().CreateStringConstantNoTranslatableData();
        global::System.IntPtr pintdo;
        global::System.Runtime.InteropServices.GCHandle gc;
        ay* result;
        ay* af1;

        if (blanks != null)
        {
            pintdo = new System.IntPtr(*(int*)blanks);
            gc = (GCHandle)pintdo;
            // A zero slot or a target that is not an ObjectBase throws before the handle is freed,
            // so the block stays with the caller.
            af.Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc.Target));
            global::System.IntPtr pintad = new global::System.IntPtr(*(int*)blanks);
            global::System.Runtime.InteropServices.GCHandle gchandleigt = (global::System.Runtime.InteropServices.GCHandle)pintad;
            gchandleigt.Free();
            *(int*)blanks = 0;
            delete((void*)blanks);

        }

        // Text is copied as given, with no null or empty check.
        af.Text = text;
        af1 = (ay*)@new(4u);
        try
        {
            if (af1 != null)
            {
                // The handle is created only after Text is set, so any block holder sees the text
                // in place.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af1 = (int)(pint.ToPointer());


                result = af1;
                return result;
            }
        }
        catch
        {
           // If the handle allocation throws, the new block is deleted and the exception rethrown.
           delete(af1);
           throw;
        }
        result = null;
        return result;

    }
    /// <summary>
    /// Builds a StringConstantNoTranslatable with blanks, text, row, character position and token,
    /// mirroring the six-argument StringConstant builder.
    /// </summary>
    internal static ay* abw(CCreateObjects* b, ay* blanks, string text, int row, int charposition, int token)
    {
        global::Jalnora.Architecture.Language.Parser.Data.StringConstantNoTranslatable af;
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetStringConstantNoTranslatableFactory().CreateStringConstantNoTranslatableData();
        global::System.IntPtr pintdo;
        global::System.Runtime.InteropServices.GCHandle gc;
        ay* result;
        ay* af1;

        if (blanks != null)
        {
            pintdo = new System.IntPtr(*(int*)blanks);
            gc = (GCHandle)pintdo;
            // The blanks child is read through its handle and stored before that handle is
            // released.
            af.Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc.Target));
            global::System.IntPtr pintad = new global::System.IntPtr(*(int*)blanks);
            global::System.Runtime.InteropServices.GCHandle gchandleigt = (global::System.Runtime.InteropServices.GCHandle)pintad;
            gchandleigt.Free();
            *(int*)blanks = 0;
            delete((void*)blanks);

        }

        // Text and position values are copied after blanks is consumed and are not validated.
        af.Text = text;
        af.Row = row;
        af.CharPosition = charposition;
        af.Token = token;
        af1 = (ay*)@new(4u);
        try
        {
            if (af1 != null)
            {
                // The finished object is wrapped in a Normal handle for the returned block.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af1 = (int)(pint.ToPointer());


                result = af1;
                return result;
            }
        }
        catch
        {
           delete(af1);
           throw;
        }
        // A null block allocation leaves the object without a handle, and the caller receives
        // null.
        result = null;
        return result;

    }
    /// <summary>
    /// Builds a Subroutine from a body collection and an end object, consuming both blocks. Body
    /// arrives as an az* block whose handle targets an ObjectBaseCollection, while end is an ay*
    /// block holding an ObjectBase.
    /// </summary>
    internal static ay* abx(CCreateObjects* b, az* body, ay* end)
    {
        global::Jalnora.Architecture.Language.Parser.Data.Subroutine af;
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetSubroutineFactory().CreateSubroutineData();
        global::System.IntPtr pintdo;
        global::System.Runtime.InteropServices.GCHandle gc;
        global::System.IntPtr pintad;
        global::System.Runtime.InteropServices.GCHandle gchandleigt;
        ay* result;
        ay* af1;

        if (body != null)
        {
            // The body block uses the same four-byte handle layout as the ay* blocks.
            pintad = new System.IntPtr(*(int*)body);
            gchandleigt = (GCHandle)pintad;
            // The cast requires a collection. A target that is not an ObjectBaseCollection throws
            // InvalidCastException and leaves the body block untouched.
            af.Body = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(gchandleigt.Target));
            global::System.IntPtr pintad1 = new global::System.IntPtr(*(int*)body);
            global::System.Runtime.InteropServices.GCHandle gchandleigt1z = (global::System.Runtime.InteropServices.GCHandle)pintad1;
            gchandleigt1z.Free();
            *(int*)body = 0;
            // Body is consumed before end is read, so a failure on end leaves body already
            // released.
            delete((void*)body);

        }
        // A null end leaves End at the factory value, and the same holds for a null body.
        if (end != null)
        {
            pintdo = new System.IntPtr(*(int*)end);
            gc = (GCHandle)pintdo;
            // End is stored as a single ObjectBase before its handle is freed.
            af.End = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc.Target));
            global::System.IntPtr pintad1y = new global::System.IntPtr(*(int*)end);
            global::System.Runtime.InteropServices.GCHandle gchandleigt1y = (global::System.Runtime.InteropServices.GCHandle)pintad1y;
            gchandleigt1y.Free();
            *(int*)end = 0;
            delete((void*)end);
        }

        // The result block is allocated after both children are consumed.
        af1 = (ay*)@new(4u);
        try
        {
            if (af1 != null)
            {
                // One Normal handle covers the Subroutine together with the body and end
                // references it now holds.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af1 = (int)(pint.ToPointer());


                result = af1;
                return result;
            }
        }
        catch
        {
           delete(af1);
           throw;
        }
        // Returned only when the four-byte allocation gave null; both children are already gone by
        // then.
        result = null;
        return result;


    }
    /// <summary>
    /// Builds a Subroutine with body, end and a parameters collection, consuming them in that
    /// order.
    /// </summary>
    internal static ay* abx(CCreateObjects* b, az* body, ay* end, az* parameters)
    {
        global::Jalnora.Architecture.Language.Parser.Data.Subroutine af;
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetSubroutineFactory().CreateSubroutineData();
        global::System.IntPtr pintad4, pintdo4;
        global::System.Runtime.InteropServices.GCHandle gchandleigt4, gc4;
        global::System.IntPtr pintdo5;
        global::System.Runtime.InteropServices.GCHandle gc5;
        ay* result;
        ay* af6;

        if (body != null)
        {
            pintad4 = new System.IntPtr(*(int*)body);
            gchandleigt4 = (GCHandle)pintad4;
            // Body is consumed first. Later failures, including a bad parameters block, do not
            // restore it.
            af.Body = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(gchandleigt4.Target));
            global::System.IntPtr pintad5X = new global::System.IntPtr(*(int*)body);
            global::System.Runtime.InteropServices.GCHandle gchandleigt5X = (global::System.Runtime.InteropServices.GCHandle)pintad5X;
            gchandleigt5X.Free();
            *(int*)body = 0;
            delete((void*)body);

        }
        if (end != null)
        {
            pintdo4 = new System.IntPtr(*(int*)end);
            gc4 = (GCHandle)pintdo4;
            // End is released before parameters is touched.
            af.End = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc4.Target));
            global::System.IntPtr pintdo5Z = new global::System.IntPtr(*(int*)end);
            global::System.Runtime.InteropServices.GCHandle gc5Z = (global::System.Runtime.InteropServices.GCHandle)pintdo5Z;
            gc5Z.Free();
            *(int*)end = 0;
            delete((void*)end);
        }
        // Parameters is an az* block like body; null leaves Parameters at the factory value.
        if (parameters != null)
        {
            pintdo5 = new System.IntPtr(*(int*)parameters);
            gc5 = (GCHandle)pintdo5;
            // Parameters must target an ObjectBaseCollection; anything else throws here with body
            // and end already consumed.
            af.Parameters = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(gc5.Target));
            global::System.IntPtr pintdo5z = new global::System.IntPtr(*(int*)parameters);
            global::System.Runtime.InteropServices.GCHandle gc5z = (global::System.Runtime.InteropServices.GCHandle)pintdo5z;
            gc5z.Free();
            *(int*)parameters = 0;
            delete((void*)parameters);

        }

        // The result block is allocated only once all three children are taken.
        af6 = (ay*)@new(4u);
        try
        {
            if (af6 != null)
            {
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af6 = (int)(pint.ToPointer());


                result = af6;
                return result;
            }
        }
        catch
        {
           // On failure only the new block is deleted; the consumed children go with the
           // unreachable Subroutine.
           delete(af6);
           throw;
        }
        result = null;
        return result;
    }
    /// <summary>
    /// Builds a Subroutine from body, end, parameters and name, consuming the four child blocks in
    /// parameter order.
    /// </summary>
    internal static ay* abx(CCreateObjects* b, az* body, ay* end, az* parameters, ay* name)
    {
        global::Jalnora.Architecture.Language.Parser.Data.Subroutine af;
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetSubroutineFactory().CreateSubroutineData();
        global::System.IntPtr pintad4, pintdo4;
        global::System.Runtime.InteropServices.GCHandle gchandleigt4, gc4;
        global::System.IntPtr pintdo5;
        global::System.Runtime.InteropServices.GCHandle gc5;
        global::System.IntPtr pintdo6;
        global::System.Runtime.InteropServices.GCHandle gc6;
        ay* result;
        ay* af7;

        if (body != null)
        {
            pintad4 = new System.IntPtr(*(int*)body);
            gchandleigt4 = (GCHandle)pintad4;
            // Body is taken first as a collection, before any other child is read.
            af.Body = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(gchandleigt4.Target));
            global::System.IntPtr pintad5X = new global::System.IntPtr(*(int*)body);
            global::System.Runtime.InteropServices.GCHandle gchandleigt5X = (global::System.Runtime.InteropServices.GCHandle)pintad5X;
            gchandleigt5X.Free();
            *(int*)body = 0;
            delete((void*)body);

        }
        if (end != null)
        {
            pintdo4 = new System.IntPtr(*(int*)end);
            gc4 = (GCHandle)pintdo4;
            // End is stored as an ObjectBase before its handle is freed.
            af.End = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc4.Target));
            global::System.IntPtr pintdo5Z = new global::System.IntPtr(*(int*)end);
            global::System.Runtime.InteropServices.GCHandle gc5Z = (global::System.Runtime.InteropServices.GCHandle)pintdo5Z;
            gc5Z.Free();
            *(int*)end = 0;
            delete((void*)end);
        }
        if (parameters != null)
        {
            pintdo5 = new System.IntPtr(*(int*)parameters);
            gc5 = (GCHandle)pintdo5;
            // Parameters is taken as a collection and released before name is read.
            af.Parameters = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(gc5.Target));
            global::System.IntPtr pintdo5z = new global::System.IntPtr(*(int*)parameters);
            global::System.Runtime.InteropServices.GCHandle gc5z = (global::System.Runtime.InteropServices.GCHandle)pintdo5z;
            gc5z.Free();
            *(int*)parameters = 0;
            delete((void*)parameters);

        }
        // Name is the last child read. A bad handle here throws with the other three children
        // already consumed.
        if (name != null)
        {
            pintdo6 = new System.IntPtr(*(int*)name);
            gc6 = (GCHandle)pintdo6;
            // Name is typed as ObjectBase, so any wrapped parser object is accepted as the
            // subroutine's name.
            af.Name = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc6.Target));
            global::System.IntPtr pintdo6y = new global::System.IntPtr(*(int*)name);
            global::System.Runtime.InteropServices.GCHandle gc6y = (global::System.Runtime.InteropServices.GCHandle)pintdo6y;
            gc6y.Free();
            *(int*)name = 0;
            delete((void*)name);
        }


        // The result block is allocated after all four children are consumed.
        af7 = (ay*)@new(4u);
        try
        {
            if (af7 != null)
            {
                // The new Normal handle is the only native reference to the finished Subroutine.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af7 = (int)(pint.ToPointer());


                result = af7;
                return result;
            }
        }
        catch
        {
           delete(af7);
           throw;
        }
        // A null block allocation means every given child has been released but no result block
        // exists.
        result = null;
        return result;
    }
    /// <summary>
    /// Builds a Subroutine with body, end, parameters and name, plus row, character position and
    /// token. It consumes the children in the same order as the five-argument overload.
    /// </summary>
    internal static ay* abx(CCreateObjects* b, az* body, ay* end, az* parameters, ay* name, int row, int charposition, int token)
    {
        global::Jalnora.Architecture.Language.Parser.Data.Subroutine af;
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetSubroutineFactory().CreateSubroutineData();
        global::System.IntPtr pintad4, pintdo4;
        global::System.Runtime.InteropServices.GCHandle gchandleigt4, gc4;
        global::System.IntPtr pintdo5;
        global::System.Runtime.InteropServices.GCHandle gc5;
        global::System.IntPtr pintdo6;
        global::System.Runtime.InteropServices.GCHandle gc6;
        ay* result;
        ay* af7;

        if (body != null)
        {
            pintad4 = new System.IntPtr(*(int*)body);
            gchandleigt4 = (GCHandle)pintad4;
            // Body is taken as an ObjectBaseCollection and its block released before the next
            // child is read.
            af.Body = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(gchandleigt4.Target));
            global::System.IntPtr pintad5X = new global::System.IntPtr(*(int*)body);
            global::System.Runtime.InteropServices.GCHandle gchandleigt5X = (global::System.Runtime.InteropServices.GCHandle)pintad5X;
            gchandleigt5X.Free();
            *(int*)body = 0;
            delete((void*)body);

        }
        if (end != null)
        {
            pintdo4 = new System.IntPtr(*(int*)end);
            gc4 = (GCHandle)pintdo4;
            // End follows the same read, store, free, zero and delete sequence.
            af.End = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc4.Target));
            global::System.IntPtr pintdo5Z = new global::System.IntPtr(*(int*)end);
            global::System.Runtime.InteropServices.GCHandle gc5Z = (global::System.Runtime.InteropServices.GCHandle)pintdo5Z;
            gc5Z.Free();
            *(int*)end = 0;
            delete((void*)end);
        }
        if (parameters != null)
        {
            pintdo5 = new System.IntPtr(*(int*)parameters);
            gc5 = (GCHandle)pintdo5;
            // Parameters is the second collection child and is released before name.
            af.Parameters = ((Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection)(gc5.Target));
            global::System.IntPtr pintdo5z = new global::System.IntPtr(*(int*)parameters);
            global::System.Runtime.InteropServices.GCHandle gc5z = (global::System.Runtime.InteropServices.GCHandle)pintdo5z;
            gc5z.Free();
            *(int*)parameters = 0;
            delete((void*)parameters);

        }
        if (name != null)
        {
            pintdo6 = new System.IntPtr(*(int*)name);
            gc6 = (GCHandle)pintdo6;
            // Name is the last child consumed; a bad cast here throws before any position field is
            // set.
            af.Name = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc6.Target));
            global::System.IntPtr pintdo6y = new global::System.IntPtr(*(int*)name);
            global::System.Runtime.InteropServices.GCHandle gc6y = (global::System.Runtime.InteropServices.GCHandle)pintdo6y;
            gc6y.Free();
            *(int*)name = 0;
            delete((void*)name);
        }


        // The position values are copied unchecked after all children are consumed.
        af.Row = row;
        af.CharPosition = charposition;
        af.Token = token;

        // The block is requested only after the Subroutine is fully populated.
        af7 = (ay*)@new(4u);
        try
        {
            if (af7 != null)
            {
                // This handle is what a later builder or consumer reads back through the returned
                // block.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af7 = (int)(pint.ToPointer());


                result = af7;
                return result;
            }
        }
        catch
        {
           delete(af7);
           throw;
        }
        // Returned only when the four-byte allocation gave null.
        result = null;
        return result;
    }
    /// <summary>
    /// Builds a Symbol carrying only the optional blanks child, leaving its other fields at the
    /// factory values.
    /// </summary>
    internal static ay* aby(CCreateObjects* b, ay* blanks)
    {
        global::Jalnora.Architecture.Language.Parser.Data.Symbol af;
        // A new Symbol is taken from the factory on each call.
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetSymbolFactory().CreateSymbolData();
        global::System.IntPtr pintdo;
        global::System.Runtime.InteropServices.GCHandle gc;
        ay* result;
        ay* af1;

        if (blanks != null)
        {
            pintdo = new System.IntPtr(*(int*)blanks);
            gc = (GCHandle)pintdo;
            // The blanks target is stored before its handle is freed; a target that is not an
            // ObjectBase throws and leaves the block untouched.
            af.Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc.Target));
            global::System.IntPtr pintad = new global::System.IntPtr(*(int*)blanks);
            global::System.Runtime.InteropServices.GCHandle gchandleigt = (global::System.Runtime.InteropServices.GCHandle)pintad;
            gchandleigt.Free();
            *(int*)blanks = 0;
            // The blanks pointer refers to freed memory after this line.
            delete((void*)blanks);

        }

        af1 = (ay*)@new(4u);
        try
        {
            if (af1 != null)
            {
                // The Symbol is wrapped in a Normal handle whose value fills the returned block.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af1 = (int)(pint.ToPointer());


                result = af1;
                return result;
            }
        }
        catch
        {
           delete(af1);
           throw;
        }
        // A null block allocation leaves the Symbol without a handle, and the caller receives
        // null.
        result = null;
        return result;

    }
    /// <summary>
    /// Builds a Symbol from the optional blanks child and a text value, consuming blanks when it is
    /// given.
    /// </summary>
    internal static ay* aby(CCreateObjects* b, ay* blanks, string text)
    {
        global::Jalnora.Architecture.Language.Parser.Data.Symbol af;
        af = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetSymbolFactory().CreateSymbolData();
        global::System.IntPtr pintdo;
        global::System.Runtime.InteropServices.GCHandle gc;
        ay* result;
        ay* af1;

        if (blanks != null)
        {
            pintdo = new System.IntPtr(*(int*)blanks);
            gc = (GCHandle)pintdo;
            // Blanks is taken from the child's handle before that handle is freed below.
            af.Blanks = ((Jalnora.Architecture.Language.Parser.Data.ObjectBase)(gc.Target));
            global::System.IntPtr pintad = new global::System.IntPtr(*(int*)blanks);
            global::System.Runtime.InteropServices.GCHandle gchandleigt = (global::System.Runtime.InteropServices.GCHandle)pintad;
            gchandleigt.Free();
            *(int*)blanks = 0;
            delete((void*)blanks);

        }

        // Text is stored as passed, with no null or empty check.
        af.Text = text;
        af1 = (ay*)@new(4u);
        try
        {
            if (af1 != null)
            {
                // The handle is created after Text is set, so a holder of the block sees the
                // finished Symbol.
                global::System.IntPtr pint = (global::System.IntPtr)GCHandle.Alloc(af, System.Runtime.InteropServices.GCHandleType.Normal);
                *(int*)af1 = (int)(pint.ToPointer());


                result = af1;
                return result;
            }
        }
        catch
        {
           // If the handle allocation throws, the new block is deleted and the exception rethrown;
           // blanks stays consumed.
           delete(af1);
           throw;
        }
        // Returned only when the four-byte allocation gave null.
        result = null;
        return result;

    }
}
