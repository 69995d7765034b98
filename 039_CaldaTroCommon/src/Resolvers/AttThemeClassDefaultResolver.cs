/*
 * Computes the default theme class list for an attribute control by trying sources in order. First
 * comes the ATTThemeClass value of the parent found by AttParentResolver, evaluated while the
 * parent carries this bag's contextual theme. Next comes a predefined class named for image, video
 * or audio attribute types. Last comes the AttBaseClass list, remapped through the theme's
 * predefined styles when its first class has an entry there. Without a model from
 * PropertyContextHelper, no default is produced.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
    public class AttThemeClassDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;

            // This is read first because both the parent evaluation and the later theme lookup use
            // it.
            KBObjectReference contextualKBObjectReference = properties.GetPropertyValue<KBObjectReference>(ResolverHelper.CONTEXTUAL_THEME);

            //Get the default from the Column control.
            object parent = AttParentResolver.Instance.GetParent(properties, "ATTThemeClass");
            if (parent != null)
            {
                // The contextual definition is disposed when the block exits, including through
                // the early return inside it.
                using (new ResolverHelper.ContextualPropertyDefinition(parent as PropertiesObject, ResolverHelper.CONTEXTUAL_THEME, contextualKBObjectReference))
                {
                    value = PropertyAccessor.GetValue(parent, "ATTThemeClass");
                    // A null parent value falls through to the theme-based rules rather than
                    // ending the search.
                    if (value != null)
                        return true;
                }
            }

            //Get "Variable component" from the Theme. If there is one, 
            //this would be the default value for the Control instance.
            KBModel model = PropertyContextHelper.GetModel(properties);
            if (model != null)
            {
                //Check for ATTTYPE selector
                const string ImageAttribute = "ImageAttribute";
                const string VideoAttribute = "VideoAttribute";
                const string AudioAttribute = "AudioAttribute";

                eDBType att_type = properties.GetPropertyValue<eDBType>("AttType");
                string obj_type = properties.GetPropertyValue<string>("OBJ_TYPE");

                string variableRelatedClassName = null;
                // Only BITMAP also needs OBJ_TYPE to be id_OTYPE_ATT; VIDEO and AUDIO select their
                // class whatever the object type.
                if (att_type == eDBType.BITMAP && obj_type == "id_OTYPE_ATT")
                {
                    variableRelatedClassName = ImageAttribute;
                }
                else if (att_type == eDBType.VIDEO)
                {
                    variableRelatedClassName = VideoAttribute;
                }
                else if (att_type == eDBType.AUDIO)
                {
                    variableRelatedClassName = AudioAttribute;
                }

                if (!String.IsNullOrEmpty(variableRelatedClassName))
                {
                    ThemeClass predefinedClass = ThemeClass.Get(model, variableRelatedClassName);
                    // If the model lacks the predefined class, resolution continues with
                    // AttBaseClass instead of failing.
                    if (predefinedClass != null)
                    {
                        value = new ThemeClassReferenceList(predefinedClass);
                        return true;
                    }
                }

                ThemeClassReferenceList attribute = properties.GetPropertyValue<ThemeClassReferenceList>("AttBaseClass");
                if (attribute != null)
                {
                    ThemeClass firstLisClass = attribute.GetThemeClasses(model).FirstOrDefault();
                    if (firstLisClass != null)
                    {
                        string name = firstLisClass.Name;
                        // The model's Theme property is the fallback when no contextual theme was
                        // supplied.
                        if (contextualKBObjectReference == null)
                        {
                            contextualKBObjectReference = model.GetPropertyValue<KBObjectReference>("Theme");
                        }
                        if (contextualKBObjectReference != null)
                        {
                            Theme theme = contextualKBObjectReference.GetKBObject(model) as Theme;
                            if (theme != null)
                            {
                                ThemeClassReferenceList listedClass;
                                // Example: an AttBaseClass list whose first class is named X is
                                // replaced by the theme's predefined list stored under X. When the
                                // theme has no such entry, a trace message is written and the
                                // original list is kept.
                                if (theme.ThemeStyles.PredefinedStyles.TryGetValue(name, out listedClass))
                                {
                                    attribute = listedClass;
                                }
                                else
                                {
                                    Trace.WriteLine(Messages.FormatThemePredefinedClassNotFound(theme.GetFullName(), name));
                                }
                            }
                        }
                    }
                }

                // This is reached whenever a model exists, so true is returned even when
                // AttBaseClass was null and value ends up null.
                value = attribute;
                return true;
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
