/*
 * Assigns and checks the integer ids of report components held by designer controls. CreateId
 * scans a given container, while IsValidId checks the host's own container. ValidateId turns a
 * failed check into an exception with the localized InvalidId message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;

using Jalnora.Common.Helpers;
using Jalnora.Common.Services;
using Jalnora.Common.Framework.Config;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Services;
using CaldaTro.Common.Options;
using CaldaTro.Common.Options.Controls;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Dialogs;
using Jalnora.Packages.ReportEditor.Controls;

namespace Jalnora.Packages.ReportEditor.Services
{
    public class IdCreationService : IIdCreationService
    {
        IDesignerHost designerHost;

        public IdCreationService(IDesignerHost host)
        {
			this.designerHost = host;
        }

        /// <summary>
        /// Skips components that are not IReportControl or whose ReportComponent is null.
        /// </summary>
        IEnumerable<CaldaTro.Common.Parts.Layout.IReportComponent> GetReportComponents(IContainer container)
        {
            foreach (IComponent component in container.Components)
            {
                IReportControl control = component as IReportControl;
                if (control != null && control.ReportComponent != null)
                {
                    yield return control.ReportComponent;
                }
            }
        }

        bool ContainsId(IContainer container, int id)
        {
            foreach (CaldaTro.Common.Parts.Layout.IReportComponent component in GetReportComponents(container))
            {
                if (component.Id == id)
                    return true;
            }

            return false;
        }

        #region IIdCreationService Members

        /// <summary>
        /// Returns one more than the largest id found, or 1 when there is none. Example: ids 3 and
        /// 7 give 8, and an empty container or all ids of 0 or less give 1.
        /// </summary>
        public int CreateId(IContainer container)
        {
            int id = 0;

            foreach (CaldaTro.Common.Parts.Layout.IReportComponent component in GetReportComponents(container))
            {
                if (component.Id > id)
                    id = component.Id;
            }

            return ++id;
        }

        /// <summary>
        /// Valid means positive and not used by any component in the designer host's container.
        /// </summary>
        public bool IsValidId(int id)
        {
            if (id <= 0)
                return false;

			return !(this.ContainsId(this.designerHost.Container, id));
        }

        public void ValidateId(int id)
        {
            // Throws a plain Exception, not an argument exception type.
            if (!IsValidId(id))
                throw new Exception(Editors.Common.Report.Resources.InvalidId);
        }
        #endregion
    }
}
