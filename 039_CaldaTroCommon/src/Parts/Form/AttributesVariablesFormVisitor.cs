/*
 * Walks the canvas of every form definition in a win form part. For each form it records the
 * attribute or variable reference of every attribute element and grid column element it visits.
 * GetAttributesVariablesByForm drives the walk and points m_Current at the list that Visit fills,
 * so Visit only has a list to add to while that method runs.
 */
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.Form.DOM;

namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// Collects the attribute or variable that each data entry and grid column of a win form part
	/// shows, form by form. An element that shows none gives null.
	/// </summary>
	public class AttributesVariablesFormVisitor : IElementVisitor
	{
		private readonly WinFormPart m_Part;
		private List<AttributeVariableReference> m_Current;

		public AttributesVariablesFormVisitor(WinFormPart part)
		{
			m_Part = part;
		}

		public IEnumerable<KeyValuePair<FormDefinition, IEnumerable<AttributeVariableReference>>> GetAttributesVariablesByForm()
		{
			List<KeyValuePair<FormDefinition, IEnumerable<AttributeVariableReference>>> result = new List<KeyValuePair<FormDefinition, IEnumerable<AttributeVariableReference>>>();
			foreach (FormDefinition definition in m_Part.MyDocument.Definitions.Values)
			{
				// Each form gets a fresh list, so a form with no canvas still gets an entry, with
				// an empty list.
				m_Current = new List<AttributeVariableReference>();
				if (definition != null && definition.Canvas != null)
					definition.Canvas.Accept(this);
				result.Add(new KeyValuePair<FormDefinition, IEnumerable<AttributeVariableReference>>(definition, m_Current));
			}
			// Cleared after the walk; a Visit outside it would find no list.
			m_Current = null;
			return result;
		}

		public IEnumerable<AttributeVariableReference> GetAttributesVariables()
		{
			// Flattens the per-form lists in form order and keeps repeats across elements.
			return GetAttributesVariablesByForm().SelectMany(form => form.Value);
		}

		public void EnterVisitor(IElementVisitable element)
		{
		}

		public void Visit(IElementVisitable element)
		{
			if (element is AttributeElement)
				m_Current.Add(((AttributeElement)element).Attribute);
			else if (element is GridColumnElement)
				m_Current.Add(((GridColumnElement)element).Attribute);
		}

		public void LeaveVisitor(IElementVisitable element)
		{
		}
	}
}
