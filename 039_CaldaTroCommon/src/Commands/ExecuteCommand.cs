/*
 * Binds a model, an entity key and a parameter string at construction, and on Do hands all three
 * unchanged to the run service's Execute, so running an object goes through the command framework
 * under the Execute key.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Commands
{
    public class ExecuteCommand : IGxCommand
    {
        readonly KBModel m_Model;
        readonly EntityKey m_ObjKey;
        readonly string m_Params;

        public ExecuteCommand(KBModel model, EntityKey key, string executeParams)
        {
            m_Model = model;
            m_ObjKey = key;
            m_Params = executeParams;
        }

        #region IGxCommand Members

        public CommandKey Key
        {
            get { return CommandKeys.ElderenUI.Execute; }
        }

        public bool Do()
        {
            // Success is exactly what Execute reports; no check or retry happens here.
            return CalroRaServices.Run.Execute(m_Model, m_ObjKey, m_Params);
        }

        public bool Undo()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
