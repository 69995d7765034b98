/*
 * Holds a list of localized descriptions and picks the best one for a culture. GetDescription
 * stops at an exact culture match. Without one it falls back to the parent culture, then to an
 * entry whose culture is missing or blank, and then to null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers;
using System.Globalization;

namespace Jalnora.Aldanix.Common.Services
{
    public class PlatformDescriptionsContainer
    {
        private List<PlatformDescription> m_Descriptions;

        public PlatformDescriptionsContainer()
        {
            m_Descriptions = new List<PlatformDescription>();
        }
        
        [XmlArrayItem(ElementName = "Description")]
        public List<PlatformDescription> Descriptions
        {
            get
            {
                return m_Descriptions;
            }
            set
            {
                m_Descriptions = value;
            }
        }

        /// <summary>
        /// For example, for fr-FR with entries "", "fr" and "fr-fr", the exact match is returned,
        /// and without it "fr" is returned. Later parent-culture or blank entries overwrite earlier
        /// ones, so the last one seen before the loop stops is kept.
        /// </summary>
        public PlatformDescription GetDescription(CultureInfo culture)
        {
            PlatformDescription best = null;
            PlatformDescription breturn = null;
            PlatformDescription csuggest = null;

            

            IEnumerator<PlatformDescription> enumt = m_Descriptions.GetEnumerator();
            while ((enumt.MoveNext()) && (breturn == null))
            {
                if (enumt.Current.Culture != null)
                {
                    // Entry cultures are trimmed and both sides are lower-cased, so " FR-fr "
                    // matches fr-FR.
                    if (enumt.Current.Culture.Trim().ToLower() == culture.Name.ToLower())
                        breturn = enumt.Current;
                    else if (enumt.Current.Culture.Trim().ToLower() == culture.Parent.Name.ToLower())
                        csuggest = enumt.Current;
                    else if (enumt.Current.Culture.Trim().Length == 0)
                        best = enumt.Current;
                }
                else
                    best = enumt.Current;
            }

            if (breturn != null)
                return breturn;
            else if (csuggest != null)
                return csuggest;
            else if (best != null)
                return best;
            else
                return null;
        }
    }
}
