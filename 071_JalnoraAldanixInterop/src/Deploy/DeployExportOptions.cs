/*
 * Holds the settings for a business process export as shown in a property grid: four visible flags
 * choose which runtime data to include, while the hidden properties set the deploy mode and
 * platform folder and describe the object through IDescriptive.
 */
using Jalnora.Common.Properties;
using System.ComponentModel;

namespace Jalnora.Aldanix.Interop.Deploy
{
    public class DeployExportOptions : IDescriptive
    {
        [Browsable(false)]
        public bool CreateFullDeployFile { get; set; }

        [Browsable(false)]
        public string PlatformDirectory { get; set; }

        [DisplayName("Include organizational units")]
        [Category("\\General")]
        public bool IncludeOrgUnits { get; set; }

        [DisplayName("Include calendars")]
        [Category("\\General")]
        public bool IncludeCalendars { get; set; }

        [DisplayName("Include templates")]
        [Category("\\General")]
        public bool IncludeTemplates { get; set; }

        [DisplayName("Include settings")]
        [Category("\\General")]
        public bool IncludeSettings { get; set; }

        /// <summary>
        /// True when any of the four include flags is set, e.g. IncludeCalendars alone gives true;
        /// the manager also requires CreateFullDeployFile before it exports runtime data.
        /// </summary>
        [Browsable(false)]
        public bool IncludeRuntimeInfo
        {
            get { return IncludeCalendars || IncludeOrgUnits || IncludeSettings || IncludeTemplates; }
        }

        #region IDescriptive Members

        [Browsable(false)]
        public string Type
        {
            get
            {
                return "Options";
            }
        }

        [Browsable(false)]
        public string Description
        {
            get
            {
                return "Create Business Processes Deploy File Options";
            }
        }

        [Browsable(false)]
        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion
    }
}
