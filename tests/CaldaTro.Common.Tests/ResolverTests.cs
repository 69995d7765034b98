/*
 * Exercises ResolverFactoryBase and ResolverBase through small test resolvers, and also two
 * library resolver and handler classes. Factory fills the base class's protected tables in its
 * constructor. Under the key KEY it adds one basic resolver that serves several roles and one
 * custom default resolver. The tests ask the factory for a resolver by role and key, and call the
 * resolvers against Bag, an in-memory property bag.
 */
using System.Collections.Generic;
using System.Globalization;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Common.Properties;
using Xunit;

namespace CaldaTro.Common.Tests
{
	/// <summary>
	/// A definition's resolver factory as the resolver sets build theirs, and the comparisons their
	/// resolvers make on a property bag.
	/// </summary>
	public class ResolverTests
	{
		class Bag : IPropertyBag
		{
			/// <summary>
			/// A property counts as default exactly while it has no entry, and an absent name reads
			/// as null.
			/// </summary>
			readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
			public object GetPropertyValue(string propName) { object v; m_Values.TryGetValue(propName, out v); return v; }
			/// <summary>
			/// Unboxes directly, so T must match the stored type exactly.
			/// </summary>
			public T GetPropertyValue<T>(string propName) { return (T)GetPropertyValue(propName); }
			public void SetPropertyValue(string propName, object value) { m_Values[propName] = value; }
			public bool IsPropertyDefault(string propName) { return !m_Values.ContainsKey(propName); }
			public void ResetProperty(string propName) { m_Values.Remove(propName); }
			public void Reset() { m_Values.Clear(); }
		}

		/// <summary>
		/// Default "N", hidden while IS_WEB_GEN is true; choices N and 24.
		/// </summary>
		class KeyResolver : ResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
		{
			/// <summary>
			/// The values have mixed types: "N" is a string and 24 is an int. GetNameFromValue is
			/// later given the string "24", so the name lookup must match across types.
			/// </summary>
			static readonly ValuesItem[] m_values = { new ValuesItem("N", "None"), new ValuesItem(24, "F24") };
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = "N"; return true; }
			/// <summary>
			/// TypedCompare gives 0 when the bag's IS_WEB_GEN equals true after conversion, so the
			/// property is visible only when it is not true.
			/// </summary>
			public bool IsVisible(IPropertyBag propertyBag) { return TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0; }
			public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
			public bool GetNonExclusiveValuesSupported() { return false; }
			public object GetValueFromName(string name) { return GetValue(m_values, name); }
			public string GetNameFromValue(object value) { return GetName(m_values, value); }
			/// <summary>
			/// Lists IS_WEB_GEN, the one property that IsVisible reads.
			/// </summary>
			public string[] GetDependencies() { return new[] { "IS_WEB_GEN" }; }
		}

		class AlwaysDefault : IDefaultResolver
		{
			public bool GetDefaultValue(IPropertyBag propertyBag, out object value) { value = "custom"; return true; }
			public string[] GetDependencies() { return null; }
		}

		class Factory : ResolverFactoryBase
		{
			public Factory()
			{
				// Registered once, KeyResolver answers every role it implements: default, visible
				// and values. Roles it does not implement, such as read-only, come back null.
				m_BasicResolvers.Add("KEY", new KeyResolver());
				m_CustomDefaultResolver.Add("KEY", new AlwaysDefault());
				m_ContextResolver = new ContextResolverBase();
			}
		}

		[Fact]
		public void FactoryHandsOutTheBasicResolverForEachRoleItHasAndTheCustomOnes()
		{
			IResolverFactory factory = new Factory();

			Assert.IsType<KeyResolver>(factory.GetDefaultResolver("KEY"));
			Assert.IsType<KeyResolver>(factory.GetValuesResolver("KEY"));
			Assert.IsType<AlwaysDefault>(factory.GetCustomDefaultResolver("KEY"));
			Assert.Null(factory.GetReadOnlyResolver("KEY"));
			// No custom visible resolver was registered, so the lookup gives null even though the
			// key exists.
			Assert.Null(factory.GetCustomVisibleResolver("KEY"));
			// An unregistered key gives null, not an exception.
			Assert.Null(factory.GetDefaultResolver("OTHER"));
			Assert.IsType<ContextResolverBase>(factory.GetContextResolver());
		}

		[Fact]
		public void TypedCompareConvertsTheValueToThePropertysType()
		{
			Bag bag = new Bag();
			IVisibleResolver resolver = new KeyResolver();

			// Visibility flips with IS_WEB_GEN: true hides the property and false shows it.
			bag.SetPropertyValue("IS_WEB_GEN", true);
			Assert.False(resolver.IsVisible(bag));
			bag.SetPropertyValue("IS_WEB_GEN", false);
			Assert.True(resolver.IsVisible(bag));
		}

		[Fact]
		public void ChoiceNamesMapToValuesAndBack()
		{
			IValuesResolver resolver = new KeyResolver();

			Assert.Equal(24, resolver.GetValueFromName("F24"));
			// The value is given as the string "24" and still maps to the F24 item, which holds
			// the int 24.
			Assert.Equal("F24", resolver.GetNameFromValue("24"));
			// Unknown names and values both map to null.
			Assert.Null(resolver.GetValueFromName("F1"));
			Assert.Null(resolver.GetNameFromValue("12"));
		}

		[Fact]
		public void AB4LayoutGetsTheB4PageWidth()
		{
			Bag bag = new Bag();
			// The paper size enum value drives the default width, and B4 gives 984.
			bag.SetPropertyValue("RPT_PAPER_SIZE", Properties.RPT_LAYOUT.PaperSize_Values.B4);

			object width;
			Assert.True(new PaperWidthDefaultResolver().GetDefaultValue(bag, out width));
			Assert.Equal(984, width);
		}

		[Fact]
		public void AUnitlessLengthGetsItsUnitWithADecimalPointUnderACommaCulture()
		{
			PropDefinition height = new PropDefinition("height", typeof(string));
			// The DefaultLengthUnit flag names the unit the handler appends to a bare number.
			height.AddFlag("DefaultLengthUnit", "px");
			PropDefinitionCollection definitions = new PropDefinitionCollection("ThemeStyle");
			definitions.Add(height);
			PropertyManager manager = new PropertyManager(null, definitions);

			CultureInfo culture = CultureInfo.CurrentCulture;
			// Under de-DE the handler must still keep 12.5 with a point when it appends the unit.
			// The culture is restored in finally.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				// Stores the raw text without notification, and then the handler is called
				// directly with the change arguments.
				manager.SilentSetPropertyValue("height", "12.5");
				new LengthPropertyAfterSetValueHandler().OnAfterSetValueHandler(manager, new PropertyValueChangedArgs(null, "height", "12.5", null));
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}

			Assert.Equal("12.5px", manager.GetPropertyValue("height"));
		}
	}
}
