/*
 * JdbcDriverDescriptor pairs a JDBC driver class name with a display description and compares by
 * name. DBConnectionHelper is the abstract base for per-DBMS helpers. Subclass constructors fill
 * m_JdbcDrivers, and subclasses choose a default driver and TCP port and override BuildJdbcUrl.
 * The base supplies fallbacks: a null URL, empty extra attributes and no integrated security.
 */
namespace Jalnora.Aldanix.Utils
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnora.Aldanix.Utils.Resources;

    public class JdbcDriverDescriptor
    {
        public String Name = "";
        public String Description = "";

        public JdbcDriverDescriptor()
        {
        }

        public JdbcDriverDescriptor(String name, String description)
        {
            Name = name;
            Description = description;
        }

        public override String ToString()
        {
            return Description;
        }
        
        /// <summary>
        /// Equality ignores case on Name. When Name is null it falls back to Object.Equals, which
        /// is reference identity.
        /// </summary>
        public override bool Equals(Object obj)
        {           
            JdbcDriverDescriptor otherJdbcDriver = obj as JdbcDriverDescriptor;           
           
            if (otherJdbcDriver == null)
                return false;            
            
            if (Name == null) 
                return base.Equals(obj);
            
            return Name.Equals(otherJdbcDriver.Name, StringComparison.OrdinalIgnoreCase);            
        }
        
        public override int GetHashCode()
        {            
            if (Name == null)
                return base.GetHashCode();

            return Name.GetHashCode();
        }        
    }

    public abstract class DBConnectionHelper
    {
        /// <summary>
        /// List order matters: subclasses pick the default driver and the URL format by index into
        /// this list.
        /// </summary>
        protected List<JdbcDriverDescriptor> m_JdbcDrivers;

        public abstract int DefaultTcpPort { get; }

        public abstract JdbcDriverDescriptor DefaultJdbcDriver { get; }

        public DBConnectionHelper()
        {
            m_JdbcDrivers = new List<JdbcDriverDescriptor>();
        }

        public IEnumerable<JdbcDriverDescriptor> PredefinedJdbcDrivers
        {
            get
            {
                return m_JdbcDrivers;
            }
        }

        public JdbcDriverDescriptor GetJdbcDriverDescriptor(String name)
        { 
            // Uses an exact, case-sensitive name match, unlike Equals. Returns null when no driver
            // matches.
            return m_JdbcDrivers.FirstOrDefault(driver => driver.Name == name);
        }

        /// <summary>
        /// Subclasses call this when config.JdbcDriver matches none of their drivers, so an unknown
        /// driver yields null.
        /// </summary>
        public virtual String BuildJdbcUrl(DBConnectionConfig config)
        {
            return null;
        }

        public virtual String DefaultAdditionalConnectionAttrs
        {
            get { return ""; }
        }

        public virtual bool SupportsIntegratedSecurity
        {
            get { return false; }
        }

        /// <summary>
        /// Both results begin and end with a semicolon, so the fragment can be joined to other
        /// attributes without adding separators.
        /// </summary>
        public virtual String GetIntegratedSecurityAttrs(bool useIngratedSecurity)
        {
            if (!useIngratedSecurity)
            { 
                return ";Integrated Security=no;";
            }
            
            return ";Integrated Security=yes;"; 
        }
    }
}
