/*
 * Maps property names of a query viewer control to the resolver objects that give each property
 * its default value, visibility, read-only state or after-set handling; each call builds a new
 * resolver, and names with no entry get null. Most visibility resolvers here share one pattern:
 * they show the property when CompareFromContext on "UserMode" against "1" returns nonzero, and
 * otherwise decide from "IsExternalQuery", "Type" or the auto-resize settings read from the
 * property bag. Type and the axis titles also supply defaults from that bag. ValueDataCollection
 * and ValueDataCollectionEnum wrap an array of ValuesItem so it can be walked with foreach,
 * building items from plain strings when needed.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using System.Resources;
using System.Collections;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Common.Properties;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Collections;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.GXplorer.UserControls.QueryViewer;
using Jalnora.Udm.Framework;



namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    /// <summary>
    /// Acts as the single lookup point for this control's resolvers; methods returning null for
    /// every name supply no resolver of that kind.
    /// </summary>
    public class QueryViewerResolverFactory : IResolverFactory
    {
        #region IResolverFactory Methods

        public IApplyResolver GetApplyResolver(string propName)
        {
            return null;
        }

        public IContextResolver GetContextResolver()
        {
            return null;
        }

        public IApplyResolver GetCustomApplyResolver(string propName)
        {
            return null;
        }

        public IDefaultResolver GetCustomDefaultResolver(string propName)
        {
            return null;
        }

        public IReadOnlyResolver GetCustomReadOnlyResolver(string propName)
        {
            return null;
        }

        public IValidResolver GetCustomValidResolver(string propName)
        {
            return null;
        }

        public IValuesResolver GetCustomValuesResolver(string propName)
        {
            return null;
        }

        public IVisibleResolver GetCustomVisibleResolver(string propName)
        {
            return null;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, and a null or unknown name falls to default and
        /// yields null, so such a property gets no default resolver.
        /// </summary>
        public IDefaultResolver GetDefaultResolver(string propName)
        {
            switch (propName)
            {
                // The same QueryViewerVersionResolver class serves the default, read-only and
                // visible roles below, but every call gets a separate instance; only its static
                // version field is shared.
                case "QueryViewerVersion": return new QueryViewerVersionResolver();
                case "ObjectId": return new ObjectIdResolver();
                case "ObjectType": return new ObjectTypeResolver();
                case "ObjectName": return new ObjectNameResolver();
                case "Type": return new TypeResolver();
                case "ChartType": return new ChartTypeResolver();
                case "DesignRenderOutputType": return new DesignRenderOutputTypeResolver();
                case "ServiceUrl": return new ServiceUrlResolver();
                case "Generator": return new GeneratorResolver();
                case "EncryptData": return new EncryptDataResolver();
                case "PreferredRendererForQueryViewerCharts": return new ChartsRenderTypeResolver();
                case "PreferredRendererForQueryViewerPivotsAndTables": return new PivotsAndTablesRenderTypeResolver();
                case "XAxisTitle": return new XAxisTitleResolver();
                case "YAxisTitle": return new YAxisTitleResolver();
                default: return null;
            }
        }

        /// <summary>
        /// Only "Object" has an after-set handler; the same ObjectResolver class is also handed out
        /// as its visibility resolver.
        /// </summary>
        public IAfterSetValueHandler GetOnAfterSetValueHandler(string propName)
        {
            switch (propName)
            {
                case "Object":
                    return new ObjectResolver();
            }
            return null;
        }

        /// <summary>
        /// QueryViewerVersion is the only property given a read-only resolver, and that resolver's
        /// IsReadOnly returns false, so the property is reported as editable.
        /// </summary>
        public IReadOnlyResolver GetReadOnlyResolver(string propName)
        {
            switch (propName)
            {
                case "QueryViewerVersion": return new QueryViewerVersionResolver();
            }
            return null;
        }

        public IResourceManagerResolver GetResourceManagerResolver(string propName)
        {
            return null;
        }

        public IValidResolver GetValidResolver(string propName)
        {
            return null;
        }

        public IValuesResolver GetValuesResolver(string propName)
        {
            return null;
        }

        /// <summary>
        /// A property missing from this list has no visibility resolver, and the switch returns
        /// null for it.
        /// </summary>
        public IVisibleResolver GetVisibleResolver(string propName)
        {
            switch (propName)
            {
                case "QueryViewerVersion": return new QueryViewerVersionResolver();
                case "AutoResize": return new AutoResizeResolver();
                case "AutoResizeType": return new AutoResizeTypeResolver();
                case "ObjectId": return new ObjectIdResolver();
                case "ObjectType": return new ObjectTypeResolver();
                case "ObjectName": return new ObjectNameResolver();
                case "ServiceUrl": return new ServiceUrlResolver();
                case "Generator": return new GeneratorResolver();
                case "ChartType": return new ChartTypeResolver();
                case "DesignRenderOutputType": return new DesignRenderOutputTypeResolver();
                case "EncryptData": return new EncryptDataResolver();
                case "Paging": return new PagingResolver();
                case "PageSize": return new PageSizeResolver();
                case "Height": return new HeightResolver();
                case "Width": return new WidthResolver();
                case "GenType": return new GenTypeResolver();
                case "ShowValues": return new ShowValuesResolver();
                case "XAxisLabels": return new XAxisLabelsResolver();
                case "QueryInfo": return new QueryInfoResolver();
                case "ExecuteShow": return new ExecuteShowResolver();
                case "AvoidAutomaticShow": return new AvoidAutomaticShowResolver();
                case "ObjectInfo": return new ObjectInfoResolver();
                case "PreferredRendererForQueryViewerCharts": return new ChartsRenderTypeResolver();
                case "PreferredRendererForQueryViewerPivotsAndTables": return new PivotsAndTablesRenderTypeResolver();
                case "DisableColumnSort": return new DisableColumnSort();
                case "XAxisTitle": return new XAxisTitleResolver();
                case "YAxisTitle": return new YAxisTitleResolver();
                case "ShrinkToFit": return new ShrinkToFitResolver();
                case "Object" : return new ObjectResolver();
                case "Type": return new TypeResolver();
                case "RememberLayout": return new RememberLayoutResolver();
                case "UseCache": return new UseCacheResolver();
                case "AllowChangeAxesOrder": return new AllowChangeAxesOrderResolver();
                case "ShowAxesSelectors": return new ShowAxesSelectorsResolver();
                case "Parameters": return new ParametersResolver();
                case "Axes": return new AxesResolvers();
                case "ExternalQueryResult": return new ExternalQueryResultResolver(); 
                case "IsExternalQuery": return new IsExternalQueryResolver();
                case "ShowDataLabelsIn": return new ShowDataLabelsInResolver();
                case "AppSettings": return new AppSettingsResolver();                
            }
            return null;
        }

        #endregion
    }

    partial class ServiceUrlResolver : IVisibleResolver, IDefaultResolver
    {
        /// <summary>
        /// Ignores the bag and the user mode, so ServiceUrl is hidden in every case.
        /// </summary>
        public bool IsVisible(IPropertyBag properties)
        {
                return false;            
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }

    class ShowValuesResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            // A nonzero comparison result shows the property at once, skipping the external-query
            // and type checks below.
            if (CompareFromContext(properties, "UserMode", "1") != 0)
                return true;
            // External queries hide the value display whatever the chart type is.
            bool external_query  = properties.GetPropertyValue<bool>("IsExternalQuery");
            if (external_query)
                return false;
            
            string type = properties.GetPropertyValue<string>("Type");
            // Lower-casing makes the match case-insensitive, so "Chart", "chart" and "DEFAULT" all
            // show it while "PivotTable" hides it; a null Type throws NullReferenceException at
            // ToString.
            return type.ToString().ToLower() == "chart" || type.ToString().ToLower() == "default";
        }

        public string[] GetDependencies()
        {
            // "Object" is listed as well, though it is not read directly here; it feeds the
            // default of Type.
            return new string[] { "Object", "Type", "IsExternalQuery"};
        }
    }

    class TypeResolver : ResolverBase, IDefaultResolver, IVisibleResolver
    {
        public string[] GetDependencies()
        {
            return new string[] { "Object", "IsExternalQuery" };
        }
     
        public bool IsVisible(IPropertyBag properties)
        {
            // Same user-mode shortcut as the other resolvers; past it, Type is shown only for
            // queries that are not external.
            if (CompareFromContext(properties, "UserMode", "1") != 0)
                return true;
            bool external_query = properties.GetPropertyValue<bool>("IsExternalQuery");
            return !external_query;
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // Chooses the default from the referenced object: no reference gives "Default", a
            // QueryObject gives "Default", and any other object, or a null result from
            // GetKBObject, gives "PivotTable".
            KBObjectReference reference = properties.GetPropertyValue<KBObjectReference>("Object");
            if (reference != null)
            {
                // The "as" cast turns a "Model" value that is not a KBModel into null instead of
                // throwing.
                KBObject refObject = reference.GetKBObject(properties.GetPropertyValue("Model") as KBModel);
                if (refObject is QueryObject)
                {
                    value = "Default";
                }
                else
                    value = "PivotTable";
            }
            else
                value = "Default";

            // Always reports that a default was produced, so the caller never falls back to
            // another source.
            return true;
        }
    }

    class UseCacheResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            // UseCache follows the same rule as Type: visible in the shortcut user mode, otherwise
            // hidden for external queries.
            if (CompareFromContext(properties, "UserMode", "1") != 0)
                return true;
            bool external_query = properties.GetPropertyValue<bool>("IsExternalQuery");
            return !external_query;
        }

        public string[] GetDependencies()
        {
            return new string[] { "IsExternalQuery" };
        }
    }

    /// <summary>
    /// Walks a ValuesItem array with an explicit cursor; position starts at -1 so the first
    /// MoveNext lands on index 0.
    /// </summary>
    class ValueDataCollectionEnum : System.Collections.Generic.IEnumerator<ValuesItem> 
    {
        /// <summary>
        /// Holds the array reference passed by ValueDataCollection rather than a copy, so the
        /// enumerator reads the collection's own array.
        /// </summary>
        public ValuesItem[] _myarray;
        int position = -1;

        //constructor
        public ValueDataCollectionEnum(ValuesItem[] list)
        {
            _myarray = list;
        }

        public bool MoveNext()
        {
            // A null array acts as an empty sequence: MoveNext is false at once and Current
            // returns null instead of throwing.
            if (_myarray == null)
                return false;
            position++;
            // For a two-item array MoveNext moves the position -1 to 0 (true), 0 to 1 (true), then
            // 1 to 2 (false); further calls keep incrementing and keep returning false.
            return (position < _myarray.Length);
        }
        
        public void Reset()
        {
            // Puts the cursor back before the first item, so the next MoveNext starts again at
            // index 0.
            position = -1;
        }

        #region IEnumerator implementation

        object IEnumerator.Current
        {
            get
            {
                try
                {
                    if (_myarray != null)
                        return (_myarray[position]);
                    else return (null);
                }
                catch (IndexOutOfRangeException)
                {
                    // Reading Current before the first MoveNext (index -1) or after the end (index
                    // Length) hits the array bounds, and that error is reported as
                    // InvalidOperationException.
                    throw new InvalidOperationException();
                }
            }
        }

        public ValuesItem Current
        {
            get 
            {
                try
                {
                    if (_myarray != null)
                        return (_myarray[position]);
                    else return (null);
                }
                catch (IndexOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        #endregion

        #region IDisposable implementation

        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }

    class ValueDataCollection : IEnumerable<ValuesItem> 
    {
        private ValuesItem[] _myarray;
        
        /// <summary>
        /// Turns each string into a ValuesItem whose two constructor arguments are both that
        /// string, keeping order and length; a null array throws NullReferenceException at
        /// collection.Length, so the constructor checks for null before calling it.
        /// </summary>
        public ValuesItem[] Convert(string[] collection)
        {
            int c = 0;
            ValuesItem[] result = new ValuesItem[collection.Length];
            foreach (string str in collection)
            {

                result[c] = new ValuesItem(str, str);
                c++;
            }
            return result;
        }

        //constructor
        public ValueDataCollection(string[] strArray)
        {
            // A null input leaves the array null, which the enumerator treats as an empty
            // sequence.
            _myarray = null;
            if (strArray != null)
            {
               ValuesItem[] valuesArray = Convert(strArray);

               // The converted items are copied element by element into the field's own array.
               _myarray = new ValuesItem[valuesArray.Length];

                for (int i = 0; i < valuesArray.Length; i++)
                {
                    _myarray[i] = valuesArray[i];
                }
            }
        }

        //constructor
        public ValueDataCollection(ValuesItem[] pArray)
        {
            _myarray = null;
            if (pArray != null)
            {
                // Copies the item references into a new array, so later replacing slots in the
                // caller's array does not change this collection, though the ValuesItem objects
                // themselves are shared.
                _myarray = new ValuesItem[pArray.Length];

                for (int i = 0; i < pArray.Length; i++)
                {
                    _myarray[i] = pArray[i];
                }
            }
        }

        #region IEnumerable implementation

        /// <summary>
        /// Each call returns a fresh enumerator with its own cursor over the shared array, so
        /// separate loops do not disturb each other.
        /// </summary>
        public System.Collections.Generic.IEnumerator<ValuesItem> GetEnumerator()
        {
            return new ValueDataCollectionEnum(_myarray);
        }

        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return new ValueDataCollectionEnum(_myarray);
        }

        #endregion
    }




    public class QueryViewerVersionResolver : IVisibleResolver,  IReadOnlyResolver, IDefaultResolver
    {
        /// <summary>
        /// Public and static, so changing it alters the default returned by every instance from
        /// then on; the default is handed out as a boxed double.
        /// </summary>
        static public double QueryViewerVersion = 1;

        public bool IsVisible(IPropertyBag properties)
        {
            // QueryViewerVersion is visible whatever the bag holds.
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        public bool IsReadOnly(IPropertyBag properties)
        {
            return false;
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // With the field unchanged, the default is the double 1.
            value = QueryViewerVersion;
            return true;
        }        
    }    

    class WidthResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            // Past the user-mode shortcut, Width depends on the auto-resize settings and the type.
            if (CompareFromContext(properties, "UserMode", "1") != 0)
                return true;
            bool autoResize = properties.GetPropertyValue<bool>("AutoResize");
            string type = properties.GetPropertyValue<string>("Type");
            string autoResizeType = properties.GetPropertyValue<string>("AutoResizeType");

            // The && binds tighter than the ||, so Width shows when AutoResize is off, when Type
            // is exactly "Chart" (case-sensitive here, unlike the other resolvers), or when
            // auto-resize is vertical; AutoResize on, Type "PivotTable" and AutoResizeType
            // "Horizontal" hides it.
            return (!autoResize || type == "Chart" || autoResize && autoResizeType == "Vertical");
        }

        public string[] GetDependencies()
        {
            return new string[] { "AutoResize", "Object", "Type", "AutoResizeType" };
        }
    }

    class XAxisLabelsResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") != 0)
                return true;
            bool external_query = properties.GetPropertyValue<bool>("IsExternalQuery");
            if (external_query)
                return false;

            string type = properties.GetPropertyValue<string>("Type");
            // Same case-insensitive chart-or-default rule as ShowValues, with the same
            // NullReferenceException when Type is null.
            return type.ToString().ToLower() == "chart" || type.ToString().ToLower() == "default";
        }

        public string[] GetDependencies()
        {
            return new string[] { "Object", "Type", "IsExternalQuery" };
        }
    }

    class XAxisTitleResolver : ResolverBase, IVisibleResolver, IDefaultResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") != 0)
                return true;
            bool external_query = properties.GetPropertyValue<bool>("IsExternalQuery");
            if (external_query)
                return false;

            string type = properties.GetPropertyValue<string>("Type");
            // The X axis title follows the same visibility rule as the value labels.
            return type.ToString().ToLower() == "chart" || type.ToString().ToLower() == "default";
        }

        public string[] GetDependencies()
        {
            return new string[] { "Object", "Type", "IsExternalQuery" };
        }
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // An empty title is the default and is always reported as produced.
            value = "";
            return true;
        }
    }

   class YAxisTitleResolver : ResolverBase, IVisibleResolver, IDefaultResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") != 0)
                return true;
            bool external_query = properties.GetPropertyValue<bool>("IsExternalQuery");
            if (external_query)
                return false;

            string type = properties.GetPropertyValue<string>("Type");
            // The Y axis title uses the same rule as the X axis title, including the null Type
            // case.
            return type.ToString().ToLower() == "chart" || type.ToString().ToLower() == "default";
        }
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // The default is an empty title, matching the X axis.
            value = "";
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] { "Object", "Type", "IsExternalQuery" };
        }
    }
}
