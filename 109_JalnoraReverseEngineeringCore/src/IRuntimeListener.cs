/*
 * Declares callbacks a running process reports to: start and stop, process names with or without
 * progress, object counts and updates, report selections, state refreshes, and errors.
 */
using System;

namespace Jalnora.ReverseEngineering.Core
{
	public interface IRuntimeListener
	{
		void Start();

		void Stop();

		void SetProcessName(string processName);

		void SetProcessNoProgress(string processName);

		void SetObjectsQuantity(int objsQty);

		void UpdateObject(string message);

		void ObjectSelectedForReport(string objPreffix, string objName);

		void AttributeSelectedForReport(string attName);

		void UpdateAfterReAnalysis();

		void UpdateSystemState();

		void HandleError(string errorMessage);

		/// <summary>
		/// Also passes the exception behind the error.
		/// </summary>
		void HandleError(string errorMessage, Exception innerException);
	}
}
