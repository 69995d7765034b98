/*
 * Holds a context's working objects: a DocumentManager, a property bag and a build runner created
 * by RunnerFactory for the parent context. Reset replaces the manager and the runner, which
 * discards open-object tracking, while the property bag is kept.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.Build;

using System.Runtime.CompilerServices;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.WebIdeProxy.Navigator;

namespace CaldaTro.WebIdeProxy
{
    public class GxContextData
    {
        private readonly GxContext m_parent;

        /// <summary>
        /// Leaves m_parent and m_runner null, so BuildProccess returns null until Reset is called.
        /// </summary>
        public GxContextData()
        {
        }

        internal GxContextData(GxContext context)
        {
            m_parent = context;
            m_runner = RunnerFactory.Create(context);
        }

        // local instances
        private IRunner m_runner;
        // local instances
        private readonly ContextPropertyBag m_properties = new ContextPropertyBag();
        private DocumentManager m_documentManager = new DocumentManager();

        public DocumentManager DocumentManager
        {
            get { return m_documentManager; }
        }

        public ContextPropertyBag Properties
        {
            get { return m_properties; }
        }

        internal IRunner BuildProccess
        {
            get { return m_runner; }
        }

        public void Reset()
        {
            m_documentManager = new DocumentManager();
            // Uses the parent captured at construction to create the new runner.
            m_runner = RunnerFactory.Create(m_parent);
        }
    }
}
