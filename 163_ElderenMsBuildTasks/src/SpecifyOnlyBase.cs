/*
 * Base for tasks that run one specification step. Execute checks for a KB, subscribes output,
 * calls the subclass's Specify, and turns any exception into an error line with its stack trace.
 * GetObjects converts a semicolon-separated name list into entity keys for the subclasses.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Services;

namespace Elderen.MsBuild.Tasks
{
    public abstract class SpecifyOnlyBase : JalnoraTask
    {

        private int m_ModelId;

        #region JalnoraTask

        protected abstract bool Specify();

        /// <summary>
        /// Model id, read by subclasses through GetModel(Model).
        /// </summary>
        public int Model
        {
            get { return m_ModelId; }
            set { m_ModelId = value; }
        }

        public override bool Execute()
        {
            bool result = true; //para poner en false ante un error 

            if (this.KB != null)
            {
                OutputSubscribe();
                try
                {
                    result = Specify();
                }
                catch (Exception ex)
                {
                    CommonServices.Output.AddErrorLine(ex.Message + "\n" + ex.StackTrace);
                    result = false;
                }
                finally
                {
                    OutputUnsubscribe();
                }
            }
            return result;
        }

        /// <summary>
        /// Splits names on ';' with no trimming, so "A; B" passes " B" to the lookup as is. Names
        /// that resolve to no key are skipped, and a null or empty string yields an empty list
        /// rather than null.
        /// </summary>
        protected static IEnumerable<EntityKey> GetObjects(KBModel model, string objectNames)
        {
            IList<EntityKey> keys = new List<EntityKey>();

            if (!string.IsNullOrEmpty(objectNames))
            {
                foreach (string objectName in objectNames.Split(';'))
                {
                    EntityKey objectKey = ObjectHelper.GetKey(model, objectName);	
                    if (objectKey != null)
                    {
                        keys.Add(objectKey);
                    }
                }
            }
            return keys;
        }

        #endregion
    }
}
