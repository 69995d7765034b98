using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Common.Framework.Commands;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Commands
{
	/// <summary>
	/// A build step that writes interface metadata for the objects specified during the build.
	/// The specify step reports each specified object with AddSpecObject.
	/// </summary>
	public interface IGenerateMetadataCommand : ICancelableCommand
	{
		void AddSpecObject(EntityKey key);
	}

	/// <summary>
	/// Writes the interface metadata (InterfaceMetadataHelper) of every object reported by the
	/// specify step, once each, in the order they were reported. Cancel stops before the next one.
	/// </summary>
	public class GenerateMetadataCommand : IGenerateMetadataCommand
	{
		readonly KBModel m_Model;
		readonly List<EntityKey> m_Keys = new List<EntityKey>();
		readonly HashSet<EntityKey> m_Seen = new HashSet<EntityKey>();
		volatile bool m_Canceled;

		public GenerateMetadataCommand(KBModel model)
		{
			m_Model = model;
		}

		public CommandKey Key
		{
			get { return CommandKeys.ElderenUI.Generate; }
		}

		public void AddSpecObject(EntityKey key)
		{
			if (key == null)
				return;
			lock (m_Keys)
			{
				if (m_Seen.Add(key))
					m_Keys.Add(key);
			}
		}

		public bool Do()
		{
			EntityKey[] keys;
			lock (m_Keys)
				keys = m_Keys.ToArray();
			foreach (EntityKey key in keys)
			{
				if (m_Canceled)
					return false;
				InterfaceMetadataHelper.GenerateMetadata(m_Model, key);
			}
			return true;
		}

		public bool Undo()
		{
			throw new NotSupportedException();
		}

		public void Cancel()
		{
			m_Canceled = true;
		}
	}
}
