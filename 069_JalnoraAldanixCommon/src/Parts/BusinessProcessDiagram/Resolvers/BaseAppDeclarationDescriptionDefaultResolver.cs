/*
 * Default-value resolvers that describe an application declaration. A subclass names its
 * description property. If that property's spec carries a FlagRefProp flag naming another property
 * that holds a non-empty ApplicationDeclaration, the default is the declaration's text for the
 * current Model; otherwise it is the None message.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

using Jalnora.Aldanix.Common.Resources;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;


namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Resolvers
{
    public abstract class BaseAppDeclarationDescriptionDefaultResolver : IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // Set first, so every early exit still yields the None text.
            value = new TextProperty(Messages.None);

            PropertyManager pm = properties as PropertyManager;
            if (pm != null)
            {
                PropertyManager.PropertySpecDescriptor descriptor = pm.GetPropertyDescriptor(this.GetPropertyName());

                string refProp;
                // The flag's value is the name of the property that holds the declaration.
                if (descriptor.HasFlag("FlagRefProp", out refProp))
                {
                    ApplicationDeclaration declRef = pm.GetPropertyValue<ApplicationDeclaration>(refProp);
                    if (!ApplicationDeclaration.IsEmpty(declRef))
                    {
                        KBModel model = pm.GetPropertyValue<KBModel>("Model");
                        if (model != null)
                        {
                            // This branch stores a string, while the fallback is a TextProperty.
                            value = declRef.ToString(model);
                        }
                    }
                }
            }

            // Always reports that a default was produced.
            return true;
        }

        protected abstract string GetPropertyName();

        /// <summary>
        /// No dependencies are declared; the array is shared and empty.
        /// </summary>
        public string[] GetDependencies()
        {
            return m_Dependencies;
        }

		private readonly string[] m_Dependencies = new string[] { };
    }
    
    public class ActivityPrvSDAppDescriptionDefaultResolver : BaseAppDeclarationDescriptionDefaultResolver
    {
        protected override string GetPropertyName()
        {
            return "PWFTaskPreSDAppTxt";
        }
    }

    public class ActivityQrySDAppDescriptionDefaultResolver : BaseAppDeclarationDescriptionDefaultResolver
    {
        protected override string GetPropertyName()
        {
            return "PWFTaskCnsSDAppTxt";
        }
    }
}
