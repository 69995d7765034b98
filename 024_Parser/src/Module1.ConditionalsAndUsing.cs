/*
 * Builds parse-tree node objects for conditionals, conditions, `using` commands and constants, and
 * passes them across an unmanaged boundary as 4-byte cells that each hold a GCHandle value. Every
 * method asks a factory from FactoryManager.Factory for an empty node. For each non-null child
 * cell it reads the handle, takes the managed target into a node field, frees that handle, zeroes
 * the cell and passes it to delete. It then allocates a fresh cell, stores a new handle to the
 * node in it and returns it. Input cells are therefore consumed, and the returned cell owns a
 * handle that its consumer must free in the same way. Overloads that take row, charposition and
 * token also stamp the node with its source position.
 */
using System;

using System.Runtime.InteropServices;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;

internal partial class Module1
{
  /// <summary>
  /// Wraps a new CommandLineConditional around up to three child nodes and returns a cell holding a
  /// handle to it, or null when the cell allocation fails. Children passed as null leave the
  /// matching field at whatever the factory set.
  /// </summary>
  internal static unsafe void* CreateCommandLineConditional(CCreateObjects* createObjects, void* conditions, void* parameters, void* name)
  {
    void* result;
    // The factory call comes before any child cell is touched, so a throw here leaves every input
    // cell and handle intact.
    CommandLineConditional objectBase = FactoryManager.Factory.GetCommandLineConditionalFactory().CreateCommandLineConditionalData();

    // A null pointer means the grammar supplied no conditions; the cell is skipped entirely rather
    // than read.
    if (conditions != null)
    {
      // The cell's first four bytes are the raw handle value. For example, a cell holding 4660
      // becomes IntPtr 4660 and then the GCHandle with that value. A cell holding 0 makes the
      // GCHandle conversion throw InvalidOperationException.
      IntPtr nrefConditions = new IntPtr(*((int*)conditions));
      GCHandle hConditions = (GCHandle)nrefConditions;
      // If the handle's target is not an ObjectBaseCollection, the cast throws
      // InvalidCastException before the handle is freed, so the cell is left as it was.
      objectBase.Conditions = (ObjectBaseCollection)hConditions.Target;

      IntPtr conditions_gchandle = new IntPtr(*((int*)conditions));
      hConditions = (GCHandle)conditions_gchandle;
      // Freeing is safe once the node field holds the reference, because the node now keeps the
      // child alive; without Free, every parsed child would stay rooted.
      hConditions.Free();

      *((int*)conditions) = 0;
      // The cell was zeroed just before this, so any read of this pointer sees 0 instead of a
      // freed handle value; the caller must treat its pointer as consumed.
      delete(conditions);
    }
    if (parameters != null)
    {
      IntPtr nrefParameters = new IntPtr(*((int*)parameters));
      GCHandle hParameters = (GCHandle)nrefParameters;
      objectBase.Parameters = (ObjectBaseCollection)hParameters.Target;

      IntPtr parameters_gchandle = new IntPtr(*((int*)parameters));
      hParameters = (GCHandle)parameters_gchandle;
      hParameters.Free();

      *((int*)parameters) = 0;
      delete(parameters);
    }
    if (name != null)
    {
      IntPtr nrefName = new IntPtr(*((int*)name));
      GCHandle hName = (GCHandle)nrefName;
      objectBase.Name = (ObjectBase)hName.Target;

      IntPtr name_gchandle = new IntPtr(*((int*)name));
      hName = (GCHandle)name_gchandle;
      hName.Free();

      *((int*)name) = 0;
      delete(name);
    }

    // Four bytes is exactly one int, matching the way every input cell is read with *(int*).
    void* nref = @new(4u);
    // This flag records whether the try body reached its end. It stays false only if
    // GCHandle.Alloc or ToInt32 throws, and in that case the finally deletes the new cell before
    // the exception propagates.
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        // A normal (unpinned) handle roots the node until whoever receives this cell reads it back
        // and calls Free, as this method does for its own inputs.
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(objectBase);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        // When allocation returned null, no handle is allocated, so the node becomes unreachable
        // and the caller receives null.
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    // On success the result holds the only handle to the node; the child handles that were read
    // are already gone.
    return result;
  }

