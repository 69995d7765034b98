/*
 * Holds a workflow dynamic form as a header plus its element list; Guid and Version are read
 * through the header and fall back to Guid.Empty and 0 while no header is set.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Aldanix.Common.DynamicForms
{
	/// <summary>
	/// A dynamic form of the workflow engine: its header and its fields.
	/// </summary>
	[Serializable]
	public class DynamicForm
	{
		public DynamicForm()
		{
			Elements = new List<DynamicFormElement>();
		}

		public DynamicForm(DynamicFormHeader header, IEnumerable<DynamicFormElement> elements)
		{
			Header = header;
			// Copies the given elements into a new list, so Elements does not share the caller's
			// collection; a null sequence throws.
			Elements = new List<DynamicFormElement>(elements);
		}

		public DynamicFormHeader Header { get; set; }

		public Guid Guid
		{
			get { return Header != null ? Header.Guid : Guid.Empty; }
		}

		public int Version
		{
			get { return Header != null ? Header.Version : 0; }
		}

		public List<DynamicFormElement> Elements { get; set; }
	}
}
