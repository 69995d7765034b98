/*
 * Picks a control's default theme class from the control's object class. ObjClass, taken from the
 * property definitions, selects a class name, and that name is looked up in the model found from
 * the PropertiesObject. A found class is returned wrapped in a ThemeClassReferenceList. Several
 * control kinds share a class: attributes and grid columns both use "Attribute", and the table,
 * row, column and cell kinds all use "Table".
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
    public class ControlBaseClassDefaultResolver : IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // The value is set to null first, so every failure path returns false with a null
            // value.
            value = null;
            if (properties is PropertyManager)
            {
                PropertiesObject pm = ((PropertyManager)properties).PropertiesObject;
                if (pm != null)
                {
                    // The model comes from the property context. Without a model no class can be
                    // looked up, and the method returns false.
                    KBModel model = PropertyContextHelper.GetModel(pm);

                    if (model != null)
                    {
                        ThemeClass defaultClass = null;
                        // The branches below compare with ordinal, case-sensitive string equality,
                        // so only these exact ObjClass values are recognised.
                        string obj_class = pm.PropDefinitionCollection.ObjClass;
                        //Buscamos el theme class de acuerdo con el tipo de control
                        if (obj_class == "HTMLATT")
                        {
                            // A plain attribute control and a grid column (HTMLSFLCOL, below) both
                            // resolve to "Attribute".
                            defaultClass = ThemeClass.Get(model, "Attribute");
                        }
                        else if (obj_class == "HTMLSFL")
                        {
                            defaultClass = ThemeClass.Get(model, "Grid");
                        }
                        else if (obj_class == "HTMLSFLCOL")
                        {
                            defaultClass = ThemeClass.Get(model, "Attribute");
                        }
                        else if (obj_class == "HTMLBTN")
                        {
                            defaultClass = ThemeClass.Get(model, "Button");
                        }
                        else if (obj_class == "HTMLERRVW")
                        {
                            defaultClass = ThemeClass.Get(model, "ErrorViewer");
                        }
                        else if (obj_class == "HTMLSPAN")
                        {
                            defaultClass = ThemeClass.Get(model, "TextBlock");
                        }
                        else if (obj_class == "HTMLSFLFS")
                        {
                            defaultClass = ThemeClass.Get(model, "FreeStyleGrid");
                        }
                        else if (obj_class == "HTMLTBL" || obj_class == "HTMLTBLROW" || obj_class == "HTMLTBLCOL" || obj_class == "HTMLTBLCELL")
                        {
                            // All four table-related object classes share one theme class.
                            defaultClass = ThemeClass.Get(model, "Table");
                        }
                        else if (obj_class == "HTMLLINK")
                        {
                            defaultClass = ThemeClass.Get(model, "Hyperlink");
                        }
                        else if (obj_class == "HTMLIMG")
                        {
                            defaultClass = ThemeClass.Get(model, "Image");
                        }
                        else if (obj_class == "HTMLBODY")
                        {
                            defaultClass = ThemeClass.Get(model, "Form");
                        }
                        else if (obj_class == "HTMLFIELDSET")
                        {
                            defaultClass = ThemeClass.Get(model, "Group");
                        }
                        else if (obj_class == "HTMLDIV")
                        {
                            defaultClass = ThemeClass.Get(model, "Section");
                        }
                        
                        // An unlisted object class, or a class name missing from the model, leaves
                        // defaultClass null and the method returns false.
                        if (defaultClass != null)
                        {
                            value = new ThemeClassReferenceList(defaultClass);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public string[] GetDependencies()
        {
            // The method declares no dependencies. The result depends only on the control kind and
            // the model.
            return null;
        }
    }
}
