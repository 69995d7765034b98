/*
 * Models a method of an external object as an item with an ordered list of parameters. Every add,
 * remove and reorder marks the owning structure dirty through OnChanged. ToString prints the
 * method name followed by its parameter names. ExternalObjectEvent has the same behavior and
 * differs only in its KMW element name.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using System.ComponentModel;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parts.ExternalObject
{
	[KmwElement(Name = "ExternalMethod")]
	[ObjectBaseType(ObjectBaseTypeValue.NoneType)]
	[ObjectPropertyDefinition("EXOMETH", DefinitionLoader = "CaldaTro.Resolvers.EXOMETHDefinitionLoader, CaldaTro.Resolvers")]
	public class ExternalObjectMethod : ExternalObjectItem
	{
		private readonly EXOStructurePart m_Structure;
		/// <summary>
		/// Order matters: it is the declared parameter order shown by ToString and changed by
		/// MoveBefore and MoveAfter.
		/// </summary>
		private readonly IList<ExternalObjectParameter> m_Parameters;

		public ExternalObjectMethod(EXOStructurePart structure)
		{
			m_Parameters = new List<ExternalObjectParameter>();
			m_Structure = structure;
		}

		[Browsable(false)]
		public override EXOStructurePart Structure
		{
			get { return m_Structure; }
		}

		#region Parameters

		[KmwCollection()]
		[Browsable(false)]
		public IEnumerable<ExternalObjectParameter> Parameters
		{
			get { return m_Parameters; }
		}

		[Browsable(false)]
		public int ParametersCount
		{
			get { return m_Parameters.Count; }
		}

		public void AddParameter(ExternalObjectParameter parameter)
		{
			m_Parameters.Add(parameter);
			OnChanged();
		}

		public void RemoveParameter(ExternalObjectParameter parameter)
		{
			m_Parameters.Remove(parameter);
			OnChanged();
		}

		/// <summary>
		/// The parameter is removed before the reference index is computed, so [a,b,c] with
		/// MoveBefore(a,c) gives [c,a,b]. A parameter not yet in the list is simply inserted.
		/// OnChanged runs even when the reference is missing and nothing moves.
		/// </summary>
		public void MoveBefore(ExternalObjectParameter refParameter, ExternalObjectParameter parameter)
		{
			if (m_Parameters.Contains(refParameter))
			{
				m_Parameters.Remove(parameter);
				int index = m_Parameters.IndexOf(refParameter);
				m_Parameters.Insert(index, parameter);
			}
			OnChanged();
		}

		/// <summary>
		/// For [a,b,c], MoveAfter(c,a) removes a to give [b,c], c is now last, so a is appended to
		/// give [b,c,a].
		/// </summary>
		public void MoveAfter(ExternalObjectParameter refParameter, ExternalObjectParameter parameter)
		{
			if (m_Parameters.Contains(refParameter))
			{
				m_Parameters.Remove(parameter);
				int index = m_Parameters.IndexOf(refParameter);
				if (index + 1 == m_Parameters.Count)
					m_Parameters.Add(parameter);
				else
					m_Parameters.Insert(index + 1, parameter);
			}
			OnChanged();
		}

		#endregion

		public override string ToString()
		{
			List<string> parameters = new List<string>();
			foreach (ExternalObjectParameter parameter in m_Parameters)
			{
				parameters.Add(parameter.Name);
			}
			// For a method Foo with parameters x and y this returns "Foo(x,y)", and "Foo()" when
			// there are none.
			return string.Format("{0}({1})", Name, string.Join(",", parameters.ToArray()));
		}
	}

	[KmwElement(Name = "ExternalEvent")]
	public class ExternalObjectEvent : ExternalObjectMethod
	{
		public ExternalObjectEvent(EXOStructurePart structure)
			: base(structure)
		{ }
	}
}
