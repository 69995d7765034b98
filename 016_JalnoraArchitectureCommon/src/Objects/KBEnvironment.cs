using System;
using System.Collections.Generic;
using System.Linq;

using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// A design model and the models that hang from it (its environments); the target model is
	/// the environment the KB user works with, as recorded in the user's settings.
	/// </summary>
	public class KBEnvironment
	{
		private readonly KBModel m_DesignModel;
		private readonly bool m_UseUserTarget;
		private KBModel m_TargetModel;

		/// <param name="designModel">The design model.</param>
		/// <param name="useUserTarget">Whether the target model is the one recorded for the KB
		/// user; otherwise it is the first environment model.</param>
		public KBEnvironment(KBModel designModel, bool useUserTarget)
		{
			if (designModel == null)
				throw new ArgumentNullException(nameof(designModel));

			m_DesignModel = designModel;
			m_UseUserTarget = useUserTarget;
		}

		public KnowledgeBase KB
		{
			get { return m_DesignModel.KB; }
		}

		public KBModel DesignModel
		{
			get { return m_DesignModel; }
		}

		/// <summary>
		/// True when the environment's design model cannot be changed (a frozen version).
		/// </summary>
		public bool IsReadOnly
		{
			get { return m_DesignModel.IsReadOnly; }
		}

		/// <summary>
		/// True for the environment of the knowledge base's own design model (the trunk).
		/// </summary>
		public bool IsTrunk
		{
			get
			{
				KBModel trunk = KB != null ? KB.DesignModel : null;
				return trunk == null || trunk.Id == m_DesignModel.Id;
			}
		}

		/// <summary>
		/// The name of the version the design model belongs to; the knowledge base name for the
		/// trunk.
		/// </summary>
		public string Name
		{
			get
			{
				if (!IsTrunk)
				{
					KBVersion version = m_DesignModel.KBVersion;
					if (version != null)
						return version.Name;
				}
				return KB != null ? KB.Name : m_DesignModel.Name;
			}
		}

		/// <summary>
		/// The models whose design model is this environment's design model.
		/// </summary>
		public IEnumerable<KBModel> Models
		{
			get
			{
				return KB.Models.Where(model => model.Id != m_DesignModel.Id && model.GetDesignModel().Id == m_DesignModel.Id);
			}
		}

		/// <summary>
		/// The environment model in use; null when the design model has none. Setting null makes
		/// it be looked up again.
		/// </summary>
		public KBModel TargetModel
		{
			get
			{
				if (m_TargetModel == null)
					m_TargetModel = FindTargetModel();
				return m_TargetModel;
			}
			set { m_TargetModel = value; }
		}

		private KBModel FindTargetModel()
		{
			if (m_UseUserTarget && KB.User != null)
			{
				int targetId = KB.User.GetTargetModel(m_DesignModel);
				if (targetId != 0)
				{
					KBModel target = Models.FirstOrDefault(model => model.Id == targetId);
					if (target != null)
						return target;
				}
			}
			return Models.FirstOrDefault();
		}

		public static IEnumerable<KBModel> GetPrototypeModels(KBModel designModel)
		{
			return designModel.Environment.Models;
		}
	}
}
