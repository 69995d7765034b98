/*
 * Base event data for a build: it holds the BuildArgs and the main object's key. The models,
 * options and object keys are read through the held BuildArgs on every access. The copy
 * constructor lets derived event data reuse another event's args and main object.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Commands;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common
{
    public class BuildBaseEventArgs : System.EventArgs
    {
        private readonly BuildArgs m_BuildArgs;
        private readonly EntityKey m_MainObject;

        protected BuildBaseEventArgs(BuildBaseEventArgs other)
            : this(other.BuildArgs, other.MainObject)
        {
        }

        protected BuildBaseEventArgs(BuildArgs buildArgs, EntityKey mainObject)
        {
            m_BuildArgs = buildArgs;
            m_MainObject = mainObject;
        }

		public BuildArgs BuildArgs
		{
			get { return m_BuildArgs; }
		}

        public KBModel DesignModel
        {
			get { return m_BuildArgs.DesignModel; }
        }

        public KBModel TargetModel
        {
			get { return m_BuildArgs.TargetModel; }
		}

        public BuildOptions Options
        {
			get { return m_BuildArgs.Options; }
        }

        public EntityKey MainObject
        {
            get { return m_MainObject; }
        }

        public System.Collections.Generic.IEnumerable<EntityKey> BuildObjects
        {
            get { return m_BuildArgs.BuildObjKeys; }
        }
    }
}
