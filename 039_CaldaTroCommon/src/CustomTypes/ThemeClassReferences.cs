/*
 * Declares twelve subclasses of ThemeClassReferenceList that add no members or state. Each one
 * carries its own TypeConverter attribute, so a property declared with one of these types is
 * converted by that converter instead of the base list's. GetFirstBaseClass asks TypeDescriptor
 * for exactly that converter when it picks a parent for a created class.
 * GetThemeClassReferenceProperties matches subclasses too, so these properties take part in the
 * consistency check. Each class repeats the same five constructors and forwards to the base list.
 */
namespace CaldaTro.Common.CustomTypes
{
	/// <summary>
	/// When TypeDescriptor is asked about this type, this converter attribute replaces the one
	/// inherited from the base list.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(GenericThemeClassReferenceConverter))]
	public class GenericThemeClassReference : ThemeClassReferenceList
	{
		public GenericThemeClassReference()
		{
		}

		/// <summary>
		/// Wraps the single class in an array and chains to the sequence constructor below, so a
		/// null class gives an empty list rather than a null element.
		/// </summary>
		public GenericThemeClassReference(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		/// <summary>
		/// Forwards to the base constructor, which throws on a null sequence, skips null classes
		/// and stores each class's Key.
		/// </summary>
		public GenericThemeClassReference(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		/// <summary>
		/// Wraps the reference in an array for the base constructor that takes references, which
		/// copies the elements as given, so a null reference becomes a null element.
		/// </summary>
		internal GenericThemeClassReference(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		/// <summary>
		/// Copies the references in order, duplicates included.
		/// </summary>
		internal GenericThemeClassReference(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
	/// <summary>
	/// Has the same five constructors as GenericThemeClassReference; only the converter attribute
	/// differs.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(TextBlockThemeClassReferenceConverter))]
	public class TextBlockThemeClassReference : ThemeClassReferenceList
	{
		public TextBlockThemeClassReference()
		{
		}

		public TextBlockThemeClassReference(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		public TextBlockThemeClassReference(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		internal TextBlockThemeClassReference(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		internal TextBlockThemeClassReference(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
	/// <summary>
	/// A separate type so that its own converter applies; its elements, text form and equality
	/// behave as in the base list.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(GroupSeparatorThemeClassReferenceConverter))]
	public class GroupSeparatorThemeClassReference : ThemeClassReferenceList
	{
		public GroupSeparatorThemeClassReference()
		{
		}

		public GroupSeparatorThemeClassReference(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		public GroupSeparatorThemeClassReference(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		internal GroupSeparatorThemeClassReference(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		internal GroupSeparatorThemeClassReference(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
	/// <summary>
	/// Its single-class constructors follow the same null rules as above: a null class gives an
	/// empty list, and a null reference gives a null element.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(HorizontalLineThemeClassReferenceConverter))]
	public class HorizontalLineThemeClassReference : ThemeClassReferenceList
	{
		public HorizontalLineThemeClassReference()
		{
		}

		public HorizontalLineThemeClassReference(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		public HorizontalLineThemeClassReference(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		internal HorizontalLineThemeClassReference(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		internal HorizontalLineThemeClassReference(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
	/// <summary>
	/// Equals compares elements only, so a value of this type equals a GridRowThemeClassReference
	/// holding the same references.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(GridClassThemeClassReferenceConverter))]
	public class GridThemeClassReference : ThemeClassReferenceList
	{
		public GridThemeClassReference()
		{
		}

		public GridThemeClassReference(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		public GridThemeClassReference(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		internal GridThemeClassReference(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		internal GridThemeClassReference(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
	/// <summary>
	/// Despite the Style suffix, it has the same shape as the reference types and is still matched
	/// by GetThemeClassReferenceProperties because it derives from ThemeClassReferenceList.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(GridColumnClassThemeClassReferenceConverter))]
	public class GridColumnClassThemeStyle : ThemeClassReferenceList
	{
		public GridColumnClassThemeStyle()
		{
		}

		public GridColumnClassThemeStyle(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		public GridColumnClassThemeStyle(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		internal GridColumnClassThemeStyle(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		internal GridColumnClassThemeStyle(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
	/// <summary>
	/// No constructor here sets IsDefault, so instances start with it false unless internal code
	/// sets it.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(EmbeddedPageClassThemeClassReferenceConverter))]
	public class EmbeddedPageClassThemeStyle : ThemeClassReferenceList
	{
		public EmbeddedPageClassThemeStyle()
		{
		}

		public EmbeddedPageClassThemeStyle(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		public EmbeddedPageClassThemeStyle(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		internal EmbeddedPageClassThemeStyle(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		internal EmbeddedPageClassThemeStyle(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
	/// <summary>
	/// ToString(KBModel), inherited unchanged, builds a base ThemeClassReferenceListConverter
	/// directly, so it does not go through the converter named here.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(GridRowThemeClassReferenceConverter))]
	public class GridRowThemeClassReference : ThemeClassReferenceList
	{
		public GridRowThemeClassReference()
		{
		}

		public GridRowThemeClassReference(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		public GridRowThemeClassReference(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		internal GridRowThemeClassReference(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		internal GridRowThemeClassReference(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
	/// <summary>
	/// It is distinct from TabPageThemeClassReference only through its type and converter
	/// attribute.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(TabThemeClassReferenceConverter))]
	public class TabThemeClassReference : ThemeClassReferenceList
	{
		public TabThemeClassReference()
		{
		}

		public TabThemeClassReference(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		public TabThemeClassReference(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		internal TabThemeClassReference(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		internal TabThemeClassReference(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
	/// <summary>
	/// A tab page property and a tab property have separate converters, so they can yield different
	/// base class names when a missing class is created.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(TabPageThemeClassReferenceConverter))]
	public class TabPageThemeClassReference : ThemeClassReferenceList
	{
		public TabPageThemeClassReference()
		{
		}

		public TabPageThemeClassReference(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		public TabPageThemeClassReference(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		internal TabPageThemeClassReference(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		internal TabPageThemeClassReference(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
	/// <summary>
	/// Copies of lists made through these constructors keep their element order, which Equals
	/// depends on.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(ImageThemeClassReferenceConverter))]
	public class ImageThemeClassReference : ThemeClassReferenceList
	{
		public ImageThemeClassReference()
		{
		}

		public ImageThemeClassReference(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		public ImageThemeClassReference(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		internal ImageThemeClassReference(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		internal ImageThemeClassReference(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
	/// <summary>
	/// Like the others, it hashes by XOR of its elements, so an empty value hashes to 0.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(ButtonThemeClassReferenceConverter))]
	public class ButtonThemeClassReference : ThemeClassReferenceList
	{
		public ButtonThemeClassReference()
		{
		}

		public ButtonThemeClassReference(CaldaTro.Common.Objects.ThemeClass themeClass) : this(new CaldaTro.Common.Objects.ThemeClass[]
		{
			themeClass
		})
		{
		}

		public ButtonThemeClassReference(System.Collections.Generic.IEnumerable<CaldaTro.Common.Objects.ThemeClass> themeClasses) : base(themeClasses)
		{
		}

		internal ButtonThemeClassReference(ThemeClassReference themeClassReference) : base(new ThemeClassReference[]
		{
			themeClassReference
		})
		{
		}

		/// <summary>
		/// Forwards the references unchanged to the base list, as in every subclass above.
		/// </summary>
		internal ButtonThemeClassReference(System.Collections.Generic.IEnumerable<ThemeClassReference> classRefs) : base(classRefs)
		{
		}
	}
}