  /// <summary>
  /// Same as the three-child overload, but it also records the source position and token of the
  /// construct.
  /// </summary>
  internal static unsafe void* CreateCommandLineConditional(CCreateObjects* createObjects, void* conditions, void* parameters, void* name, int row, int charposition, int token)
  {
    void* result;
    CommandLineConditional objectBase = FactoryManager.Factory.GetCommandLineConditionalFactory().CreateCommandLineConditionalData();

    if (conditions != null)
    {
      IntPtr nrefConditions = new IntPtr(*((int*)conditions));
      GCHandle hConditions = (GCHandle)nrefConditions;
      objectBase.Conditions = (ObjectBaseCollection)hConditions.Target;

      IntPtr conditions_gchandle = new IntPtr(*((int*)conditions));
      hConditions = (GCHandle)conditions_gchandle;
      hConditions.Free();

      *((int*)conditions) = 0;
      delete(conditions);
    }
    if (parameters != null)
    {
      IntPtr nrefParameters = new IntPtr(*((int*)parameters));
      GCHandle hParameters = (GCHandle)nrefParameters;
      objectBase.Parameters = (ObjectBaseCollection)hParameters.Target;

      IntPtr parameters_gchandle = new IntPtr(*((int*)parameters));
      hParameters = (GCHandle)parameters_gchandle;
      hParameters.Free();

      *((int*)parameters) = 0;
      delete(parameters);
    }
    if (name != null)
    {
      IntPtr nrefName = new IntPtr(*((int*)name));
      GCHandle hName = (GCHandle)nrefName;
      objectBase.Name = (ObjectBase)hName.Target;

      IntPtr name_gchandle = new IntPtr(*((int*)name));
      hName = (GCHandle)name_gchandle;
      hName.Free();

      *((int*)name) = 0;
      delete(name);
    }

    // The position values are copied as given, with no range checks; the child-cell handling above
    // does not depend on them.
    objectBase.Row = row;
    objectBase.CharPosition = charposition;
    objectBase.Token = token;

    // Allocating only after the fields are set means that no failure in child handling can strand
    // a cell that is already filled.
    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(objectBase);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// Builds a CommandUsing node with parameters only; its Name stays at the factory default.
  /// </summary>
  internal static unsafe void* CreateCommandUsing(CCreateObjects* createObjects, void* parameters)
  {
    void* result;
    CommandUsing commandUsing = FactoryManager.Factory.GetCommandUsingFactory().CreateCommandUsingData();
    // Follows the same read, free, zero and delete order as the other methods, so a parameters
    // cell passed here cannot be reused by the caller.
    if (parameters != null)
    {
      IntPtr gCHandle = new IntPtr(*((int*)parameters));
      GCHandle hParameters = (GCHandle)gCHandle;
      // The parameters must be a collection handle; any other target type throws here with the
      // handle still live.
      commandUsing.Parameters = (ObjectBaseCollection)hParameters.Target;
      IntPtr nrefParameters = new IntPtr(*((int*)parameters));
      hParameters = (GCHandle)nrefParameters;
      hParameters.Free();
      *((int*)parameters) = 0;
      delete(parameters);
    }
    // The result cell follows the same contract as in the other methods: a null return means no
    // node was handed out.
    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        // The handle is narrowed to 32 bits with ToInt32. If its value does not fit, ToInt32
        // throws OverflowException and the finally deletes the cell.
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(commandUsing);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// CommandUsing with both parameters and a name; each argument is optional and is processed
  /// independently of the other.
  /// </summary>
  internal static unsafe void* CreateCommandUsing(CCreateObjects* createObjects, void* parameters, void* name)
  {
    void* result;
    CommandUsing commandUsing = FactoryManager.Factory.GetCommandUsingFactory().CreateCommandUsingData();

    if (parameters != null)
    {
      IntPtr nrefParameters = new IntPtr(*((int*)parameters));
      GCHandle hParameters = (GCHandle)nrefParameters;
      commandUsing.Parameters = (ObjectBaseCollection)hParameters.Target;

      IntPtr parameters_gchandle = new IntPtr(*((int*)parameters));
      hParameters = (GCHandle)parameters_gchandle;
      hParameters.Free();

      *((int*)parameters) = 0;
      // Parameters are consumed before name. If the name cast then throws, the parameters cell is
      // already deleted while the name cell is still intact.
      delete(parameters);
    }
    if (name != null)
    {
      IntPtr nrefName = new IntPtr(*((int*)name));
      GCHandle hName = (GCHandle)nrefName;
      // Name is a single ObjectBase, unlike Parameters, which must be a collection.
      commandUsing.Name = (ObjectBase)hName.Target;

      IntPtr name_gchandle = new IntPtr(*((int*)name));
      hName = (GCHandle)name_gchandle;
      hName.Free();

      *((int*)name) = 0;
      delete(name);
    }

    // Everything from here onward matches the two-argument overload: one new 4-byte cell holding
    // one new handle.
    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(commandUsing);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// The position-bearing variant of CommandUsing; the children are handled exactly as in the
  /// overload without positions.
  /// </summary>
  internal static unsafe void* CreateCommandUsing(CCreateObjects* createObjects, void* parameters, void* name, int row, int charposition, int token)
  {
    void* result;
    CommandUsing commandUsing = FactoryManager.Factory.GetCommandUsingFactory().CreateCommandUsingData();

    if (parameters != null)
    {
      IntPtr nrefParameters = new IntPtr(*((int*)parameters));
      GCHandle hParameters = (GCHandle)nrefParameters;
      commandUsing.Parameters = (ObjectBaseCollection)hParameters.Target;

      IntPtr parameters_gchandle = new IntPtr(*((int*)parameters));
      hParameters = (GCHandle)parameters_gchandle;
      hParameters.Free();

      *((int*)parameters) = 0;
      delete(parameters);
    }
    if (name != null)
    {
      IntPtr nrefName = new IntPtr(*((int*)name));
      GCHandle hName = (GCHandle)nrefName;
      commandUsing.Name = (ObjectBase)hName.Target;

      IntPtr name_gchandle = new IntPtr(*((int*)name));
      hName = (GCHandle)name_gchandle;
      hName.Free();

      *((int*)name) = 0;
      delete(name);
    }

    // Row, CharPosition and Token are set only in this overload, so nodes built by the other two
    // CommandUsing overloads keep the factory's values.
    commandUsing.Row = row;
    commandUsing.CharPosition = charposition;
    commandUsing.Token = token;

    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(commandUsing);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// Builds a Condition from an expression and trailing punctuation. Both are single nodes, not
  /// collections.
  /// </summary>
  internal static unsafe void* CreateCondition(CCreateObjects* createObjects, void* expression, void* punctuation)
  {
    void* result;
    Condition objectBase = FactoryManager.Factory.GetConditionFactory().CreateConditionData();

    if (expression != null)
    {
      IntPtr nrefExpression = new IntPtr(*((int*)expression));
      GCHandle hExpression = (GCHandle)nrefExpression;
      // The expression target is cast to ObjectBase, so any node type deriving from it is
      // accepted.
      objectBase.Expression = (ObjectBase)hExpression.Target;

      IntPtr expression_gchandle = new IntPtr(*((int*)expression));
      hExpression = (GCHandle)expression_gchandle;
      hExpression.Free();

      *((int*)expression) = 0;
      delete(expression);
    }
    // Punctuation is consumed after the expression. A failure here therefore leaves the expression
    // cell already deleted and its child attached to a node that is never returned.
    if (punctuation != null)
    {
      IntPtr nrefPunctuation = new IntPtr(*((int*)punctuation));
      GCHandle hPunctuation = (GCHandle)nrefPunctuation;
      objectBase.Punctuation = (ObjectBase)hPunctuation.Target;

      IntPtr punctuation_gchandle = new IntPtr(*((int*)punctuation));
      hPunctuation = (GCHandle)punctuation_gchandle;
      hPunctuation.Free();

      *((int*)punctuation) = 0;
      delete(punctuation);
    }

    // The returned cell wraps the Condition; reading it back with the same handle pattern recovers
    // this node.
    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(objectBase);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// A Condition with a recorded source position; apart from the three assignments below, it
  /// behaves like the two-argument overload.
  /// </summary>
  internal static unsafe void* CreateCondition(CCreateObjects* createObjects, void* expression, void* punctuation, int row, int charposition, int token)
  {
    void* result;
    Condition objectBase = FactoryManager.Factory.GetConditionFactory().CreateConditionData();

    if (expression != null)
    {
      IntPtr nrefExpression = new IntPtr(*((int*)expression));
      GCHandle hExpression = (GCHandle)nrefExpression;
      objectBase.Expression = (ObjectBase)hExpression.Target;

      IntPtr expression_gchandle = new IntPtr(*((int*)expression));
      hExpression = (GCHandle)expression_gchandle;
      hExpression.Free();

      *((int*)expression) = 0;
      delete(expression);
    }
    if (punctuation != null)
    {
      IntPtr nrefPunctuation = new IntPtr(*((int*)punctuation));
      GCHandle hPunctuation = (GCHandle)nrefPunctuation;
      objectBase.Punctuation = (ObjectBase)hPunctuation.Target;

      IntPtr punctuation_gchandle = new IntPtr(*((int*)punctuation));
      hPunctuation = (GCHandle)punctuation_gchandle;
      hPunctuation.Free();

      *((int*)punctuation) = 0;
      delete(punctuation);
    }

    // Row, CharPosition and Token are assigned after both children, so they are written only if
    // both casts succeed.
    objectBase.Row = row;
    objectBase.CharPosition = charposition;
    objectBase.Token = token;

    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(objectBase);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// Creates a ConditionalAssignment that carries only its condition; the target, operator and
  /// expression are left at the factory defaults.
  /// </summary>
  internal static unsafe void* CreateConditionalAssignment(CCreateObjects* createObjects, void* condition)
  {
    void* result;
    ConditionalAssignment conditionalAssignment = FactoryManager.Factory.GetConditionalAssignmentFactory().CreateConditionalAssignmentData();
    if (condition != null)
    {
      IntPtr gCHandle = new IntPtr(*((int*)condition));
      GCHandle hCondition = (GCHandle)gCHandle;
      // Here Condition is read as an ObjectBaseCollection, while ConditionalCondition below reads
      // its Condition as a single ObjectBase, so the two cannot share the same kind of cell
      // content.
      conditionalAssignment.Condition = (ObjectBaseCollection)hCondition.Target;
      IntPtr nrefCondition = new IntPtr(*((int*)condition));
      hCondition = (GCHandle)nrefCondition;
      hCondition.Free();
      *((int*)condition) = 0;
      delete(condition);
    }
    // The new cell follows the same ownership rule as the inputs: the receiver must read it, free
    // the handle and release it.
    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(conditionalAssignment);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// A full conditional assignment. The condition collection goes on the node itself, and target,
  /// operator symbol and expression go through its Assignment view.
  /// </summary>
  internal static unsafe void* CreateConditionalAssignment(CCreateObjects* createObjects, void* condition, void* target, void* operatorsymbol, void* expression)
  {
    void* result;
    ConditionalAssignment conditionalAssignment = FactoryManager.Factory.GetConditionalAssignmentFactory().CreateConditionalAssignmentData();

    if (condition != null)
    {
      IntPtr nrefCondition = new IntPtr(*((int*)condition));
      GCHandle hCondition = (GCHandle)nrefCondition;
      conditionalAssignment.Condition = (ObjectBaseCollection)hCondition.Target;

      IntPtr condition_gchandle = new IntPtr(*((int*)condition));
      hCondition = (GCHandle)condition_gchandle;
      hCondition.Free();

      *((int*)condition) = 0;
      delete(condition);
    }
    // The target, operator symbol and expression are written after casting the node to Assignment,
    // so those properties are reached as Assignment members.
    if (target != null)
    {
      IntPtr nrefTarget = new IntPtr(*((int*)target));
      GCHandle hTarget = (GCHandle)nrefTarget;
      ((Assignment)conditionalAssignment).Target = (ObjectBase)hTarget.Target;

      IntPtr target_gchandle = new IntPtr(*((int*)target));
      hTarget = (GCHandle)target_gchandle;
      hTarget.Free();

      *((int*)target) = 0;
      delete(target);
    }
    // The operator symbol is stored as a node, not a string, so whatever the grammar built for it
    // is kept as it is.
    if (operatorsymbol != null)
    {
      IntPtr nrefOperatorSymbol = new IntPtr(*((int*)operatorsymbol));
      GCHandle hOperatorSymbol = (GCHandle)nrefOperatorSymbol;
      ((Assignment)conditionalAssignment).OperatorSymbol = (ObjectBase)hOperatorSymbol.Target;

      IntPtr operatorSymbol_gchandle = new IntPtr(*((int*)operatorsymbol));
      hOperatorSymbol = (GCHandle)operatorSymbol_gchandle;
      hOperatorSymbol.Free();

      *((int*)operatorsymbol) = 0;
      delete(operatorsymbol);
    }
    // The expression is the last child consumed. If its cast throws, the three earlier cells are
    // already deleted.
    if (expression != null)
    {
      IntPtr nrefExpression = new IntPtr(*((int*)expression));
      GCHandle hExpression = (GCHandle)nrefExpression;
      ((Assignment)conditionalAssignment).Expression = (ObjectBase)hExpression.Target;

      IntPtr expression_gchandle = new IntPtr(*((int*)expression));
      hExpression = (GCHandle)expression_gchandle;
      hExpression.Free();

      *((int*)expression) = 0;
      delete(expression);
    }

    // Only the node's own handle is created here; the four child handles read above were all
    // freed.
    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(conditionalAssignment);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// The same four optional children as the overload above, plus the source position of the
  /// assignment.
  /// </summary>
  internal static unsafe void* CreateConditionalAssignment(CCreateObjects* createObjects, void* condition, void* target, void* operatorsymbol, void* expression, int row, int charposition, int token)
  {
    void* result;
    ConditionalAssignment conditionalAssignment = FactoryManager.Factory.GetConditionalAssignmentFactory().CreateConditionalAssignmentData();

    if (condition != null)
    {
      IntPtr nrefCondition = new IntPtr(*((int*)condition));
      GCHandle hCondition = (GCHandle)nrefCondition;
      conditionalAssignment.Condition = (ObjectBaseCollection)hCondition.Target;

      IntPtr condition_gchandle = new IntPtr(*((int*)condition));
      hCondition = (GCHandle)condition_gchandle;
      hCondition.Free();

      *((int*)condition) = 0;
      delete(condition);
    }
    if (target != null)
    {
      IntPtr nrefTarget = new IntPtr(*((int*)target));
      GCHandle hTarget = (GCHandle)nrefTarget;
      ((Assignment)conditionalAssignment).Target = (ObjectBase)hTarget.Target;

      IntPtr target_gchandle = new IntPtr(*((int*)target));
      hTarget = (GCHandle)target_gchandle;
      hTarget.Free();

      *((int*)target) = 0;
      delete(target);
    }
    if (operatorsymbol != null)
    {
      IntPtr nrefOperatorSymbol = new IntPtr(*((int*)operatorsymbol));
      GCHandle hOperatorSymbol = (GCHandle)nrefOperatorSymbol;
      ((Assignment)conditionalAssignment).OperatorSymbol = (ObjectBase)hOperatorSymbol.Target;

      IntPtr operatorSymbol_gchandle = new IntPtr(*((int*)operatorsymbol));
      hOperatorSymbol = (GCHandle)operatorSymbol_gchandle;
      hOperatorSymbol.Free();

      *((int*)operatorsymbol) = 0;
      delete(operatorsymbol);
    }
    if (expression != null)
    {
      IntPtr nrefExpression = new IntPtr(*((int*)expression));
      GCHandle hExpression = (GCHandle)nrefExpression;
      ((Assignment)conditionalAssignment).Expression = (ObjectBase)hExpression.Target;

      IntPtr expression_gchandle = new IntPtr(*((int*)expression));
      hExpression = (GCHandle)expression_gchandle;
      hExpression.Free();

      *((int*)expression) = 0;
      delete(expression);
    }

    // The position is stamped only after all four children have been attached.
    conditionalAssignment.Row = row;
    conditionalAssignment.CharPosition = charposition;
    conditionalAssignment.Token = token;

    // The result cell is allocated after the node is complete, so a null return means the whole
    // node was dropped, not a partial one.
    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(conditionalAssignment);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// Builds a ConditionalCondition that wraps a single condition node; its Expression and
  /// Punctuation are left unset.
  /// </summary>
  internal static unsafe void* CreateConditionalCondition(CCreateObjects* createObjects, void* condition)
  {
    void* result;
    ConditionalCondition conditionalCondition = FactoryManager.Factory.GetConditionalConditionFactory().CreateConditionalConditionData();
    if (condition != null)
    {
      IntPtr gCHandle = new IntPtr(*((int*)condition));
      GCHandle hCondition = (GCHandle)gCHandle;
      // This Condition field takes a single ObjectBase, so a collection handle passed here would
      // be stored through its base type only if it derives from ObjectBase.
      conditionalCondition.Condition = (ObjectBase)hCondition.Target;
      IntPtr nrefCondition = new IntPtr(*((int*)condition));
      hCondition = (GCHandle)nrefCondition;
      hCondition.Free();
      *((int*)condition) = 0;
      delete(condition);
    }
    // The handle pattern for the returned cell is the same as in every other constructor here.
    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(conditionalCondition);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// ConditionalCondition with its own condition plus the expression and punctuation it shares with
  /// Condition.
  /// </summary>
  internal static unsafe void* CreateConditionalCondition(CCreateObjects* createObjects, void* condition, void* expression, void* punctuation)
  {
    void* result;
    ConditionalCondition conditionalCondition = FactoryManager.Factory.GetConditionalConditionFactory().CreateConditionalConditionData();

    if (condition != null)
    {
      IntPtr nrefCondition = new IntPtr(*((int*)condition));
      GCHandle hCondition = (GCHandle)nrefCondition;
      conditionalCondition.Condition = (ObjectBase)hCondition.Target;

      IntPtr condition_gchandle = new IntPtr(*((int*)condition));
      hCondition = (GCHandle)condition_gchandle;
      hCondition.Free();

      *((int*)condition) = 0;
      delete(condition);
    }
    if (expression != null)
    {
      // Expression and Punctuation are written through the Condition view of the node, as in
      // CreateCondition.
      IntPtr nrefExpression = new IntPtr(*((int*)expression));
      GCHandle hExpression = (GCHandle)nrefExpression;
      ((Condition)conditionalCondition).Expression = (ObjectBase)hExpression.Target;

      IntPtr expression_gchandle = new IntPtr(*((int*)expression));
      hExpression = (GCHandle)expression_gchandle;
      hExpression.Free();

      *((int*)expression) = 0;
      delete(expression);
    }
    if (punctuation != null)
    {
      IntPtr nrefPunctuation = new IntPtr(*((int*)punctuation));
      GCHandle hPunctuation = (GCHandle)nrefPunctuation;
      ((Condition)conditionalCondition).Punctuation = (ObjectBase)hPunctuation.Target;

      IntPtr punctuation_gchandle = new IntPtr(*((int*)punctuation));
      hPunctuation = (GCHandle)punctuation_gchandle;
      hPunctuation.Free();

      *((int*)punctuation) = 0;
      delete(punctuation);
    }

    // The three input cells are consumed by this point whether or not the result allocation
    // succeeds.
    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(conditionalCondition);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// The position-bearing overload of ConditionalCondition.
  /// </summary>
  internal static unsafe void* CreateConditionalCondition(CCreateObjects* createObjects, void* condition, void* expression, void* punctuation, int row, int charposition, int token)
  {
    void* result;
    ConditionalCondition conditionalCondition = FactoryManager.Factory.GetConditionalConditionFactory().CreateConditionalConditionData();

    if (condition != null)
    {
      IntPtr nrefCondition = new IntPtr(*((int*)condition));
      GCHandle hCondition = (GCHandle)nrefCondition;
      conditionalCondition.Condition = (ObjectBase)hCondition.Target;

      IntPtr condition_gchandle = new IntPtr(*((int*)condition));
      hCondition = (GCHandle)condition_gchandle;
      hCondition.Free();

      *((int*)condition) = 0;
      delete(condition);
    }
    if (expression != null)
    {
      IntPtr nrefExpression = new IntPtr(*((int*)expression));
      GCHandle hExpression = (GCHandle)nrefExpression;
      ((Condition)conditionalCondition).Expression = (ObjectBase)hExpression.Target;

      IntPtr expression_gchandle = new IntPtr(*((int*)expression));
      hExpression = (GCHandle)expression_gchandle;
      hExpression.Free();

      *((int*)expression) = 0;
      delete(expression);
    }
    if (punctuation != null)
    {
      IntPtr nrefPunctuation = new IntPtr(*((int*)punctuation));
      GCHandle hPunctuation = (GCHandle)nrefPunctuation;
      ((Condition)conditionalCondition).Punctuation = (ObjectBase)hPunctuation.Target;

      IntPtr punctuation_gchandle = new IntPtr(*((int*)punctuation));
      hPunctuation = (GCHandle)punctuation_gchandle;
      hPunctuation.Free();

      *((int*)punctuation) = 0;
      delete(punctuation);
    }

    // The position is copied verbatim once all three children are attached.
    conditionalCondition.Row = row;
    conditionalCondition.CharPosition = charposition;
    conditionalCondition.Token = token;

    // A null result here means the fully built node, including its position, is not returned.
    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(conditionalCondition);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    return result;
  }

  /// <summary>
  /// Builds a Constant and fills in only its blanks, through the WordWithBlanks view of the node.
  /// </summary>
  internal static unsafe void* CreateConstant(CCreateObjects* createObjects, void* blanks)
  {
    void* result;
    Constant constant = FactoryManager.Factory.GetConstantFactory().CreateConstantData();
    if (blanks != null)
    {
      // The blanks cell is read like any other child: its int is turned into a GCHandle, and the
      // target is cast to ObjectBase.
      IntPtr gCHandle = new IntPtr(*((int*)blanks));
      GCHandle hBlanks = (GCHandle)gCHandle;
      ((WordWithBlanks)constant).Blanks = (ObjectBase)hBlanks.Target;
      IntPtr nrefBlanks = new IntPtr(*((int*)blanks));
      hBlanks = (GCHandle)nrefBlanks;
      hBlanks.Free();
      *((int*)blanks) = 0;
      delete(blanks);
    }
    // The returned cell holds the only handle to the Constant; the blanks handle was freed above.
    void* nref = @new(4u);
    bool b_try_catch_throw = false;
    try
    {
      if (nref != null)
      {
        // A throw from Alloc or ToInt32 leaves the flag false, so the finally deletes this cell
        // before the exception propagates.
        IntPtr gchandle = (IntPtr)GCHandle.Alloc(constant);
        *((int*)nref) = gchandle.ToInt32();
        result = nref;
        b_try_catch_throw = true;
      }
      else
      {
        result = null;
        b_try_catch_throw = true;
      }
    }
    finally { if(!b_try_catch_throw) { delete(nref); } }
    // The returned pointer is null or a cell owning one live handle, never a cell whose handle was
    // already freed.
    return result;
  }
}
