/*
 * Builds the definitions of two hidden properties, Model and the KBObject property, whose values
 * come from the object that owns the property bag. Each definition gets a default resolver that
 * reads the owner through PropertyManager. Both then share read-only and invisible resolvers, a
 * reset-after-set handler, and flags that keep them out of import and export. Together these keep
 * the value derived: anything set is reset right away, so the default resolver supplies it again.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Helpers
{
	public static class StandardProperties
	{
		public const string ModelProperty = "Model";
		public const string KBObjectProperty = "EldeRenObject";

		public static PropDefinition DefineModelProperty<THolder>()
			where THolder : PropertiesObject, IModelable
		{
			PropDefinition property = new PropDefinition(ModelProperty, typeof(KBModel));
			property.Resolvers.Add(new ModelDefaultValueResolver());
			AddResolversAndFlags(property);
			return property;
		}

		public static PropDefinition DefineKBObjectProperty<THolder>()
			where THolder : PropertiesObject, IKBObjectMember
		{
			PropDefinition property = new PropDefinition(KBObjectProperty, typeof(KBObject));
			property.Resolvers.Add(new KBObjectDefaultValueResolver());
			AddResolversAndFlags(property);
			return property;
		}

		private static void AddResolversAndFlags(PropDefinition property)
		{
			property.Resolvers.Add(new ReadOnlyResolver());
			property.Resolvers.Add(new InvisibleResolver());
			property.Resolvers.Add(new DenyAfterSetValueHandler());

			property.AddFlag("NoSpecify", "true");
			property.AddFlag("Import", "false");
			property.AddFlag("Export", "false");
		}

		private class ModelDefaultValueResolver : IDefaultResolver
		{
			public bool GetDefaultValue(IPropertyBag properties, out object value)
			{
				// Only a PropertyManager exposes an Owner; for any other bag, or an owner that is
				// not IModelable, no default is reported and value is null.
				if (properties is PropertyManager)
				{
					IModelable modelable = ((PropertyManager)properties).Owner as IModelable;
					if (modelable != null)
					{
						value = modelable.Model;
						return true;
					}
				}
				value = null;
				return false;
			}

			public string[] GetDependencies()
			{
				return new string[0];
			}
		}

		private class KBObjectDefaultValueResolver : IDefaultResolver
		{
			public bool GetDefaultValue(IPropertyBag properties, out object value)
			{
				// Follows the same pattern as the model resolver, reading KBObject from an
				// IKBObjectMember owner.
				if (properties is PropertyManager)
				{
					IKBObjectMember member = ((PropertyManager)properties).Owner as IKBObjectMember;
					if (member != null)
					{
						value = member.KBObject;
						return true;
					}
				}
				value = null;
				return false;
			}

			public string[] GetDependencies()
			{
				return new string[0];
			}
		}

		private class DenyAfterSetValueHandler : IAfterSetValueHandler
		{
			#region IAfterSetValueHandler Members

			public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
			{
				// Resetting right after every set discards the new value, so the property falls
				// back to its default resolver.
				properties.ResetProperty(e.Name);
			}

			public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
			{
			}

			#endregion
		}

		private class ReadOnlyResolver : IReadOnlyResolver
		{
			#region IReadOnlyResolver Members

			/// <summary>
			/// Read-only and invisible whatever the bag holds; neither resolver lists any
			/// dependencies.
			/// </summary>
			public bool IsReadOnly(IPropertyBag properties)
			{
				return true;
			}

			public string[] GetDependencies()
			{
				return new string[0];
			}

			#endregion
		}

		private class InvisibleResolver : IVisibleResolver
		{
			#region IVisibleResolver Members

			public bool IsVisible(IPropertyBag properties)
			{
				return false;
			}

			public string[] GetDependencies()
			{
				return new string[0];
			}

			#endregion
		}
	}
}
