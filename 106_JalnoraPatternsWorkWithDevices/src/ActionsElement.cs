/*
 * Holds the actions of a pattern instance element and makes each added action point at the same
 * parent as the collection. Parent must be set before any item is added, because the item-added
 * handler copies it into every new action and throws when it is null. Actions are looked up by
 * exact name, and the collection always shows itself as "Actions".
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Location;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Properties;
using System.Drawing.Design;
using Jalnora.Common.Language.CSharp;
using Jalnora.Common.Controls;
using System.Windows.Forms;
using Jalnora.Packages.Patterns.Util;
using Jalnora.Architecture.UI.Framework.Designers;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.UI.Framework.Helpers;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Language.CSharp;
using Jalnora.Common.Helpers;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Patterns.WorkWithDevices
{
	public class ActionsElement : BaseCollection<ActionElement>
	{
		protected string m_ElementName;
		IWorkWithDevicesInstanceElement m_Parent;
		
		internal ActionsElement()
		{
			Initialize();
		}
		
		void Initialize()
		{
			// Placeholder name, kept until a caller sets ElementName.
			m_ElementName = "<Unknown>";
			// Hooking the event here sends every add through the base collection to
			// Collection_ItemAdded.
			this.ItemAdded += new EventHandler<CollectionItemEventArgs<ActionElement>>(Collection_ItemAdded);
		}
		
		internal string ElementName
		{
			get { return m_ElementName; }
			set { m_ElementName = value; }
		}
		
		public IWorkWithDevicesInstanceElement Parent
		{
			get { return m_Parent; }
			internal set { m_Parent = value; }
		}

		void Collection_ItemAdded(object sender, CollectionItemEventArgs<ActionElement> e)
		{
			// The add fails rather than leave an action with no parent.
			if (Parent == null)
			{
				throw new Packages.Patterns.PatternInstanceException("Parent of ActionsElement must be set before adding elements.");
			}
			e.Data.Parent = Parent;
		}

		public ActionElement FindAction(string name)
		{
			// String == compares ordinally and is case-sensitive, so "Save" does not match "save".
			return this.Find(actionItem => actionItem.Name == name);
		}
		
		public override string ToString()
		{
			return "Actions";
		}
	}

}
