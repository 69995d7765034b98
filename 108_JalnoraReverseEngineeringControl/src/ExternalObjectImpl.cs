/*
 * Exposes operations as plain methods that look up core objects by name or id through
 * DVGSystemClass.Instance and act on them: writing an attribute's cross reference, applying a
 * warning fix, and flagging objects for reports. Unknown names or ids are ignored silently.
 */
using System;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.Warnings;
using Jalnora.ReverseEngineering.Core.Util;
using Jalnora.ReverseEngineering.Core.GX;
using Jalnora.ReverseEngineering.Core.DB;

namespace Jalnora.ReverseEngineering.Controls
{
    public class ExternalObjectImpl : ExternalObjectInt
    {
        #region ExternalObjectInt Members

        public void AttCrossReference(string attName)
        {
            GXAttribute att = DVGSystemClass.Instance.GetGXAttribute(attName);
            // The cross reference is written and the report notified only when the name resolves
            // to an attribute.
            if (att != null)
            {
                XmlUtilities.WriteAttributeCrossReference(att);
                DVGSystemClass.Instance.NotifyAttributeForReport(attName);
            }
        }

        public void ApplyWarningFix(int fixId)
        {
            WarningFix fix = DVGSystemClass.Instance.GetWarningFix(fixId);
            // The info provider must be attached before Apply runs.
            SetFixInfoProvider(fix);
            
           
            if (fix != null)
            {
                 fix.Apply();
            }
        }

        private void SetFixInfoProvider(WarningFix fix)
        {
            if (fix == null)
            {
                return;
            }

            // Types are matched exactly, so a subclass of ChoosePrimaryKeyFix or ChangeTypeFix
            // gets no provider here.
            if (fix.GetType().Equals(typeof(ChoosePrimaryKeyFix)))
            {
                fix.SetInfoProvider(new ChoosePKFixInfo());
            }

            if (fix.GetType().Equals(typeof(ChangeTypeFix)))
            {
                fix.SetInfoProvider(new ChangeTypeFixInfo());
            }
        }

        public void OpenObjectReport(string objPreffix, string objName)
        {
            DVGSystemClass.Instance.NotifyObjectForReport(objPreffix, objName);
        }

        #endregion
    }
}
