using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Datatypes.External;
using Jalnora.Architecture.Datatypes.ExpressionModel;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Datatypes.Expressions;
using Jalnora.Architecture.Datatypes;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Types.Relator;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Language.Datatypes;
using System.ComponentModel.Design;
using Jalnora.Architecture.Common.Interfaces;
using Jalnora.Architecture.Datatypes.Errors;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Common.Util;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Language.Datatypes.External.Object;
using Jalnora.Architecture.Language.Attributes;
using Jalnora.Architecture.Common.Types.EditorConfiguration;
using Jalnora.Architecture.Language.Services;
using Jalnora.Architecture.Language.Helpers;

namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// Named callable member that gathers child callable objects through AddMember and signatures
	/// through AddSignature, and carries an optional list of modifiers.
	/// </summary>
	public class CallableMember : IMultiCallableObject, ICallableInfo, IMemberDefinition, IMemberInfo, IBaseInfo
	{
		#region Variables

		private string m_Name;
		private IList<IMultiCallableObject> m_Members = new List<IMultiCallableObject>();
		private IList<Signature> m_Signatures = new List<Signature>();
		/// <summary>
		/// Stays null unless the member was built with isCallable set to true; Modifiers reads a
		/// null list as an empty sequence.
		/// </summary>
		private List<IModifierDefinition> m_DefinitionModifiers;
        #endregion

        #region Constructors
        /// <summary>
        /// Passes false for isCallable, so a member built this way has no modifiers at all.
        /// </summary>
        public CallableMember(string name)
            : this(name, false)
        {
        }

        public CallableMember(string name, bool isCallable)
        {
            m_Name = name;

            if (isCallable)
            {
                if (m_DefinitionModifiers == null)
                    m_DefinitionModifiers = new List<IModifierDefinition>();

                // The "iscallable" entry is the only modifier this class ever adds, and Modifiers
                // yields it from then on.
                m_DefinitionModifiers.Add(new BasicModifierDefinition("iscallable"));
            }
        }
        #endregion

        #region CallableMember Members

        public string MemberName
        {
            get { return this.m_Name; }
        }

        /// <summary>
        /// Returns the backing list itself rather than a copy, so a caller holding it sees members
        /// added later.
        /// </summary>
        public IEnumerable<IMultiCallableObject> GetMembers()
        {
            return m_Members;
        }

		public void AddMember( IMultiCallableObject member )
		{
			m_Members.Add( member );
		}

        public IEnumerable<Signature> GetSignatures()
        {
            return m_Signatures;
        }

        /// <summary>
        /// Runs lazily and walks the signatures in the order they were added, yielding each one's
        /// dependencies with no de-duplication. For example, signatures with dependencies {A, B}
        /// and {B} yield A, B, B.
        /// </summary>
        public IEnumerable<Jalnora.Udm.Framework.EntityKey> GetSignatureDependencies()
        {
			foreach(Signature signature in m_Signatures)
			{
				foreach(Jalnora.Udm.Framework.EntityKey dependency in signature.GetDependencies())
				{
					yield return dependency;
				}
			}
        }

        public void AddSignature(Signature signature)
        {
            m_Signatures.Add(signature);
        }

		#endregion
		#region IMemberDefinition Members

		/// <summary>
		/// Always null, so a caller gets no owning class from this member.
		/// </summary>
		public IClassDefinition Parent
		{
			get { return null; }
		}

		/// <summary>
		/// Always null as well, so no datatype is reported.
		/// </summary>
		public IClassDefinition Datatype
		{
			get { return null; }
		}

		#endregion

		#region INodeDefinition Members

		/// <summary>
		/// An iterator, so the list is read only when enumerated; with no modifier list it yields
		/// nothing.
		/// </summary>
		public IEnumerable<IModifierDefinition> Modifiers
		{
			get
			{
                if (m_DefinitionModifiers != null)
                {
                    foreach (IModifierDefinition modifier in m_DefinitionModifiers)
                    {
                        yield return modifier;
                    }
                }
			}
		}

		/// <summary>
		/// Answers from the same Modifiers sequence, so a member built without isCallable has no
		/// modifiers to match.
		/// </summary>
		public bool HasModifier( string name )
		{
			return TypeHelper.HasModifier(this.Modifiers, name);
		}

		/// <summary>
		/// Takes only the first value found for the name. For example, values "x" then "y" give
		/// "x", and no match gives null.
		/// </summary>
		public string GetModifierValue( string name )
		{
			foreach (string value in this.GetModifierValues(name))
			{
				return value;
			}
			return null;
		}
        
		/// <summary>
		/// Defers the TypeHelper lookup until the result is enumerated, so it always reflects the
		/// current modifiers.
		/// </summary>
		public IEnumerable<string> GetModifierValues( string name )
		{
			foreach (string value in TypeHelper.GetModifierValues(this.Modifiers, name))
			{
				yield return value;
			}
		}
		#endregion
		
		#region IMemberInfo Members

		public PEMType PEMType
		{
			get { throw new NotImplementedException(); }
		}
		#endregion

		#region IClassMemberInfo Members

		public ITypedObjectInfo Type
		{
			get { throw new NotImplementedException(); }
		}

		#endregion

		#region IBaseInfo Members

		public string TypeName
		{
			get { throw new NotImplementedException(); }
		}

		public string Signature
		{
			get { throw new NotImplementedException(); }
		}

		public MemberStatus Status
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

		#endregion
	}
}
