using System;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// The Acquire method code for a stage.
    /// </summary>
    /// <param name="millisecondsTimeout">
    /// The maximum wait time.
    /// </param>
    /// <exception cref="TimeoutException">
    /// A given timeout expired.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    /// Indicates that the stage is in the
    /// <see cref="StageLockState.WriterAndUpgradableReader"/> state already
    /// and so no further state transitions are possible.
    /// </exception>
    internal delegate void AcquireIntTimeoutMethod(int millisecondsTimeout);
    /// <summary>
    /// The Acquire method code for a stage.
    /// </summary>
    /// <param name="timeout">
    /// The maximum wait time.
    /// </param>
    /// <exception cref="TimeoutException">
    /// A given timeout expired.
    /// </exception>
    /// <exception cref="InvalidOperationException">
    /// Indicates that the stage is in the
    /// <see cref="StageLockState.WriterAndUpgradableReader"/> state already
    /// and so no further state transitions are possible.
    /// </exception>
    internal delegate void AcquireTimeSpanTimeoutMethod(
        TimeSpan timeout
        );
}
