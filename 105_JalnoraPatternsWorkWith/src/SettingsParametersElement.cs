/*
 * Keeps named settings parameters under one parent security element, which the item-added handler
 * copies onto each new item, and looks them up by name.
 */
using System;
using Jalnora.Packages.Patterns;
namespace Jalnora.Patterns.WorkWith
{
	public class SettingsParametersElement : Jalnora.Common.Collections.BaseCollection<SettingsParameterElement>
	{
		protected string m_ElementName;
		private SettingsSecurityElement m_Parent;
		internal SettingsParametersElement()
		{
			this.Initialize();
		}
		private void Initialize()
		{
			// Placeholder name until the owner assigns one.
			this.m_ElementName = "<Unknown>";
			// Every add runs Collection_ItemAdded, so items always pass the parent check.
			base.ItemAdded += new EventHandler<Jalnora.Common.Collections.CollectionItemEventArgs<SettingsParameterElement>>(this.Collection_ItemAdded);
		}
		internal string ElementName
		{
			get
			{
				return this.m_ElementName;
			}
			set
			{
				this.m_ElementName = value;
			}
		}
		public SettingsSecurityElement Parent
		{
			get
			{
				return this.m_Parent;
			}
			internal set
			{
				this.m_Parent = value;
			}
		}
		private void Collection_ItemAdded(object sender, Jalnora.Common.Collections.CollectionItemEventArgs<SettingsParameterElement> e)
		{
			// The owner must set Parent through its internal setter before any add.
			if (this.Parent == null)
			{
				throw new PatternInstanceException("Parent of SettingsParametersElement must be set before adding elements.");
			}
			e.Data.Parent = this.Parent;
		}
		public SettingsParameterElement FindParameter(string name)
		{
			// String equality here is ordinal and case-sensitive, so "Port" and "port" don't
			// match.
			return base.Find((SettingsParameterElement parameterItem) => parameterItem.Name == name);
		}
		public override string ToString()
		{
			return "Parameters";
		}
	}
}
