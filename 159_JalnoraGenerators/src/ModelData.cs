/*
 * Default IModelData over a KBModel and a GxEnvironment. Its virtual selection methods are meant
 * for subclasses to override, and its read-only properties derive names and target paths from the
 * wrapped model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Entities;

namespace Jalnora.Generators
{
    public class ModelData : IModelData
    {
        private KBModel m_Model;
        protected GxEnvironment m_env;

        public ModelData(KBModel model, GxEnvironment env)
        {
            m_Model = model;
            m_env = env;
        }

        /// <summary>
        /// Each of the three selection methods yields exactly one new plain object, so a caller
        /// using this base class still gets a single item to iterate.
        /// </summary>
        virtual public IEnumerable<object> Select(CaldaTro.Common.Commands.IObjectListCommand query, IDictionary<string, object> context)
        {
            yield return new object();
        }

        virtual public IEnumerable<object> SelectMains(CaldaTro.Common.Commands.IObjectListCommand query, IDictionary<string, object> context)
        {
            yield return new object();
        }

        virtual public IEnumerable<object> Select(object obj, object query, IDictionary<string, object> context)
        {
            yield return new object();
        }

        public KBModel Model
        {
            get { return this.m_Model; }
        }

        public string Name
        {
            // Requires the model to be castable to Entity; otherwise the cast throws
            // InvalidCastException.
            get { return ((Jalnora.Udm.Framework.Entity)m_Model).Name; }
        }
        public string CompanyName
        {
            get { return "jalnora"; }
        }
        public string KBName
        {
            // Removes only spaces and lowercases the name; for example, "Sales Demo" gives
            // "salesdemo".
            get { return m_Model.KB.Name.Replace(" ", "").ToLower(); }
        }
        public string TargetPath
        {
            get { return m_Model.GetAs<GxModel>().WebTargetFullPath; }
        }

        public string MobileTargetFullPath
        {
            get { return m_Model.GetAs<GxModel>().MobileTargetFullPath; }
        }

    }
}
