using System;
using System.Collections.Generic;
using Jalnora.Common.Collections;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The parameters of a generated object (element "parameters"), in call order.
	/// </summary>
	public class ParametersElement : BaseCollection<ParameterElement>
	{
		private IWorkWithInstanceElement m_Parent;

		public ParametersElement()
		{
			this.ItemAdded += new EventHandler<CollectionItemEventArgs<ParameterElement>>(Collection_ItemAdded);
		}

		public IWorkWithInstanceElement Parent
		{
			get { return m_Parent; }
			internal set
			{
				m_Parent = value;
				foreach (ParameterElement parameter in this)
				{
					parameter.Parent = value;
				}
			}
		}

		private void Collection_ItemAdded(object sender, CollectionItemEventArgs<ParameterElement> e)
		{
			if (this.Parent == null)
			{
				throw new PatternInstanceException("Parent of ParametersElement must be set before adding elements.");
			}
			e.Data.Parent = this.Parent;
		}

		/// <summary>
		/// True when every parameter names an attribute (none is a variable), so the object can be
		/// called with the values the caller holds.
		/// </summary>
		public bool IsOnlyAttributes
		{
			get { return TrueForAll(parameter => parameter.IsAttribute); }
		}

		/// <summary>
		/// The parameters as a call lists them: "CustomerId, CustomerName".
		/// </summary>
		public string List()
		{
			List<string> names = new List<string>();
			foreach (ParameterElement parameter in this)
			{
				names.Add(parameter.Name);
			}
			return string.Join(", ", names.ToArray());
		}

		internal void LoadFrom(PatternInstanceElement element)
		{
			Clear();
			foreach (PatternInstanceElement childElement in element.Children)
			{
				ParameterElement parameter = new ParameterElement();
				Add(parameter);
				parameter.LoadFrom(childElement);
			}
		}

		internal void SaveTo(PatternInstanceElement element)
		{
			element.Initialize();
			foreach (ParameterElement parameter in this)
			{
				parameter.SaveTo(element.Children.AddNewElement("parameter"));
			}
		}

		internal void CopyTo(ParametersElement target)
		{
			foreach (ParameterElement parameter in this)
			{
				target.Add((ParameterElement)parameter.Clone());
			}
		}

		public override string ToString()
		{
			return "Parameters";
		}
	}
}
