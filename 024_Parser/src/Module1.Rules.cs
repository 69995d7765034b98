/*
 * Builds parser tree nodes (reference rules, rules, reserved words, rule conditions and rule
 * names) for callers that hold managed objects as GCHandle values kept in 4-byte native blocks.
 * Each method gets a fresh node from the matching factory under FactoryManager.Factory. For each
 * non-null child block it takes out the managed object, frees its handle, zeroes the slot and
 * deletes the block, so the caller gives up every child it passes in. Scalar arguments such as id,
 * text, expression type and source position are copied onto the node. The node is then wrapped in
 * a new GCHandle whose integer value goes into a newly allocated 4-byte block, which the caller
 * owns and can pass to a later call of this kind in the same way. The overloads differ only in how
 * many properties they fill.
 */
using System;
using System.Runtime.InteropServices;

// ReSharper disable All

using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser.Factories;

unsafe partial class Module1
{
	/// <summary>
	/// Builds a reference rule that has only its condition collection set, taking ownership of the
	/// conditions block.
	/// </summary>
	internal static ay*CreateReferenceRule(CCreateObjects*b,az*conditions)
	{
		ReferenceRule rule=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetReferenceRuleFactory().CreateReferenceRuleData();

		if(conditions!=null)
		{
			// The block's first int is a GCHandle value; converting it gives the handle that keeps
			// the collection alive. A block already consumed holds 0, and converting 0 to a
			// GCHandle throws, so each block can be passed in only once.
			var handle=(GCHandle)new IntPtr(*(int*)conditions);
			// The object must be read from Target before Free, because the handle no longer refers
			// to anything once it is freed; if the cast fails, the exception leaves the handle
			// allocated and the block in place.
			rule.Conditions=(ObjectBaseCollection)handle.Target;
			// Freeing the handle drops this file's root on the object, so from here the rule's
			// property is what keeps the collection reachable.
			handle.Free();
			*(int*)conditions=0;
			// The block was allocated by the caller's side and is released here, so the caller
			// must not use the conditions pointer after this call.
			delete(conditions);
		}
		// Four bytes are enough for the 32-bit handle value written below; the new block belongs
		// to whoever receives the result.
		var result=(ay*)@new(4u);
		// The flag becomes true only after the write; if GCHandle.Alloc throws, it stays false and
		// the finally block deletes the new block so it is not left allocated.
		bool stored=false;
		try
		{
			// When @new returns null, no handle is made, the flag is still set, and null is
			// returned, so callers have to check the result.
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(rule)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		// On success the returned block holds a normal (not pinned) handle to the rule; that
		// handle keeps the rule alive until whoever takes the block frees it.
		return result;
	}
	/// <summary>
	/// Same as the one-argument overload, but also consumes the name, both parenthesis blocks and
	/// the parameter collection; any of them may be null, and a null one leaves that property at
	/// the factory's default.
	/// </summary>
	internal static ay*CreateReferenceRule(CCreateObjects*b,az*conditions,ay*name,ay*openparenthesis,az*parameters,ay*closeparenthesis)
	{
		ReferenceRule rule=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetReferenceRuleFactory().CreateReferenceRuleData();

		if(conditions!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)conditions);
			rule.Conditions=(ObjectBaseCollection)handle.Target;
			handle.Free();
			*(int*)conditions=0;
			delete(conditions);
		}
		// Name, OpenParenthesis and CloseParenthesis are cast to ObjectBase, while Parameters
		// below is cast to ObjectBaseCollection, so each block must hold a handle to an object of
		// the matching type.
		if(name!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)name);
			rule.Name=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)name=0;
			delete(name);
		}
		if(openparenthesis!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)openparenthesis);
			rule.OpenParenthesis=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)openparenthesis=0;
			delete(openparenthesis);
		}
		// Parameters is declared az* like conditions, because both carry a collection rather than
		// a single node.
		if(parameters!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)parameters);
			rule.Parameters=(ObjectBaseCollection)handle.Target;
			handle.Free();
			*(int*)parameters=0;
			delete(parameters);
		}
		if(closeparenthesis!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)closeparenthesis);
			rule.CloseParenthesis=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)closeparenthesis=0;
			delete(closeparenthesis);
		}
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(rule)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// Adds the source position to the five-part overload; row, character position and token are
	/// set after all children are taken, and the order matters only in that each child block is
	/// released before the result block is made.
	/// </summary>
	internal static ay*CreateReferenceRule(CCreateObjects*b,az*conditions,ay*name,ay*openparenthesis,az*parameters,ay*closeparenthesis,int row,int charposition,int token)
	{
		ReferenceRule rule=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetReferenceRuleFactory().CreateReferenceRuleData();

		if(conditions!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)conditions);
			rule.Conditions=(ObjectBaseCollection)handle.Target;
			handle.Free();
			*(int*)conditions=0;
			delete(conditions);
		}
		if(name!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)name);
			rule.Name=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)name=0;
			delete(name);
		}
		if(openparenthesis!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)openparenthesis);
			rule.OpenParenthesis=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)openparenthesis=0;
			delete(openparenthesis);
		}
		if(parameters!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)parameters);
			rule.Parameters=(ObjectBaseCollection)handle.Target;
			handle.Free();
			*(int*)parameters=0;
			delete(parameters);
		}
		if(closeparenthesis!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)closeparenthesis);
			rule.CloseParenthesis=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)closeparenthesis=0;
			delete(closeparenthesis);
		}
		// The position values are copied as given, with no range check, so 0 or negative values
		// end up on the rule unchanged.
		rule.Row=row;
		rule.CharPosition=charposition;
		rule.Token=token;
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(rule)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// Creates a reserved word holding only its numeric id, with no child blocks to take.
	/// </summary>
	internal static ay*CreateReservedWord(CCreateObjects*b,int id)
	{
		ReservedWord word=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetReservedWordFactory().CreateReservedWordData();

		// Id is copied unchecked; which word a given id stands for is decided by the caller.
		word.Id=id;
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(word)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// Like the id-only overload, but also takes over the blanks block, which must hold a handle to
	/// an ObjectBase.
	/// </summary>
	internal static ay*CreateReservedWord(CCreateObjects*b,int id,ay*blanks)
	{
		ReservedWord word=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetReservedWordFactory().CreateReservedWordData();

		word.Id=id;
		// A null blanks pointer is allowed and leaves Blanks at the factory's default.
		if(blanks!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)blanks);
			word.Blanks=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)blanks=0;
			delete(blanks);
		}
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(word)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// Adds the word's text to the id-and-blanks overload.
	/// </summary>
	internal static ay*CreateReservedWord(CCreateObjects*b,int id,ay*blanks,string text)
	{
		ReservedWord word=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetReservedWordFactory().CreateReservedWordData();

		word.Id=id;
		if(blanks!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)blanks);
			word.Blanks=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)blanks=0;
			delete(blanks);
		}
		// Text is assigned as passed, so a null or empty string goes onto the word unchanged.
		word.Text=text;
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(word)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// The fullest reserved-word overload: id, blanks, text and then source position, in that
	/// order, before the node is wrapped.
	/// </summary>
	internal static ay*CreateReservedWord(CCreateObjects*b,int id,ay*blanks,string text,int row,int charposition,int token)
	{
		ReservedWord word=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetReservedWordFactory().CreateReservedWordData();

		word.Id=id;
		if(blanks!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)blanks);
			word.Blanks=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)blanks=0;
			delete(blanks);
		}
		// Text is set after blanks is consumed; neither depends on the other, but both finish
		// before the result block is allocated.
		word.Text=text;
		word.Row=row;
		word.CharPosition=charposition;
		word.Token=token;
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(word)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// Builds a plain Rule from the Rule factory, following the same steps as the matching
	/// CreateReferenceRule overload but producing the other node type.
	/// </summary>
	internal static ay*CreateRule(CCreateObjects*b,az*conditions)
	{
		Rule rule=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetRuleFactory().CreateRuleData();

		if(conditions!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)conditions);
			rule.Conditions=(ObjectBaseCollection)handle.Target;
			handle.Free();
			*(int*)conditions=0;
			delete(conditions);
		}
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(rule)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// Five-part Rule overload; each non-null child block is consumed and deleted, so a pointer
	/// given here must not be given again to another call.
	/// </summary>
	internal static ay*CreateRule(CCreateObjects*b,az*conditions,ay*name,ay*openparenthesis,az*parameters,ay*closeparenthesis)
	{
		Rule rule=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetRuleFactory().CreateRuleData();

		if(conditions!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)conditions);
			rule.Conditions=(ObjectBaseCollection)handle.Target;
			handle.Free();
			*(int*)conditions=0;
			delete(conditions);
		}
		if(name!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)name);
			rule.Name=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)name=0;
			delete(name);
		}
		if(openparenthesis!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)openparenthesis);
			rule.OpenParenthesis=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)openparenthesis=0;
			delete(openparenthesis);
		}
		if(parameters!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)parameters);
			rule.Parameters=(ObjectBaseCollection)handle.Target;
			handle.Free();
			*(int*)parameters=0;
			delete(parameters);
		}
		if(closeparenthesis!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)closeparenthesis);
			rule.CloseParenthesis=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)closeparenthesis=0;
			delete(closeparenthesis);
		}
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(rule)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// Five-part Rule overload plus source position; for example, row 3, charposition 7 and token
	/// 12 end up as Row=3, CharPosition=7 and Token=12 on the returned rule.
	/// </summary>
	internal static ay*CreateRule(CCreateObjects*b,az*conditions,ay*name,ay*openparenthesis,az*parameters,ay*closeparenthesis,int row,int charposition,int token)
	{
		Rule rule=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetRuleFactory().CreateRuleData();

		if(conditions!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)conditions);
			rule.Conditions=(ObjectBaseCollection)handle.Target;
			handle.Free();
			*(int*)conditions=0;
			delete(conditions);
		}
		if(name!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)name);
			rule.Name=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)name=0;
			delete(name);
		}
		if(openparenthesis!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)openparenthesis);
			rule.OpenParenthesis=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)openparenthesis=0;
			delete(openparenthesis);
		}
		if(parameters!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)parameters);
			rule.Parameters=(ObjectBaseCollection)handle.Target;
			handle.Free();
			*(int*)parameters=0;
			delete(parameters);
		}
		if(closeparenthesis!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)closeparenthesis);
			rule.CloseParenthesis=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)closeparenthesis=0;
			delete(closeparenthesis);
		}
		// Position fields are written only in this overload; the shorter Rule overloads leave them
		// as the factory created them.
		rule.Row=row;
		rule.CharPosition=charposition;
		rule.Token=token;
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(rule)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// Builds a rule condition from a command node, an expression node and the expression type,
	/// consuming both node blocks.
	/// </summary>
	internal static ay*CreateRuleCondition(CCreateObjects*b,ay*command,ay*expression,ExpressionType expressiontype)
	{
		RuleCondition condition=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetRuleConditionFactory().CreateRuleConditionData();

		if(command!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)command);
			condition.Command=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)command=0;
			delete(command);
		}
		if(expression!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)expression);
			condition.Expression=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)expression=0;
			delete(expression);
		}
		// ExpressionType is a managed enum passed by value, so unlike command and expression it
		// needs no handle and no block is released for it.
		condition.ExpressionType=expressiontype;
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(condition)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// Condition overload that also records the source position after the children and expression
	/// type are set.
	/// </summary>
	internal static ay*CreateRuleCondition(CCreateObjects*b,ay*command,ay*expression,ExpressionType expressiontype,int row,int charposition,int token)
	{
		RuleCondition condition=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetRuleConditionFactory().CreateRuleConditionData();

		if(command!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)command);
			condition.Command=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)command=0;
			delete(command);
		}
		if(expression!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)expression);
			condition.Expression=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)expression=0;
			delete(expression);
		}
		// The expression type is stored before the position fields; each assignment is
		// independent, so the order only follows the parameter list.
		condition.ExpressionType=expressiontype;
		condition.Row=row;
		condition.CharPosition=charposition;
		condition.Token=token;
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(condition)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// Creates a rule name that only has its blanks node set, consuming the blanks block when it is
	/// not null.
	/// </summary>
	internal static ay*CreateRuleName(CCreateObjects*b,ay*blanks)
	{
		RuleName ruleName=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetRuleNameFactory().CreateRuleNameData();

		if(blanks!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)blanks);
			ruleName.Blanks=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)blanks=0;
			delete(blanks);
		}
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(ruleName)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
	/// <summary>
	/// Rule-name overload that also stores the name text after blanks has been consumed.
	/// </summary>
	internal static ay*CreateRuleName(CCreateObjects*b,ay*blanks,string text)
	{
		RuleName ruleName=Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.GetRuleNameFactory().CreateRuleNameData();

		if(blanks!=null)
		{
			var handle=(GCHandle)new IntPtr(*(int*)blanks);
			ruleName.Blanks=(ObjectBase)handle.Target;
			handle.Free();
			*(int*)blanks=0;
			delete(blanks);
		}
		// The text is copied as passed; the returned block holds the only handle to this rule name
		// that the method creates.
		ruleName.Text=text;
		var result=(ay*)@new(4u);
		bool stored=false;
		try
		{
			if(result!=null)
			{
				*(int*)result=GCHandle.ToIntPtr(GCHandle.Alloc(ruleName)).ToInt32();
			}
			stored=true;
		}
		finally
		{
			if(!stored)
			{
				delete(result);
			}
		}

		return result;
	}
}
