/*
 * Presents a pattern instance to the parser as a class-like descriptor. Its members are the
 * CallOptions member of a class that the language manager resolves by id, followed by one callable
 * property per member of the instance. Only method or any-kind lookups that are not write-only
 * produce members, and the instance's member list is read once and reused.
 */
using System.Collections.Generic;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Collections;
using Jalnora.Capabilities;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language.Datatypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using Jalnora.Packages.Patterns;
using Jalnora.Common.Framework;
namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
    /// <summary>
    /// Get a Wotk With Pattern Instance and return a collection of methods of his customized descriptor
    /// </summary>
    public class WorkWithDevicesTypedObjectInfo : CaldaTro.Common.Parser.PEMDefinitions.PEMClassDefinition
    {
        PatternInstance m_Instance;
        /// <summary>
        /// Filled on the first enumeration of GetPEMsByType and never refreshed afterwards, so
        /// later enumerations see the same member list.
        /// </summary>
        IMultiCallableObject[] m_Members;
	
        public WorkWithDevicesTypedObjectInfo(PatternInstance instance)
        {
            m_Instance = instance;
        }

        public override string Name
        {
            get { return m_Instance.MemberName; }
        }

        public override string Namespace
        {
            get { return null; }
        }

        public override IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
        {
            // Write-only lookups and requests for other member kinds yield an empty sequence.
            if ((type == PEMType.Any || type == PEMType.Method) && modifier != PEMModifier.Write)
            {
                ITypedObjectInfo descriptor = DataTypeProvider.GetProvider(m_Instance.Model).LanguageManager.GetClassById(m_Instance.Model, 245);
                if (descriptor != null)
                {
                    foreach (IMemberInfo mbr in descriptor.GetPEMsByType(type, modifier, flags))
                    {
                        // Of the resolved class's members, only CallOptions is passed through.
                        if (mbr.Name == "CallOptions")
                        {
                            yield return mbr;
                        }
                    }
                } 
                if (m_Members == null)
                    m_Members = new List<IMultiCallableObject>(m_Instance.GetMembers()).ToArray();
                foreach (IMultiCallableObject mbrCall in m_Members)
                {
                    // A new wrapper is built on every enumeration even though the member array is
                    // cached.
                    IMemberInfo mbr = new CallablePropertyDefinition(m_Instance.Model, mbrCall);
                    yield return mbr;
                }
            }
        }
    }
}
