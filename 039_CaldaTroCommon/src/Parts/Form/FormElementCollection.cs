/*
 * Lists form controls and shapes form definitions for KMW serialization. FormControlsVisitor calls
 * Accept on the canvas of each definition in a part's document and collects every visited element
 * that implements IGxControl. FormKmwCollection turns a dictionary of form definitions into
 * FormInfo entries. Each entry exposes the form class's type, name and GUID, a size unit, the
 * definition and its canvas. KmwFormIsDefault keeps the canvas out of the output when a definition
 * is still the default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Parts.Form
{
	using DOM;
	using Jalnora.Common.Helpers;
	using CaldaTro.Common.Controls;

	public class FormControlsVisitor : IElementVisitor
	{
		private FormDocument m_Document;
		private List<IGxControl> m_Controls = new List<IGxControl>();

		public FormControlsVisitor(WinFormPart document)
		{
			m_Document = document.MyDocument;
		}

		/// <summary>
		/// m_Controls is never cleared, so each call adds the controls again to the same list it
		/// returned before.
		/// </summary>
		public List<IGxControl> GetControls()
		{
			foreach (var definitions in m_Document.Definitions.Values)
			{
				definitions.Canvas.Accept(this);
			}
			return m_Controls;
		}

		public void EnterVisitor(IElementVisitable element)
		{
		}

		public void Visit(IElementVisitable element)
		{
			if (element is IGxControl)
			{
				m_Controls.Add(element as IGxControl);
			}
		}

		public void LeaveVisitor(IElementVisitable element)
		{
		}
	}

	class FormKmwCollection : KmwCollectionEnumerator
	{
		public override IEnumerable<object> GetItems(object container, object collection, SerializationContext context)
		{
			// A collection that is null or is not an IDictionary<int, FormDefinition> raises
			// ArgumentNullException.
			IDictionary<int, FormDefinition> forms = collection as IDictionary<int, FormDefinition>;
			if (forms == null)
				throw new ArgumentNullException("collection");
			// The query is lazy and runs only when the serializer enumerates it. When a definition
			// has no FormClass, the class is looked up by model and dictionary key, and forms
			// whose class still cannot be found are left out.
			return forms
					.Select(form => new
					{
						form = form,
						formClass = form.Value.FormClass ?? FormClassManager.Get(form.Value.Model, form.Key)
					})
					.Where(a => a.formClass != null)
					.Select(a => (object)new FormInfo(a.formClass, a.form.Value));
		}

		[KmwElement(Name = "Form")]
		public class FormInfo
		{
			private readonly FormClass m_Class;
			private readonly FormDefinition m_FormDefinition;

			public FormInfo(FormClass _class, FormDefinition formDef)
			{
				m_Class = _class;
				m_FormDefinition = formDef;
			}

			[KmwElement(Name = "Type")]
			public string Type
			{
				get
				{
					return m_Class.Type.ToString();
				}
			}
			[KmwElement(Name = "Class")]
			public string Class
			{
				get
				{
					return m_Class.Name;
				}
			}
			[KmwElement(Name = "ClassGuid")]
			public Guid ClassGuid
			{
				get
				{
					return m_Class.Guid;
				}
			}
			[KmwElement(Name = "SizeUnit")]
			public string SizeUnit
			{
				get
				{
					// Text forms are measured in characters ("ch") and all other form types in
					// pixels ("px").
					return m_Class.Type == FormType.Text ? "ch" : "px";
				}
			}

			[KmwElement(Name = "Info")]
			public FormDefinition Info
			{
				get
				{
					return m_FormDefinition;
				}
			}

			[KmwElement(Name = "Canvas")]
			public FormContainer Canvas
			{
				get
				{
					return m_FormDefinition.Canvas;
				}
			}
		}

		public class KmwFormIsDefault : KmwPropertyFilter
		{
			public override bool ShouldSerialize(object container, string property, object value, SerializationContext context)
			{
				// Returns false only for the Canvas property of a definition whose IsDefault is
				// true. For example, ("Canvas", default) is false, ("Canvas", edited) is true, and
				// ("Class", anything) is true.
				return !property.Equals(FormKmwNames.CANVAS) || !((FormInfo)container).Info.IsDefault;
			}
		}
	}
}
