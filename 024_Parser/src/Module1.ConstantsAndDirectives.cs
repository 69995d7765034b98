/*
 * Builds parse-tree nodes for constants, date constants, directives, directive blocks, element
 * groups and group inserts, and hands them back through raw pointers. Child nodes and collections
 * arrive as pointers to 4-byte cells whose int value is a GCHandle. Each non-null cell is
 * unwrapped into a property of a fresh node from FactoryManager.Factory, and in most branches its
 * handle is freed and the cell zeroed and deleted, so the node becomes what keeps the child alive.
 * The finished node is kept alive by a new GCHandle, whose int value is written into a newly
 * allocated 4-byte cell that is returned. Overloads differ only in which extra fields they fill:
 * text alone, or text plus row, character position and token.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;

internal partial class Module1 {
    /// <summary>
    /// Wraps text, and optionally a blanks node, in a Constant and returns a new cell holding a
    /// handle to it. A null blanks leaves Blanks as the factory created it.
    /// </summary>
    internal static unsafe ay* CreateConstant(CCreateObjects* b, ay* blanks, string text) {
        Constant constant = FactoryManager.Factory.GetConstantFactory().CreateConstantData();
        if (blanks != null) {
            // The explicit IntPtr-to-GCHandle conversion throws InvalidOperationException for a
            // non-null cell that holds 0. It does so before anything is freed, and a Target that
            // is not an ObjectBase makes the next line's cast throw.
            GCHandle handle = (GCHandle)new IntPtr(*(int*)blanks);
            constant.Blanks = (ObjectBase)handle.Target;
            // Once the handle is freed, the cell no longer keeps the child alive; the Blanks
            // property now does. The cell is zeroed so a later read sees 0 rather than the freed
            // handle value, and then it is deleted, so the caller must not touch the blanks
            // pointer again.
            handle.Free();
            *(int*)blanks = 0;
            delete(blanks);
        }
        constant.Text = text;
        // If @new returns null, no handle is allocated for the node and the method returns null.
        ay* result = (ay*)@new(4u);
        // assigned turns true only after the handle value is stored. If GCHandle.Alloc or ToInt32
        // throws, the finally sees false and deletes the cell before the exception propagates, so
        // the caller never receives a half-filled result.
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(constant)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// This does the same as the text-only overload and also records where the node came from. Row,
    /// charposition and token are copied exactly as given, with no range check.
    /// </summary>
    internal static unsafe ay* CreateConstant(CCreateObjects* b, ay* blanks, string text, int row, int charposition,
        int token) {
        Constant constant = FactoryManager.Factory.GetConstantFactory().CreateConstantData();
        if (blanks != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)blanks);
            constant.Blanks = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)blanks = 0;
            delete(blanks);
        }
        constant.Text = text;
        constant.Row = row;
        constant.CharPosition = charposition;
        constant.Token = token;
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(constant)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// Produces a DateConstant in which only Blanks may be set. Text and position stay as the
    /// factory created them.
    /// </summary>
    internal static unsafe ay* CreateDateConstant(CCreateObjects* b, ay* blanks) {
        DateConstant dateConstant = FactoryManager.Factory.GetDateConstantFactory().CreateDateConstantData();
        if (blanks != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)blanks);
            dateConstant.Blanks = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)blanks = 0;
            delete(blanks);
        }
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(dateConstant)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// Like the Constant text overload, but the text lands in a DateConstant.
    /// </summary>
    internal static unsafe ay* CreateDateConstant(CCreateObjects* b, ay* blanks, string text) {
        DateConstant dateConstant = FactoryManager.Factory.GetDateConstantFactory().CreateDateConstantData();
        if (blanks != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)blanks);
            dateConstant.Blanks = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)blanks = 0;
            delete(blanks);
        }
        dateConstant.Text = text;
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(dateConstant)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// This is the fullest DateConstant form: blanks are consumed first, then the text and the
    /// three position values are copied in unchanged.
    /// </summary>
    internal static unsafe ay* CreateDateConstant(CCreateObjects* b, ay* blanks, string text, int row, int charposition,
        int token) {
        DateConstant dateConstant = FactoryManager.Factory.GetDateConstantFactory().CreateDateConstantData();
        if (blanks != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)blanks);
            dateConstant.Blanks = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)blanks = 0;
            delete(blanks);
        }
        dateConstant.Text = text;
        dateConstant.Row = row;
        dateConstant.CharPosition = charposition;
        dateConstant.Token = token;
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(dateConstant)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// Produces a Directive in which only Blanks may be set, using the same unwrap, release and
    /// return steps as the constant builders.
    /// </summary>
    internal static unsafe ay* CreateDirective(CCreateObjects* b, ay* blanks) {
        Directive directive = FactoryManager.Factory.GetDirectiveFactory().CreateDirectiveData();
        if (blanks != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)blanks);
            directive.Blanks = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)blanks = 0;
            delete(blanks);
        }
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(directive)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// Directive counterpart of the text-only constant overload.
    /// </summary>
    internal static unsafe ay* CreateDirective(CCreateObjects* b, ay* blanks, string text) {
        Directive directive = FactoryManager.Factory.GetDirectiveFactory().CreateDirectiveData();
        if (blanks != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)blanks);
            directive.Blanks = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)blanks = 0;
            delete(blanks);
        }
        directive.Text = text;
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(directive)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// Directive counterpart of the positioned constant overload: Text, Row, CharPosition and Token
    /// are all set after blanks is consumed.
    /// </summary>
    internal static unsafe ay* CreateDirective(CCreateObjects* b, ay* blanks, string text, int row, int charposition,
        int token) {
        Directive directive = FactoryManager.Factory.GetDirectiveFactory().CreateDirectiveData();
        if (blanks != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)blanks);
            directive.Blanks = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)blanks = 0;
            delete(blanks);
        }
        directive.Text = text;
        directive.Row = row;
        directive.CharPosition = charposition;
        directive.Token = token;
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(directive)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// Assembles a directive block from up to four inputs: two collections, directives and content,
    /// and two single nodes, openblock and closeblock. Each is consumed on its own, in parameter
    /// order, and a null argument leaves that property unset. For example, with content null and
    /// the other three present, three cells are freed and deleted, Content keeps the factory value,
    /// and one new cell is returned.
    /// </summary>
    internal static unsafe ay* CreateDirectiveBlock(CCreateObjects* b, az* directives, ay* openblock, az* content,
        ay* closeblock) {
        DirectiveBlock block = FactoryManager.Factory.GetDirectiveBlockFactory().CreateDirectiveBlockData();
        // directives and content are cast to ObjectBaseCollection, while openblock and closeblock
        // are cast to ObjectBase. A cell whose handle targets the other kind throws
        // InvalidCastException.
        if (directives != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)directives);
            block.Directives = (ObjectBaseCollection)handle.Target;
            handle.Free();
            *(int*)directives = 0;
            delete(directives);
        }
        // The inputs are consumed one after another, so an exception while unwrapping a later
        // input leaves the earlier cells already deleted and the later ones untouched.
        if (openblock != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)openblock);
            block.OpenBlock = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)openblock = 0;
            delete(openblock);
        }
        if (content != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)content);
            block.Content = (ObjectBaseCollection)handle.Target;
            handle.Free();
            *(int*)content = 0;
            delete(content);
        }
        if (closeblock != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)closeblock);
            block.CloseBlock = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)closeblock = 0;
            delete(closeblock);
        }
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(block)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// This adds the position to the four-part block. Row, charposition and token are written only
    /// after every input has been unwrapped and released.
    /// </summary>
    internal static unsafe ay* CreateDirectiveBlock(CCreateObjects* b, az* directives, ay* openblock, az* content,
        ay* closeblock, int row, int charposition, int token) {
        DirectiveBlock block = FactoryManager.Factory.GetDirectiveBlockFactory().CreateDirectiveBlockData();
        if (directives != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)directives);
            block.Directives = (ObjectBaseCollection)handle.Target;
            handle.Free();
            *(int*)directives = 0;
            delete(directives);
        }
        if (openblock != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)openblock);
            block.OpenBlock = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)openblock = 0;
            delete(openblock);
        }
        if (content != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)content);
            block.Content = (ObjectBaseCollection)handle.Target;
            handle.Free();
            *(int*)content = 0;
            delete(content);
        }
        if (closeblock != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)closeblock);
            block.CloseBlock = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)closeblock = 0;
            delete(closeblock);
        }
        // These are reached only if all four unwrap steps above succeed, so a failure there leaves
        // no half-positioned block behind.
        block.Row = row;
        block.CharPosition = charposition;
        block.Token = token;
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(block)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// Element group built from an opening node, a body collection and a closing node, each
    /// unwrapped and released inline like the blanks input elsewhere.
    /// </summary>
    internal static unsafe ay* CreateElementGroup(CCreateObjects* b, ay* opengroup, az* body, ay* closegroup) {
        ElementGroup group = FactoryManager.Factory.GetElementGroupFactory().CreateElementGroupData();
        if (opengroup != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)opengroup);
            group.OpenGroup = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)opengroup = 0;
            delete(opengroup);
        }
        if (body != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)body);
            group.Body = (ObjectBaseCollection)handle.Target;
            handle.Free();
            *(int*)body = 0;
            delete(body);
        }
        if (closegroup != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)closegroup);
            group.CloseGroup = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)closegroup = 0;
            delete(closegroup);
        }
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(group)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// Adds name, assignoperator, value and conditions. The single-node inputs are freed, zeroed
    /// and deleted inline. The value and conditions cells are instead passed to zu with 1 after
    /// their targets are read, and the result cell goes through acf rather than being written
    /// directly.
    /// </summary>
    internal static unsafe ay* CreateElementGroup(CCreateObjects* b, ay* opengroup, az* body, ay* closegroup, ay* name,
        ay* assignoperator, az* value, az* conditions) {
        ElementGroup group = FactoryManager.Factory.GetElementGroupFactory().CreateElementGroupData();
        if (opengroup != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)opengroup);
            group.OpenGroup = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)opengroup = 0;
            delete(opengroup);
        }
        if (body != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)body);
            group.Body = (ObjectBaseCollection)handle.Target;
            handle.Free();
            *(int*)body = 0;
            delete(body);
        }
        if (closegroup != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)closegroup);
            group.CloseGroup = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)closegroup = 0;
            delete(closegroup);
        }
        if (name != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)name);
            group.Name = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)name = 0;
            delete(name);
        }
        if (assignoperator != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)assignoperator);
            group.AssignOperator = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)assignoperator = 0;
            delete(assignoperator);
        }
        // Here the handle is read but not freed on this path, and the cell is not zeroed or
        // deleted inline. What happens to it afterwards depends on zu.
        if (value != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)value);
            group.Value = (ObjectBaseCollection)handle.Target;
            zu(value, 1u);
        }
        if (conditions != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)conditions);
            group.Conditions = (ObjectBaseCollection)handle.Target;
            zu(conditions, 1u);
        }
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                // The pointer acf returns replaces result. That replacement is what the finally
                // would delete, and what the method returns.
                result = acf(result, group);
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// Same fields as the previous overload, plus row, charposition and token. Here opengroup is
    /// read through ach, and opengroup, body and closegroup are passed to zs or zu after reading.
    /// Only name and assignoperator are still released inline.
    /// </summary>
    internal static unsafe ay* CreateElementGroup(CCreateObjects* b, ay* opengroup, az* body, ay* closegroup, ay* name,
        ay* assignoperator, az* value, az* conditions, int row, int charposition, int token) {
        ElementGroup group = FactoryManager.Factory.GetElementGroupFactory().CreateElementGroupData();
        if (opengroup != null) {
            // The opengroup node comes from ach rather than from converting the stored int into a
            // GCHandle in this method.
            group.OpenGroup = ach(opengroup);
            zs(opengroup, 1u);
        }
        if (body != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)body);
            group.Body = (ObjectBaseCollection)handle.Target;
            zu(body, 1u);
        }
        if (closegroup != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)closegroup);
            group.CloseGroup = (ObjectBase)handle.Target;
            zs(closegroup, 1u);
        }
        // name and assignoperator follow the same inline free, zero and delete steps as the blanks
        // input in the constant builders.
        if (name != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)name);
            group.Name = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)name = 0;
            delete(name);
        }
        if (assignoperator != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)assignoperator);
            group.AssignOperator = (ObjectBase)handle.Target;
            handle.Free();
            *(int*)assignoperator = 0;
            delete(assignoperator);
        }
        if (value != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)value);
            group.Value = (ObjectBaseCollection)handle.Target;
            zu(value, 1u);
        }
        if (conditions != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)conditions);
            group.Conditions = (ObjectBaseCollection)handle.Target;
            zu(conditions, 1u);
        }
        // The position is set last, after all seven inputs are read, just as in the positioned
        // directive block.
        group.Row = row;
        group.CharPosition = charposition;
        group.Token = token;
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                result = acf(result, group);
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }

    /// <summary>
    /// Wraps a single groupcall node in an ElementGroupInsert and returns a new cell holding a
    /// handle to that insert.
    /// </summary>
    internal static unsafe ay* CreateElementGroupInsert(CCreateObjects* b, ay* groupcall) {
        ElementGroupInsert insert = FactoryManager.Factory.GetElementGroupInsertFactory().CreateElementGroupInsertData();
        if (groupcall != null) {
            GCHandle handle = (GCHandle)new IntPtr(*(int*)groupcall);
            // The cast to ObjectBase throws for a target of any other type, before the handle is
            // freed.
            ObjectBase target = (ObjectBase)handle.Target;
            // as is used instead of a cast. A target that is an ObjectBase but not an ObjectPEM
            // leaves GroupCall null, yet the handle is still freed and the cell deleted, so that
            // child is not referenced from the insert.
            insert.GroupCall = target as ObjectPEM;
            handle.Free();
            *(int*)groupcall = 0;
            delete(groupcall);
        }
        // The insert is returned the same way whether or not GroupCall was set, so callers must
        // check GroupCall for null themselves.
        ay* result = (ay*)@new(4u);
        bool assigned = false;
        try {
            if (result != null) {
                *(int*)result = ((IntPtr)GCHandle.Alloc(insert)).ToInt32();
            }
            assigned = true;
        } finally {
            if (!assigned) {
                delete(result);
            }
        }
        return result;
    }
}
