/*
 * Two small contracts: one sets or resets a save-header handler, the other installs an after-save
 * handler that takes EntityStatusArgs.
 */
using System;

namespace Jalnora.Architecture.Common.Services
{
	public interface IExportItemConfiguration
	{
		void SetSaveHeaderHandler(SaveHeaderHandler handler);
		void ResetSaveHeaderHandler();
	}

	public interface IExportItemSaveObserver
	{
		void SetAfterSaveHandler(EventHandler<EntityStatusArgs> handler);
	}
}
