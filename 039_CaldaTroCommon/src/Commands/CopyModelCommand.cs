/*
 * Wraps a development working set in a command whose Do asks the design model's KB to copy models,
 * passing the design model first and the working model second, under the CopyModel key.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Commands;

namespace CaldaTro.Common.Commands
{
    public class CopyModelCommand: IGxCommand
    {
        readonly DevelopmentWorkingSet m_ModelSet;

        public CopyModelCommand(DevelopmentWorkingSet modelSet)
        {
            m_ModelSet = modelSet;
        }

        #region IGxCommand Members

        public CommandKey Key
        {
            get { return CommandKeys.ElderenUI.CopyModel; }
        }

        public bool Do()
        {
            // When both properties hold the same model there is nothing to copy, and Do still
            // reports success.
            if (m_ModelSet.DesignModel != m_ModelSet.WorkingModel)
            {
                m_ModelSet.DesignModel.KB.CopyModel(m_ModelSet.DesignModel, m_ModelSet.WorkingModel);
            }

            return true;
        }

        public bool Undo()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
