/*
 * Event arguments carrying a knowledge base and, depending on the constructor, a design model and
 * a list of entity keys, plus a settable Cancel flag.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Events;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Events
{
	public class TeamDevEventArgs : KBEventArgs, ICancelEventArgs
	{
		private readonly List<EntityKey> m_Entities;
		private readonly KBModel m_Model;

		public TeamDevEventArgs(KnowledgeBase kb)
			: base(kb)
		{
			Cancel = false;
		}

		/// <summary>
		/// Reads the knowledge base from model, so model must not be null; the entity list is kept
		/// by reference.
		/// </summary>
		public TeamDevEventArgs (KBModel model, List <EntityKey> entities)
			: this(model.KB, model)
		{
			m_Entities = entities;
		}

		public TeamDevEventArgs(KnowledgeBase kb, KBModel model)
			: base(kb)
		{
			m_Model = model;
		}

		/// <summary>
		/// Null unless the model-and-entities constructor was used.
		/// </summary>
		public List<EntityKey> Entities { get { return m_Entities; } }

		public KBModel DesignModel { get { return m_Model; } }
		
		public bool Cancel { get; set; }
	}
}
