/*
 * Holds two cancelable commands that compile or execute a main object in the model's environment
 * whose generator number is 26. Both find that environment through the same static lookup. When
 * the model has no such environment they return false without calling the run service, and both
 * route Cancel to that service.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Helpers;
using System.Linq;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Commands;
using CaldaTro.Common.Services;

namespace CaldaTro.Common.Commands
{
	public class CompileSmartDevicesCommand : ICancelableCommand
	{
		private readonly KBModel m_Model;
		private readonly EntityKey m_MainObjKey;

		public CompileSmartDevicesCommand(KBModel model, EntityKey mainObjKey)
		{
			m_Model = model;
			m_MainObjKey = mainObjKey;
		}

		#region IGxCommand Members

		public CommandKey Key { get { return CommandKeys.ElderenUI.Compile; } }
		/// <summary>
		/// Returns the first matching environment, or null when none matches. It is public so the
		/// execute command below makes the same choice.
		/// </summary>
		public static GxEnvironment GetEnvironment(KBModel model)
		{
			GxModel gxModel = model.GetAs<GxModel>();
			return gxModel.Environments.FirstOrDefault(env => env.Generator == 26);
		}

		public bool Do()
		{
			GxEnvironment environment = GetEnvironment(m_Model);
			return environment != null && CalroRaServices.Run.Compile(m_Model, GetCompileItemInfo(), environment);
		}

		/// <summary>
		/// Yields exactly one item, the main object, flagged both as the main object and as one to
		/// compile. No other objects are added.
		/// </summary>
		private IEnumerable<CompileItemInfo> GetCompileItemInfo()
		{
			yield return new CompileItemInfo(m_MainObjKey) { IsMain = true, ShouldCompile = true };
		}

		public bool Undo()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Cancel()
		{
			CalroRaServices.Run.Cancel();
		}

		#endregion
	}

	public class ExecuteSmartDevicesCommand : ICancelableCommand
	{
		private readonly KBModel m_Model;
		private readonly EntityKey m_MainObjKey;

		public ExecuteSmartDevicesCommand(KBModel model, EntityKey mainObjKey)
		{
			m_Model = model;
			m_MainObjKey = mainObjKey;
		}
		#region IGxCommand Members

		public CommandKey Key { get { return CommandKeys.ElderenUI.Execute; } }
		public bool Do()
		{
			GxEnvironment environment = CompileSmartDevicesCommand.GetEnvironment(m_Model);
			// Only the environment found above is passed along with the main object, and the third
			// argument is always null.
			if (environment != null)
				return CalroRaServices.Run.Execute(m_Model, m_MainObjKey, null, environment);
			return false;
		}

		public bool Undo()
		{
			throw new Exception("The method or operation is not implemented.");
		}

		public void Cancel()
		{
			CalroRaServices.Run.Cancel();
		}
		#endregion
	}
}
