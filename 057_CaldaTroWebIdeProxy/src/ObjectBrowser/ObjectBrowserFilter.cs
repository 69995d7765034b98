/*
 * Holds the criteria of an object browser search and decides, object by object, whether a
 * knowledge base object satisfies all of them. Callers fill the list properties in place and set
 * the scalar ones. GxKBObjectEnumerator reads the same lists to choose its source and then calls
 * MatchFilter on every candidate. MatchFilter checks name pattern, type, namespace, folder,
 * module, date and user in turn and rejects at the first failing criterion. An empty list, a blank
 * pattern or an empty user name disables that criterion.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Strings;
using CaldaTro.WebIdeProxy.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.WebIdeProxy;

namespace CaldaTro.WebIdeProxy.ObjectBrowser
{
    public class ObjectBrowserFilter
    {
        /// <summary>
        /// Property names looked up on the object for the AfterSpecification and AfterConsolidation
        /// date checks.
        /// </summary>
        internal const string PROPERTY_SPECIFIED_DATE = "Specified Date";
        internal const string PROPERTY_IMPORT_DATE = "Date Imported";

        private string m_Pattern = string.Empty;										//Pattern
        private List<string> m_Namespaces = new List<string>();							//Namespaces
        private List<GxKBObjectDescriptor> m_ObjectTypes = new List<GxKBObjectDescriptor>();	//Object Types
        private List<Objects.GxCategory> m_Categories = new List<Objects.GxCategory>();		//Categories
        private List<Objects.GxFolder> m_Folders = new List<Objects.GxFolder>();				//Folders
        private List<Objects.GxModule> m_Modules = new List<Objects.GxModule>();				//Modules
        /// <summary>
        /// Starts at None, so no date check runs until a caller picks a mode. The DateFilter class
        /// is qualified here because the DateFilter property of this class hides its name inside
        /// the class body.
        /// </summary>
        private int m_DateFilter = ObjectBrowser.DateFilter.None;						//Dates: Flag
        /// <summary>
        /// Defaults to the moment the filter is built; only the AfterDate mode reads it.
        /// </summary>
        private DateTime m_DateTime = DateTime.Now;										// Date Time Value
        private string m_UserName = string.Empty;										//User Name
        /// <summary>
        /// MatchFilter never reads this value.
        /// </summary>
        private string m_Search = string.Empty;											//Search sources (unsupported at present)
        /// <summary>
        /// False by default, so module matching looks only at the object's direct module.
        /// </summary>
        private bool m_IncludeSubmodules;												//Include submodules


        /// <summary>
        /// Gets or sets the pattern.
        /// </summary>
        public string Pattern
        {
            get { return m_Pattern; }
            set { m_Pattern = value; }
        }
        /// <summary>
        /// Gets the namespaces.
        /// </summary>
        public List<string> Namespaces
        {
            // Returns the live list, so callers add namespaces to it directly; the same holds for
            // the other list properties, none of which has a setter.
            get { return m_Namespaces; }
        }
        /// <summary>
        /// Gets the types.
        /// </summary>
        public List<GxKBObjectDescriptor> Types
        {
            get { return m_ObjectTypes; }
        }
        /// <summary>
        /// Gets the categories.
        /// </summary>
        public List<Objects.GxCategory> Categories
        {
            get { return m_Categories; }
        }
        /// <summary>
        /// Gets the folders.
        /// </summary>
        /// <value>The folders.</value>
        public List<Objects.GxFolder> Folders
        {
            get { return m_Folders; }
        }
        /// <summary>
        /// Gets the modules.
        /// </summary>
        public List<Objects.GxModule> Modules
        {
            get { return m_Modules; }
        }
        public bool IncludeSubmodules
        {
            get { return m_IncludeSubmodules; }
            set { m_IncludeSubmodules = value; }
        }
        /// <summary>
        /// Gets or sets the date flag.
        /// </summary>
        public int DateFilter
        {
            get { return m_DateFilter; }
            set { m_DateFilter = value; }
        }
        /// <summary>
        /// Gets or sets the date time.
        /// </summary>
        public DateTime DateTime
        {
            get { return m_DateTime; }
            set { m_DateTime = value; }
        }
        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }
        /// <summary>
        /// Gets or sets the search pattern.
        /// </summary>
        public string Search
        {
            get { return m_Search; }
            set { m_Search = value; }
        }


        internal bool MatchFilter(KBObject kbObject)
        {
            //Name Filter
            if (Pattern.Trim().Length > 0)
            {
                // A whitespace-only pattern skips this check; otherwise the pattern is matched
                // against both the name and the description.
                if (!StringPatternHelper.MatchPattern(kbObject.Name, kbObject.Description, Pattern)) return false;
            }

            //Type Filter
            if (Types.Count > 0)
            {

                // Compares the object's type GUID with each descriptor's TypeId parsed as a GUID.
                if (!this.ContainsType(kbObject.Type)) return false;
            }

            //Namespace Filter
            if (Namespaces.Count > 0)
            {

                // Exact, case-sensitive comparison with the namespace of the object's type
                // descriptor.
                if (!Namespaces.Contains(kbObject.TypeDescriptor.Namespace)) return false;
            }

            //Folder Filter
            if (Folders.Count > 0)
            {
                // Objects without a parent key pass; others need a parent equal to one of the
                // folders' keys.
                if (kbObject.ParentKey != null && Folders.Find(f => f.Key.InnerEntityKey == kbObject.ParentKey) == null) return false;
            }
            //Module Filter
            if (Modules.Count > 0)
            {
                if (IncludeSubmodules)
                {
                    // With submodules included, any listed module anywhere on the object's module
                    // path is enough, and an empty path passes.
                    if (((IKBObject)kbObject).ModulePath.Count > 0)
                    {
                        if (Modules.Find(m => ((IKBObject)kbObject).ModulePath.Contains(m.Key.InnerEntityKey)) == null) return false;
                    }
                }
                else
                {
                    // Otherwise only the direct module counts, and an object with no module key
                    // passes.
                    if (((IKBObject)kbObject).ModuleKey != null)
                    {
                        if (Modules.Find(m => m.Key.InnerEntityKey == ((IKBObject)kbObject).ModuleKey) == null) return false;
                    }
                }
            }

            if (Types.Count > 0)
            {
                // A second type test: a descriptor's IsObject must also accept the object, on top
                // of the GUID match above.
                if (!Types.Exists(descriptor => descriptor.InnerDescriptor.IsObject(kbObject))) return false;
            }
            //Date Filters
            //Specified Date
            if (this.DateFilter == CaldaTro.WebIdeProxy.ObjectBrowser.DateFilter.AfterDate)
            {
                // The object must be strictly newer than DateTime, and LastUpdate is turned into
                // local time first. For example, with DateTime at 10:00, a local LastUpdate of
                // 10:00 is rejected and 10:01 is accepted.
                if (DateTime >= kbObject.LastUpdate.ToLocalTime())
                    return false;
            }

            //User Filter
            if (UserName.Length > 0 && !kbObject.UserName.ToLower().Contains(UserName.ToLower()))
                return false;

            if (this.DateFilter == CaldaTro.WebIdeProxy.ObjectBrowser.DateFilter.AfterSpecification)
            {
                DateTime dt = kbObject.GetPropertyValue<DateTime>(PROPERTY_SPECIFIED_DATE);
                // Here the stored date and LastUpdate are compared as they are, with no local-time
                // conversion.
                if (dt >= kbObject.LastUpdate)
                    return false;
            }
            //Date Imported Filter
            if (this.DateFilter == CaldaTro.WebIdeProxy.ObjectBrowser.DateFilter.AfterConsolidation)
            {
                DateTime dt = kbObject.GetPropertyValue<DateTime>(PROPERTY_IMPORT_DATE);
                // An object with no import date, read back as DateTime.MinValue, is also rejected.
                if (dt == DateTime.MinValue || dt >= kbObject.LastUpdate)
                    return false;
            }
            return true;
        }

        private bool ContainsType(System.Guid type)
        {
            foreach (GxKBObjectDescriptor modType in this.Types)
            {
                // TypeId is parsed on every call, and new Guid throws FormatException for a string
                // that is not a GUID.
                if (new Guid(modType.TypeId) == type)
                    return true;
            }
            return false;

        }
    }
}
