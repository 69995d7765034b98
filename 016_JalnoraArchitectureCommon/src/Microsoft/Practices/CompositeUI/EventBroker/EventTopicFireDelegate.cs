using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>
    /// Delegate used inside the <see cref="EventTopic"/> to execute the fire methods
    /// </summary>
    /// <param name="sender">Sender argument</param>
    /// <param name="e">Fire args</param>
    /// <param name="exceptions">List of exceptions</param>
    /// <param name="traceSource">Trace source</param>
	internal delegate void EventTopicFireDelegate(object sender, EventArgs e, List<Exception> exceptions, TraceSource traceSource);
}
