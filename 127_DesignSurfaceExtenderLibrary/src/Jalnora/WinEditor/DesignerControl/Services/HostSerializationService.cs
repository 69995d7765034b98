using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.IO;
using System.Windows.Forms;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.WinEditor.DesignerControl.Loaders;

namespace Jalnora.WinEditor.DesignerControl.Services
{
	/// <summary>
	/// The serialization the surface's undo engine keeps components with: a design control is kept as the element the
	/// form loader's item factory makes of it, with its children's (and with its container and place there), and made again
	/// from it as the loader makes it, since Mono's CodeDom serialization gives no design control back;
	/// members and other components go through the CodeDom serialization.
	/// </summary>
	public class HostSerializationService : ComponentSerializationService
	{
		private readonly IServiceProvider m_Provider;
		private readonly CodeDomComponentSerializationService m_CodeDom;

		public HostSerializationService(IServiceProvider provider)
		{
			m_Provider = provider;
			m_CodeDom = new CodeDomComponentSerializationService(provider);
		}

		private sealed class Store : SerializationStore
		{
			public readonly SerializationStore Members;
			public readonly List<Tuple<FormElement, string, int>> Controls = new List<Tuple<FormElement, string, int>>();

			public Store(SerializationStore members)
			{
				Members = members;
			}

			public override ICollection Errors { get { return Members.Errors; } }
			public override void Close() { Members.Close(); }
			public override void Save(Stream stream) { Members.Save(stream); }
		}

		private FormLoader Loader
		{
			get { return m_Provider.GetService(typeof(IDesignerLoaderService)) as FormLoader; }
		}

		private Factories.IItemFactory Factory
		{
			get { return Loader == null ? null : Loader.Factory; }
		}

		public override SerializationStore CreateStore()
		{
			return new Store(m_CodeDom.CreateStore());
		}

		public override SerializationStore LoadStore(Stream stream)
		{
			return new Store(m_CodeDom.LoadStore(stream));
		}

		public override void Serialize(SerializationStore store, object value)
		{
			IDesignControl design = value as IDesignControl;
			Control control = value as Control;
			if (design != null && control != null && control.Parent != null && control.Parent.Site != null && Factory != null)
			{
				// A container is kept with its children's elements (as the editor gives the form back), so it comes back holding them.
				ElementBuilder builder = new ElementBuilder(Factory);
				((IElementVisitable)design).Accept(builder);
				((Store)store).Controls.Add(Tuple.Create(builder.Root, control.Parent.Site.Name, control.Parent.Controls.GetChildIndex(control)));
			}
			else
				m_CodeDom.Serialize(((Store)store).Members, value);
		}

		public override void SerializeAbsolute(SerializationStore store, object value)
		{
			Serialize(store, value);
		}

		public override void SerializeMember(SerializationStore store, object owningObject, MemberDescriptor member)
		{
			m_CodeDom.SerializeMember(((Store)store).Members, owningObject, member);
		}

		public override void SerializeMemberAbsolute(SerializationStore store, object owningObject, MemberDescriptor member)
		{
			m_CodeDom.SerializeMemberAbsolute(((Store)store).Members, owningObject, member);
		}

		public override ICollection Deserialize(SerializationStore store)
		{
			return m_CodeDom.Deserialize(((Store)store).Members);
		}

		public override ICollection Deserialize(SerializationStore store, IContainer container)
		{
			ArrayList made = new ArrayList(m_CodeDom.Deserialize(((Store)store).Members, container));
			AddControls((Store)store, container, made);
			return made;
		}

		public override void DeserializeTo(SerializationStore store, IContainer container, bool validateRecycledTypes, bool applyDefaults)
		{
			m_CodeDom.DeserializeTo(((Store)store).Members, container, validateRecycledTypes, applyDefaults);
			AddControls((Store)store, container, new ArrayList());
		}

		/// <summary>
		/// The kept design controls made again in the container, each with its children, in its container at its place.
		/// </summary>
		private void AddControls(Store store, IContainer container, ArrayList made)
		{
			IDesignerHost host = (IDesignerHost)m_Provider.GetService(typeof(IDesignerHost));
			foreach (Tuple<FormElement, string, int> kept in store.Controls)
			{
				Control parent = container.Components[kept.Item2] as Control;
				IDesignControl design = parent == null ? null : Factory.CreateControl(host, kept.Item1);
				if (design == null)
					continue;
				if (kept.Item1 is FormContainer)
					Loader.LoadChildren(host, (FormContainer)kept.Item1, design);
				((dynamic)parent).AddChild(design);
				parent.Controls.SetChildIndex((Control)design, kept.Item3);
				design.OnControlLoaded();
				made.Add(design);
			}
		}
	}
}
