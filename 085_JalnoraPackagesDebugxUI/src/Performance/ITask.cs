/*
 * Declares a task contract whose single Run method receives a progress listener.
 */
using Jalnora.Debugx.Common.Performance;

namespace Jalnora.Packages.Debugx.UI.Performance
{
	internal interface ITask
	{
		void Run(IProgressListener listener);
	}
}
