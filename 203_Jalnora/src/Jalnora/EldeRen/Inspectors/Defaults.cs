/*
 * Keeps remembered import settings for web services, keyed by service URL and, within a service,
 * by method name, plus a plain list of recently used strings. XmlImportDefaults holds one
 * XmlServiceDefaults per trimmed URL. UpdateDefault either merges new data into the matching entry
 * or stores the new object itself. The static helpers move the SimplifyMethod flag between
 * GxOperation objects and XmlMethodDefaults entries, matching by trimmed name. Both helpers skip
 * any operation that is not a GxOperation.
 */
namespace Jalnora.EldeRen.Inspectors
{
    using System;
    using System.Collections.Generic;
    using Jalnora.EldeRen.Inspectors.Common;
    using Jalnora.EldeRen.Inspectors.WSDL;
	using System.Collections.Specialized;

	public class XmlComboRecentlyUsed
	{
		public List<string> used ;

		public XmlComboRecentlyUsed()
		{
			used = new List<string>();
		}

		/// <summary>
		/// Copies every string of the collection in order, keeping duplicates.
		/// </summary>
		public XmlComboRecentlyUsed(StringCollection sc)
		{
			used = new List<string>();
			foreach (string s in sc)
			{
				used.Add(s);
			}
		}
	}

    public class XmlImportDefaults
    {
        public List<XmlServiceDefaults> importDefaults;
        
        public XmlImportDefaults()
        {
            importDefaults = new List<XmlServiceDefaults>();
        }

        public void UpdateDefault(string url, XmlServiceDefaults data)
        {
            XmlServiceDefaults wsDef = Find(url.Trim());
            
            if(wsDef != null)
            {
                wsDef.Update(data);
            }
            else
            {
                data.url = url.Trim();
                importDefaults.Add(data);
            }
        }

        /// <summary>
        /// Compares exactly and case-sensitively without trimming the argument, and returns the
        /// first match or null; UpdateDefault trims before calling, other callers must do the same
        /// to match stored URLs.
        /// </summary>
        public XmlServiceDefaults Find(string url)
        {
            foreach (XmlServiceDefaults wsDef in importDefaults)
            {
                if (wsDef.url == url)
                    return wsDef;
            }
            return null;
        }        
    }

    public class XmlServiceDefaults
    {
        public string url;
        /// <summary>
        /// Null means "not chosen", so Update leaves an existing value in place when the incoming
        /// one is null.
        /// </summary>
        public bool? configureProxy = null;
        public string proxyAddress;
        public string proxyUser;
        public string exoName;
        public string exoDescription;
        public string exoFolder;
		public string exoPrefix;

        public List<XmlMethodDefaults> exoMethods;
        
        public XmlServiceDefaults()
        {
            exoMethods = new List<XmlMethodDefaults>();
        }

        /// <summary>
        /// Only non-null fields of data overwrite this entry, so a null can never clear a stored
        /// value, while an empty string does replace it. Methods are then merged by name.
        /// </summary>
        public void Update(XmlServiceDefaults data)
        {
            if (data.url != null)
                url = data.url;
            if (data.configureProxy != null)
                configureProxy = data.configureProxy;
            if (data.proxyAddress != null)
                proxyAddress = data.proxyAddress;
            if (data.proxyUser != null)
                proxyUser = data.proxyUser;
            if (data.exoName != null)
                exoName = data.exoName;
            if (data.exoDescription != null)
                exoDescription = data.exoDescription;
            if (data.exoFolder != null)
                exoFolder = data.exoFolder;
			if (data.exoPrefix != null)
				exoPrefix = data.exoPrefix;
            MergeMethods(data.exoMethods);
        }

        /// <summary>
        /// Both names are trimmed before the exact comparison, so "Add " matches "Add"; a null name
        /// on either side throws.
        /// </summary>
        public static XmlMethodDefaults FindMethod(List<XmlMethodDefaults> list, string nm)
        {
            foreach (XmlMethodDefaults m in list)
            {
                if (m.name.Trim() == nm.Trim())
                    return m;
            }
            return null;
        }

        /// <summary>
        /// A method already present gets only its simplifyMethod replaced, and unlike Update this
        /// copy happens even when the incoming flag is null. Unknown methods are appended as the
        /// same objects.
        /// </summary>
        public void MergeMethods(List<XmlMethodDefaults> mths)
        {
            foreach (XmlMethodDefaults m in mths)
            {
                XmlMethodDefaults sm = FindMethod(this.exoMethods, m.name);
                if (sm != null)
                {
                    sm.simplifyMethod = m.simplifyMethod;
                }
                else
                {
                    exoMethods.Add(m);
                }
            }
        }

        /// <summary>
        /// Appends one entry per GxOperation without checking whether defaults already holds that
        /// name.
        /// </summary>
        public static void OperationToDefaults(List<IExternalOperation> operations, XmlServiceDefaults defaults)
        {
            foreach (IExternalOperation eop in operations)
            {
                GxOperation gop = eop as GxOperation;
                
                if (gop != null)
                {                    
                    XmlMethodDefaults m = new XmlMethodDefaults();
                    m.name = gop.Name;
                    m.simplifyMethod = gop.SimplifyMethod;
                    defaults.exoMethods.Add(m);
                }
            }
        }

        /// <summary>
        /// Only stored non-null flags are applied; operations with no stored entry keep their
        /// current SimplifyMethod, which starts as true.
        /// </summary>
        public static void DefaultsToOperation(XmlServiceDefaults wsDef, List<IExternalOperation> operations)
        {
            foreach (IExternalOperation eop in operations)
            {
                GxOperation gop = eop as GxOperation;

                if (gop != null)
                {
                    XmlMethodDefaults m = FindMethod(wsDef.exoMethods, gop.Name);
                    if (m != null)
                    {
                        if (m.simplifyMethod != null)
                            gop.SimplifyMethod = m.simplifyMethod.Value;
                    }
                }
            }
        }
    }

    public class XmlMethodDefaults
    {
        public string name;
        public bool? simplifyMethod;
    }
}
