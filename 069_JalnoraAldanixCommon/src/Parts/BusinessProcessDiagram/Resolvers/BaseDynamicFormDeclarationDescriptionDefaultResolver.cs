/*
 * Resolvers for an activity's dynamic form properties. The description default resolvers follow a
 * property's FlagRefProp flag to a DynamicFormDeclaration and default to its name, or else to the
 * None message. The visibility resolvers show dynamic form properties only when the dynamic forms
 * service is available and all three HTML application declarations are empty. The value of
 * PWFTaskDynFormDeclType, "F" or "R", then chooses which of two property groups shows.
 */
using System;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Services;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;


namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
    /// <summary>
    /// Subclasses supply only the name of the description property whose flag is followed.
    /// </summary>
    public abstract class BaseDynamicFormDeclarationDescriptionDefaultResolver : IDefaultResolver
    {
		public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = new TextProperty(Messages.None);

            PropertyManager pm = properties as PropertyManager;
            if (pm != null)
            {
                PropertyManager.PropertySpecDescriptor descriptor = pm.GetPropertyDescriptor(this.GetPropertyName());

				string refProp;
				if (descriptor.HasFlag("FlagRefProp", out refProp))
				{
					DynamicFormDeclaration declRef = pm.GetPropertyValue<DynamicFormDeclaration>(refProp);
					// The name is used only for a declaration with a non-empty GUID and a
					// non-empty name; anything else keeps the None text.
					if (declRef != null && declRef.Guid != Guid.Empty && !String.IsNullOrEmpty(declRef.Name))
					{
						value = new TextProperty(declRef.Name);
					}
				}
            }

            // Always reports a default, even when it is only the None text.
            return true;
        }

        protected abstract string GetPropertyName();

        public string[] GetDependencies()
        {
            return m_Dependencies;
        }

		private readonly string[] m_Dependencies = new string[] { };
    }

    public class ActivityConsultDynamicFormDeclarationDescriptionDefaultResolver : BaseDynamicFormDeclarationDescriptionDefaultResolver
	{
		protected override string GetPropertyName()
		{
			return "PWFTaskDynFormConsultTxt";
		}
	}


    public class ActivityDynamicFormDeclarationVisibleResolver : IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			// With the service unavailable, every dynamic form property handled here is hidden,
			// whatever the other values.
			if (!AldanixBLServices.DynamicForms.IsAvailable)
			{
				return false;
			}

			// These are direct casts, so a stored value of another type throws
			// InvalidCastException.
			return ApplicationDeclaration.IsEmpty((ApplicationDeclaration)properties.GetPropertyValue("PWFTaskHTMLApp")) &&
				   ApplicationDeclaration.IsEmpty((ApplicationDeclaration)properties.GetPropertyValue("PWFTaskCnsHTMLApp")) &&
				   ApplicationDeclaration.IsEmpty((ApplicationDeclaration)properties.GetPropertyValue("PWFTaskPreHTMLApp")) &&
				   (string)properties.GetPropertyValue("PWFTaskDynFormDeclType") == "F";
		}

		public string[] GetDependencies()
		{
			return s_Dependencies;
		}

		/// <summary>
		/// The properties IsVisible reads, reported through GetDependencies.
		/// </summary>
		static readonly string[] s_Dependencies =
		{
			"PWFTaskHTMLApp", "PWFTaskCnsHTMLApp", "PWFTaskPreHTMLApp", "PWFTaskDynFormDeclType"
		};
	}



	/// <summary>
	/// Same test as the declaration resolver but for type "R"; this class has internal visibility,
	/// unlike its siblings.
	/// </summary>
	class ActivityDynamicFormRelevantDataVisibleResolver : IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			if (!AldanixBLServices.DynamicForms.IsAvailable)
			{
				return false;
			}

			return ApplicationDeclaration.IsEmpty((ApplicationDeclaration)properties.GetPropertyValue("PWFTaskHTMLApp")) &&
				   ApplicationDeclaration.IsEmpty((ApplicationDeclaration)properties.GetPropertyValue("PWFTaskCnsHTMLApp")) &&
				   ApplicationDeclaration.IsEmpty((ApplicationDeclaration)properties.GetPropertyValue("PWFTaskPreHTMLApp")) &&
				   (string)properties.GetPropertyValue("PWFTaskDynFormDeclType") == "R";
		}

		public string[] GetDependencies()
		{
			return s_Dependencies;
		}

		static readonly string[] s_Dependencies =
		{
			"PWFTaskHTMLApp", "PWFTaskCnsHTMLApp", "PWFTaskPreHTMLApp", "PWFTaskDynFormDeclType"
		};
	}

    /// <summary>
    /// Does not look at the declaration type, so the type selector stays visible whichever value is
    /// chosen.
    /// </summary>
    public class ActivityDynamicFormsDeclarationTypeVisibleResolver : IVisibleResolver
	{
		public bool IsVisible(IPropertyBag properties)
		{
			if (!AldanixBLServices.DynamicForms.IsAvailable)
			{
				return false;
			}

			return ApplicationDeclaration.IsEmpty((ApplicationDeclaration)properties.GetPropertyValue("PWFTaskHTMLApp")) &&
				   ApplicationDeclaration.IsEmpty((ApplicationDeclaration)properties.GetPropertyValue("PWFTaskCnsHTMLApp")) &&
				   ApplicationDeclaration.IsEmpty((ApplicationDeclaration)properties.GetPropertyValue("PWFTaskPreHTMLApp"));
		}

		public string[] GetDependencies()
		{
			return s_Dependencies;
		}

		static readonly string[] s_Dependencies =
		{
			"PWFTaskHTMLApp", "PWFTaskCnsHTMLApp", "PWFTaskPreHTMLApp", "PWFTaskDynFormDeclType"
		};
	}

    public class ActivityPreviewDynamicFormDeclarationDescriptionDefaultResolver : BaseDynamicFormDeclarationDescriptionDefaultResolver
	{
		protected override string GetPropertyName()
		{
			return "PWFTaskDynFormPreviewTxt";
		}
	}
}
