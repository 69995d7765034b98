/*
 * Builds parser data objects for native callers, which reach each managed object through a small
 * native block: a 4-byte slot holding a GCHandle. WrapObject puts a new object behind such a
 * block. GetTarget reads the object back, and DestroyObjectRoot or DestroyCollectionRoot free the
 * handle and, optionally, the block. Each Create method gets a fresh object from
 * FactoryManager.Factory, moves each non-null child block's object into a property, and then
 * releases that block. It then sets plain values and returns a new block for the result. The
 * caller gives up every block it passes in and owns the one it gets back.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [System.Runtime.CompilerServices.SpecialName()]
    internal static unsafe std._Container_base_aux* AssignContainerBase(std._Container_base_aux* self, std._Container_base_aux* other)
    {
        // Nothing is read from other; the same self pointer is returned unchanged.
        return self;
    }

    internal static unsafe sbyte* LogicErrorWhat(std.logic_error* self)
    {
        // Passes the address 12 bytes past the start of the object to ank and returns ank's
        // result; RuntimeErrorWhat uses the same offset.
        return ank((std.aj*)((byte*)self + 12));
    }

    internal static unsafe sbyte* RuntimeErrorWhat(std.runtime_error* self)
    {
        return ank((std.aj*)((byte*)self + 12));
    }

    internal static unsafe void RegisterExitHandler()
    {
        // Hands OnProcessExit to _atexit_m. OnProcessExit has an empty body, so nothing is done at
        // exit through this registration.
        _atexit_m(&OnProcessExit);
    }

    internal static void OnProcessExit()
    {
    }

    internal static unsafe CCreateObjects* ConstructCreateObjects(CCreateObjects* self)
    {
        // No fields are written; the pointer is returned as passed, and DestroyCreateObjects
        // likewise does nothing.
        return self;
    }

    internal static unsafe void DestroyCreateObjects(CCreateObjects* self)
    {
    }

    private static unsafe object GetTarget(void* root)
    {
        // Reads the 4-byte slot as an int and turns it back into a GCHandle. The handle stays
        // allocated, so reading alone leaves the block live until DestroyObjectRoot or
        // DestroyCollectionRoot is called on it.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
        return handle.Target;
    }

    private static unsafe ay* WrapObject(object value)
    {
        // Allocates the 4-byte block that will carry the handle. If allocation returns null, the
        // method returns null without allocating any handle.
        ay* root = (ay*)@new(4u);
        bool done = false;
        try
        {
            if (root == null)
            {
                // Marks the path as done so the finally block does not call delete on the null
                // pointer.
                done = true;
                return null;
            }
            *(int*)root = (int)(IntPtr)GCHandle.Alloc(value);
            // Reached only after GCHandle.Alloc succeeded. If Alloc throws, done stays false and
            // the finally block deletes the block so it is not leaked.
            done = true;
            return root;
        }
        finally
        {
            if (!done)
                delete(root);
        }
    }

    internal static unsafe ay* CreateArithmeticOperation(CCreateObjects* self, ay* firstoper, ay* symoper, ay* secondoper)
    {
        // Each non-null block is read with GetTarget before it is released; releasing first would
        // free the handle that GetTarget needs. A null pointer leaves that property as the factory
        // created it.
        ArithmeticOperation operation = FactoryManager.Factory.GetArithmeticOperationFactory().CreateArithmeticOperationData();
        if (firstoper != null)
        {
            operation.FirstOper = (ObjectBase)GetTarget(firstoper);
            // Releasing consumes the caller's block: the handle is freed and, with flag bit 0 set,
            // the memory is deleted, so firstoper must not be used afterwards. If a later cast
            // throws InvalidCastException, blocks already handled stay released and later ones are
            // untouched.
            DestroyObjectRoot(firstoper, 1u);
        }
        if (symoper != null)
        {
            operation.SymOper = (ObjectBase)GetTarget(symoper);
            DestroyObjectRoot(symoper, 1u);
        }
        if (secondoper != null)
        {
            operation.SecondOper = (ObjectBase)GetTarget(secondoper);
            DestroyObjectRoot(secondoper, 1u);
        }
        // Example: with firstoper and secondoper set and symoper null, two blocks are released and
        // SymOper keeps its factory value. One new block is returned, which the caller must later
        // release.
        return WrapObject(operation);
    }

    internal static unsafe void* DestroyObjectRoot(ay* root, uint flags)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
        // Freeing the handle means this block no longer keeps the object alive; the slot is then
        // zeroed so it holds no stale handle value.
        handle.Free();
        *(int*)root = 0;
        // Bit 0 of flags decides whether the block itself is deleted, and every Create call here
        // passes 1. The original address is returned either way and no longer points to live
        // memory once deleted.
        if ((flags & 1u) != 0u)
            delete(root);
        return root;
    }

    internal static unsafe ay* CreateArithmeticOperation(CCreateObjects* self, ay* firstoper, ay* symoper, ay* secondoper, int row, int charposition, int token)
    {
        // Same steps as the three-operand overload; the position values are only added afterwards.
        ArithmeticOperation operation = FactoryManager.Factory.GetArithmeticOperationFactory().CreateArithmeticOperationData();
        if (firstoper != null)
        {
            operation.FirstOper = (ObjectBase)GetTarget(firstoper);
            DestroyObjectRoot(firstoper, 1u);
        }
        if (symoper != null)
        {
            operation.SymOper = (ObjectBase)GetTarget(symoper);
            DestroyObjectRoot(symoper, 1u);
        }
        if (secondoper != null)
        {
            operation.SecondOper = (ObjectBase)GetTarget(secondoper);
            DestroyObjectRoot(secondoper, 1u);
        }
        // row, charposition and token are copied as given, with no range check.
        operation.Row = row;
        operation.CharPosition = charposition;
        operation.Token = token;
        return WrapObject(operation);
    }

    internal static unsafe ay* CreateArrayName(CCreateObjects* self, ay* openparenthesis, az* parameters, ay* closeparenthesis)
    {
        // Same pattern as CreateArithmeticOperation, except parameters arrives in a
        // collection-holding block.
        ArrayName arrayName = FactoryManager.Factory.GetArrayNameFactory().CreateArrayNameData();
        if (openparenthesis != null)
        {
            arrayName.OpenParenthesis = (ObjectBase)GetTarget(openparenthesis);
            DestroyObjectRoot(openparenthesis, 1u);
        }
        if (parameters != null)
        {
            // The parameters target is cast to ObjectBaseCollection, so a block holding a plain
            // ObjectBase fails here with InvalidCastException. It is released with
            // DestroyCollectionRoot.
            arrayName.Parameters = (ObjectBaseCollection)GetTarget(parameters);
            DestroyCollectionRoot(parameters, 1u);
        }
        if (closeparenthesis != null)
        {
            arrayName.CloseParenthesis = (ObjectBase)GetTarget(closeparenthesis);
            DestroyObjectRoot(closeparenthesis, 1u);
        }
        return WrapObject(arrayName);
    }

    internal static unsafe void* DestroyCollectionRoot(az* root, uint flags)
    {
        // Same steps as DestroyObjectRoot for the collection-holding block type: free the handle,
        // zero the slot, and delete the block when bit 0 of flags is set.
        GCHandle handle = (GCHandle)new IntPtr(*(int*)root);
        handle.Free();
        *(int*)root = 0;
        if ((flags & 1u) != 0u)
            delete(root);
        return root;
    }

    internal static unsafe ay* CreateArrayName(CCreateObjects* self, ay* openparenthesis, az* parameters, ay* closeparenthesis, int id)
    {
        ArrayName arrayName = FactoryManager.Factory.GetArrayNameFactory().CreateArrayNameData();
        if (openparenthesis != null)
        {
            arrayName.OpenParenthesis = (ObjectBase)GetTarget(openparenthesis);
            DestroyObjectRoot(openparenthesis, 1u);
        }
        if (parameters != null)
        {
            arrayName.Parameters = (ObjectBaseCollection)GetTarget(parameters);
            DestroyCollectionRoot(parameters, 1u);
        }
        if (closeparenthesis != null)
        {
            arrayName.CloseParenthesis = (ObjectBase)GetTarget(closeparenthesis);
            DestroyObjectRoot(closeparenthesis, 1u);
        }
        // id is stored exactly as passed; no child block is involved.
        arrayName.Id = id;
        return WrapObject(arrayName);
    }

    internal static unsafe ay* CreateArrayName(CCreateObjects* self, ay* openparenthesis, az* parameters, ay* closeparenthesis, int id, ay* blanks)
    {
        ArrayName arrayName = FactoryManager.Factory.GetArrayNameFactory().CreateArrayNameData();
        if (openparenthesis != null)
        {
            arrayName.OpenParenthesis = (ObjectBase)GetTarget(openparenthesis);
            DestroyObjectRoot(openparenthesis, 1u);
        }
        if (parameters != null)
        {
            arrayName.Parameters = (ObjectBaseCollection)GetTarget(parameters);
            DestroyCollectionRoot(parameters, 1u);
        }
        if (closeparenthesis != null)
        {
            arrayName.CloseParenthesis = (ObjectBase)GetTarget(closeparenthesis);
            DestroyObjectRoot(closeparenthesis, 1u);
        }
        arrayName.Id = id;
        // blanks is optional: null leaves Blanks at its factory value and consumes nothing.
        if (blanks != null)
        {
            arrayName.Blanks = (ObjectBase)GetTarget(blanks);
            DestroyObjectRoot(blanks, 1u);
        }
        return WrapObject(arrayName);
    }

    internal static unsafe ay* CreateArrayName(CCreateObjects* self, ay* openparenthesis, az* parameters, ay* closeparenthesis, int id, ay* blanks, string text)
    {
        ArrayName arrayName = FactoryManager.Factory.GetArrayNameFactory().CreateArrayNameData();
        if (openparenthesis != null)
        {
            arrayName.OpenParenthesis = (ObjectBase)GetTarget(openparenthesis);
            DestroyObjectRoot(openparenthesis, 1u);
        }
        if (parameters != null)
        {
            arrayName.Parameters = (ObjectBaseCollection)GetTarget(parameters);
            DestroyCollectionRoot(parameters, 1u);
        }
        if (closeparenthesis != null)
        {
            arrayName.CloseParenthesis = (ObjectBase)GetTarget(closeparenthesis);
            DestroyObjectRoot(closeparenthesis, 1u);
        }
        arrayName.Id = id;
        if (blanks != null)
        {
            arrayName.Blanks = (ObjectBase)GetTarget(blanks);
            DestroyObjectRoot(blanks, 1u);
        }
        // text is assigned even when null, replacing whatever the factory set.
        arrayName.Text = text;
        return WrapObject(arrayName);
    }

    internal static unsafe ay* CreateArrayName(CCreateObjects* self, ay* openparenthesis, az* parameters, ay* closeparenthesis, int id, ay* blanks, string text, int row, int charposition, int token)
    {
        // The widest ArrayName overload: it consumes up to five caller blocks, then sets Text and
        // the three position values.
        ArrayName arrayName = FactoryManager.Factory.GetArrayNameFactory().CreateArrayNameData();
        if (openparenthesis != null)
        {
            arrayName.OpenParenthesis = (ObjectBase)GetTarget(openparenthesis);
            DestroyObjectRoot(openparenthesis, 1u);
        }
        if (parameters != null)
        {
            arrayName.Parameters = (ObjectBaseCollection)GetTarget(parameters);
            DestroyCollectionRoot(parameters, 1u);
        }
        if (closeparenthesis != null)
        {
            arrayName.CloseParenthesis = (ObjectBase)GetTarget(closeparenthesis);
            DestroyObjectRoot(closeparenthesis, 1u);
        }
        arrayName.Id = id;
        if (blanks != null)
        {
            arrayName.Blanks = (ObjectBase)GetTarget(blanks);
            DestroyObjectRoot(blanks, 1u);
        }
        arrayName.Text = text;
        arrayName.Row = row;
        arrayName.CharPosition = charposition;
        arrayName.Token = token;
        return WrapObject(arrayName);
    }

    internal static unsafe ay* CreateAssignment(CCreateObjects* self, ay* target, ay* operatorsymbol, ay* expression)
    {
        // Same consume-then-wrap pattern for Assignment. For example, passing three non-null
        // blocks releases all three and returns one new block.
        Assignment assignment = FactoryManager.Factory.GetAssignmentFactory().CreateAssignmentData();
        if (target != null)
        {
            assignment.Target = (ObjectBase)GetTarget(target);
            DestroyObjectRoot(target, 1u);
        }
        if (operatorsymbol != null)
        {
            assignment.OperatorSymbol = (ObjectBase)GetTarget(operatorsymbol);
            DestroyObjectRoot(operatorsymbol, 1u);
        }
        if (expression != null)
        {
            assignment.Expression = (ObjectBase)GetTarget(expression);
            DestroyObjectRoot(expression, 1u);
        }
        return WrapObject(assignment);
    }

    internal static unsafe ay* CreateAssignment(CCreateObjects* self, ay* target, ay* operatorsymbol, ay* expression, int row, int charposition, int token)
    {
        Assignment assignment = FactoryManager.Factory.GetAssignmentFactory().CreateAssignmentData();
        if (target != null)
        {
            assignment.Target = (ObjectBase)GetTarget(target);
            DestroyObjectRoot(target, 1u);
        }
        if (operatorsymbol != null)
        {
            assignment.OperatorSymbol = (ObjectBase)GetTarget(operatorsymbol);
            DestroyObjectRoot(operatorsymbol, 1u);
        }
        if (expression != null)
        {
            assignment.Expression = (ObjectBase)GetTarget(expression);
            DestroyObjectRoot(expression, 1u);
        }
        assignment.Row = row;
        assignment.CharPosition = charposition;
        assignment.Token = token;
        return WrapObject(assignment);
    }

    internal static unsafe ay* CreateAttributeName(CCreateObjects* self, int id)
    {
        AttributeName attributeName = FactoryManager.Factory.GetAttributeNameFactory().CreateAttributeNameData();
        // This overload takes no caller blocks, so the only allocation is the returned block.
        attributeName.Id = id;
        return WrapObject(attributeName);
    }

    internal static unsafe ay* CreateAttributeName(CCreateObjects* self, int id, ay* blanks)
    {
        AttributeName attributeName = FactoryManager.Factory.GetAttributeNameFactory().CreateAttributeNameData();
        attributeName.Id = id;
        // A non-null blanks block is read and released exactly like the child blocks of the other
        // Create methods.
        if (blanks != null)
        {
            attributeName.Blanks = (ObjectBase)GetTarget(blanks);
            DestroyObjectRoot(blanks, 1u);
        }
        return WrapObject(attributeName);
    }

    internal static unsafe ay* CreateAttributeName(CCreateObjects* self, int id, ay* blanks, string text)
    {
        AttributeName attributeName = FactoryManager.Factory.GetAttributeNameFactory().CreateAttributeNameData();
        attributeName.Id = id;
        if (blanks != null)
        {
            attributeName.Blanks = (ObjectBase)GetTarget(blanks);
            DestroyObjectRoot(blanks, 1u);
        }
        // text is copied as given, null included, after blanks has been handled.
        attributeName.Text = text;
        return WrapObject(attributeName);
    }
}
