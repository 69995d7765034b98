/*
 * Resolves a knowledge-base object to the typed-object info that the language parser uses. A flag
 * in the parser context chooses between two rule sets. Callables become program class definitions.
 * Other objects fall back to a class looked up in the model's language manager. Placeholder member
 * and class definitions report no members.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Types;
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Collections;

namespace Jalnora.Common.Language.Datatypes
{
    internal class CallableTypedObjectResolver : TypedObjectResolver
	{
		public override ITypedObjectInfo Get(ParserInfo info, KBObject obj)
		{
            // Objects are compared by Key rather than by reference, so a separate instance of the
            // object being parsed still counts as the current object; a null obj or a null current
            // object gives false.
            bool isCurrentObject = obj != null && info.CurrentObject != null && obj.Key == info.CurrentObject.Key;

            // Swaps in the parser's own instance so that the definition built below wraps the
            // object being edited.
            if (isCurrentObject)
                obj = info.CurrentObject;

            // Don't return resolved callable object when resolving method types of it
            // Example: callableobject1.&method1().method2() must not return callableobject1
            //                  cannot have recursive calls between a callable and its referenced object

            if (info.Flags.Context.ContainsKey("Context_Only_Resolve_Method"))
            {
                // In method-only resolution, only ICallableInfo objects get a definition; anything
                // else falls through to null.
                if (obj is ICallableInfo)
                {
                    return new ProgramClassDefinition(DatatypesManager.GetManager(obj.Model), obj, null, isCurrentObject);
                }
            }
            else
            {
                if (obj is ICallableObject)
                {
                    return new ProgramClassDefinition(DatatypesManager.GetManager(obj.Model), obj, null, isCurrentObject);
                }
                else if (!(obj is ICallableInfo))
                {
                    // This branch is also reached when obj is null, so the model comes from the
                    // parser info in that case; if neither has a model, the result is null.
                    KBModel model = obj != null ? obj.Model : info.Model;
                    if (model != null)
                    {
                        return DataTypeProvider.GetProvider(model).LanguageManager.GetClassById(model, 250);
                    }
                }
            }

            return null;
		}
	}

	/// <summary>
	/// Member placeholder that keeps only its PEM type and reports empty strings and normal status
	/// for everything else.
	/// </summary>
	internal class DummyPropertyDefinition : IMemberInfo
	{
		private PEMType m_Type;

		public DummyPropertyDefinition(PEMType type)
		{
			PEMType = type;
		}

		public PEMType PEMType
		{
			get { return m_Type; }
			private set { m_Type = value; }
		}

		public ITypedObjectInfo Type
		{
			// A new DummyClassDefinition is built on every read.
			get { return new DummyClassDefinition(); }
		}

		public string TypeName
		{
			get { return string.Empty; }
		}

		public string Signature
		{
			get { return string.Empty; }
		}

		public MemberStatus Status
		{
			get { return MemberStatus.Normal; }
		}

		public string Name
		{
			get { return string.Empty; }
		}

		public string Namespace
		{
			get { return string.Empty; }
		}

		public string FullName
		{
			get { return string.Empty; }
		}
	}

	/// <summary>
	/// Class placeholder that claims to have info of every kind but enumerates no members.
	/// </summary>
	internal class DummyClassDefinition : ITypedObjectInfo
	{
		public bool IsBasicType
		{
			get { return false; }
		}

		public bool IsPublic
		{
			get { throw new NotImplementedException(); }
		}

		public string TypeId
		{
			get { throw new NotImplementedException(); }
		}

		public bool HasInfo(PEMType type, PEMModifier modifier)
		{
			return true;
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
		{
			yield break;
		}

		public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
		{
			yield break;
		}

		public IEnumerable<IMemberInfo> GetPEMs()
		{
			yield break;
		}

		public object TypedObject
		{
			get { throw new NotImplementedException(); }
		}

		public string Name
		{
			get { throw new NotImplementedException(); }
		}

		public string Namespace
		{
			get { throw new NotImplementedException(); }
		}

		public string FullName
		{
			get { throw new NotImplementedException(); }
		}
	}
}
