using System;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;

namespace Jalnora.Architecture.Common.Descriptors
{
	/// <summary>
	/// Describes a type of object part. Declared as an attribute on the part class, whose Guid
	/// becomes the descriptor's Id when the package reads it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
	public class KBObjectPartDescriptor : BaseDescriptor
	{
		/// <summary>
		/// How the part's properties take their defaults.
		/// </summary>
		public enum DefaultPropertyBehavior
		{
			Default,
			Required
		}

		public KBObjectPartDescriptor(string name)
			: base(name)
		{
			Visible = true;
			SupportDefault = true;
		}

		public KBObjectPartDescriptor(string name, string iconResource)
			: base(name, iconResource)
		{
			Visible = true;
			SupportDefault = true;
		}

		/// <param name="resourceType">A type of the assembly that holds the icon resources.</param>
		public KBObjectPartDescriptor(string name, string iconResource, Type resourceType)
			: base(name, iconResource, resourceType)
		{
			Visible = true;
			SupportDefault = true;
		}

		public bool Visible { get; set; }

		public bool SupportDefault { get; set; }

		public bool HasIdentifiableInfo { get; set; }

		public bool IsIndexablePart { get; set; }

		public DefaultPropertyBehavior IsDefaultBehavior { get; set; }

		/// <summary>
		/// Whether the part type is a virtual part: one computed from the object and never stored.
		/// </summary>
		public bool IsVirtualPart
		{
			get { return Type != null && typeof(VirtualKBObjectPart).IsAssignableFrom(Type); }
		}

		public IObjectPartTypeProvider Provider
		{
			get { return Package.GetObjectPartTypeProvider(); }
		}

		public KBObjectPart CreateInstance(KBObject kbObject)
		{
			if (Provider != null)
				return Provider.Create(kbObject, Id);

			throw new Jalnora.Common.Diagnostics.GxException(Jalnora.Architecture.Common.Resources.Messages.FormatMENoDescriptorProvider(Id, Name));
		}

		public static KBObjectPartDescriptor Get(Guid partType)
		{
			return PackageManager.Manager.GetKBObjectPartDescriptor(partType);
		}
	}
}
