/*
 * In hosted knowledge bases, dates each model version whose VersionDate is still DateTime.MinValue
 * with the current UTC time. The date is stored on the design model, and the version is then saved
 * with ForceSave. Knowledge bases without the HostedKB flag are left unchanged.
 */
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.CalroRa.Conversion
{
    internal class FixModelVersionDates : IConversion
    {
        private const int HostedKBModelVersionDate = 502;

        public string Id
        {
            get { return "FIX_MODEL_VERSION_DATES"; }
        }

        public string Message
        {
            get { return null; }
        }

        public bool Execute(KnowledgeBase kb)
        {
            if (kb.Properties.GetPropertyValue<bool>("HostedKB"))
            {
                foreach (KBVersion kbVersion in KBVersion.GetAll(kb, true))
                {
                    // Covers the version's environment models plus the version model itself, which
                    // Enumerable.Repeat adds as a one-item sequence.
                    foreach (KBModel version in kbVersion.ModelVersion.Environment.Models.Concat(Enumerable.Repeat(kbVersion.ModelVersion, 1)))
                    {
                        if (version.VersionDate == System.DateTime.MinValue)
                        {
                            var model = version.GetDesignModel();
                            // The date is written under the id HostedKBModelVersionDate against
                            // the version's key in the design model, and only then is the version
                            // saved.
                            Entity.SaveEntityIndependentDate(model, version.Key, HostedKBModelVersionDate, 0, System.DateTime.UtcNow);
                            version.Save(new SavePreferences() { ForceSave = true });
                        }
                    }
                }
            }
            return true;
        }

        public bool IsNeededFrom90
        {
            get
            {
                return false;
            }
        }
    }
}
