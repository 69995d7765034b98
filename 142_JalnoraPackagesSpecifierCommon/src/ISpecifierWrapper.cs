using System;

namespace Jalnora.Packages.Specifier.Common
{
    /// <summary>
    /// Interface to ignore the difference between the specifiers (Remote, V2 & V3)
    /// </summary>
	public interface ISpecifierWrapper : IDisposable
    {
        /// <summary>
        /// Initializes the specifier
        /// </summary>
        /// <param name="kblocation">Kb location</param>
        /// <param name="username">username</param>
        /// <param name="outputfile">output file</param>
        void Initialize(string kblocation, string username, string outputfile);

        /// <summary>
        /// Polled after a successful run; true makes the run count as failed.
        /// </summary>
        bool IsCanceled();

        /// <summary>
        /// May be called on a different instance than the one running.
        /// </summary>
        void Cancel();
	}
}
