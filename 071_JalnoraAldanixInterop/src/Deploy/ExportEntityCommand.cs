/*
 * Base for commands that export one kind of knowledge-base object, carrying the deploy path and
 * options and choosing which objects to export: an explicit set given at construction, or
 * otherwise every object of that type in the target model's design model.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using System.Collections.Generic;
using System.Xml;

namespace Jalnora.Aldanix.Interop.Deploy
{
	internal abstract class ExportEntityCommand<TEntity> : ExportCommand
		where TEntity : KBObject
	{
		private readonly IEnumerable<TEntity> m_Entities;

		protected string DeployPath { get; private set; }

		protected DeployExportOptions Options { get; private set; }

		protected IEnumerable<TEntity> Entities
		{
			get
			{
				// A null set, including one passed explicitly, falls back to the whole design
				// model.
				if (m_Entities != null)
					return m_Entities;

				// Queried again on each read, not cached.
				return TargetModel.GetDesignModel().GetObjects<TEntity>();
			}
		}

		public ExportEntityCommand(KBModel targetModel, string deployPath, DeployExportOptions options, XmlWriter writer, IOutputTargetPlus output)
			: base(targetModel, writer, output)
		{
			DeployPath = deployPath;
			Options = options;
		}

		public ExportEntityCommand(KBModel targetModel, string deployPath, DeployExportOptions options, XmlWriter writer, IEnumerable<TEntity> entities, IOutputTargetPlus output)
			: this(targetModel, deployPath, options, writer, output)
		{
			m_Entities = entities;
		}
	}
}
