using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Jalnora.Common.Properties;

namespace Jalnora.Architecture.UI.Framework.Services.Comparer
{
	/// <summary>
	/// Base of the structure comparers of one part type: subclasses build the nodes, may name the
	/// columns, and register the icons the nodes use under their keys.
	/// </summary>
	public abstract class StructDiffHelper<TPart> : IStructDiffHelper where TPart : class
	{
		private readonly Dictionary<object, Image> m_Icons = new Dictionary<object, Image>();
		private DiffColumn[] m_Columns;
		private bool m_IconsLoaded;

		public abstract StructNodes GetNodes(TPart part);

		StructNodes IStructDiffHelper.GetNodes(object part)
		{
			return GetNodes((TPart)part);
		}

		public DiffColumn[] Columns
		{
			get { return m_Columns ?? (m_Columns = CreateColumns()); }
		}

		public virtual bool ShowLineByLineDiff
		{
			get { return false; }
		}

		protected virtual DiffColumn[] CreateColumns()
		{
			return new[] { new DiffColumn("Name", "Name", 100) };
		}

		/// <summary>
		/// Registers the icons of the nodes with AddNormalizedIcon; called once, before the first
		/// GetImage.
		/// </summary>
		protected virtual void LoadNormalizedIcons()
		{
		}

		/// <summary>
		/// The size of the nodes' icons.
		/// </summary>
		protected static readonly Size IconSize = new Size(16, 16);

		protected Image AddNormalizedIcon(object key, Image image)
		{
			m_Icons[key] = image;
			return image;
		}

		protected Image AddNormalizedImage(object key, Image image)
		{
			return AddNormalizedIcon(key, image);
		}

		/// <summary>
		/// Registers the icon as a bitmap and returns that bitmap.
		/// </summary>
		protected Image AddNormalizedIcon(object key, Icon icon)
		{
			return AddNormalizedIcon(key, icon != null ? (Image)icon.ToBitmap() : null);
		}

		/// <summary>
		/// The icon registered under the key; null when there is none.
		/// </summary>
		protected Image GetImage(object key)
		{
			if (!m_IconsLoaded)
			{
				m_IconsLoaded = true;
				LoadNormalizedIcons();
			}

			Image image;
			return m_Icons.TryGetValue(key, out image) ? image : null;
		}

		protected static void SetExtendedInfo(StructNode node, PropertiesObject properties)
		{
			SetExtendedInfo(node, properties, null);
		}

		/// <summary>
		/// Gives the node the "name = value" lines of the properties, leaving out those the filter
		/// excludes.
		/// </summary>
		protected static void SetExtendedInfo(StructNode node, PropertiesObject properties, Predicate<PropertyDescriptor> exclude)
		{
			var info = new List<KeyValuePair<string, string>>();
			if (properties != null)
			{
				foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(properties))
				{
					if (exclude != null && exclude(descriptor))
						continue;

					object value = descriptor.GetValue(properties);
					info.Add(new KeyValuePair<string, string>(descriptor.Name, value != null ? descriptor.Converter.ConvertToString(value) : string.Empty));
				}
			}
			node.ExtendedInfo = new Jalnora.Architecture.Common.Comparer.KeyPairInfo(info);
		}
	}
}
