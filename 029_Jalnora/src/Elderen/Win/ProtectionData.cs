namespace Elderen.Win
{
    /// <summary>
    /// Must hold the Base64 SHA-384 of the shipped library and be updated whenever that file is
    /// replaced.
    /// </summary>
    internal class ProtectionData
    {
        /// <summary>
        /// Check the protection dll hasn't been modified
        /// </summary>
        internal const string DLL_HASH = "T5xu2UukAeLwSFcxstrqJJ2qI+MGA03kduuRR/5xErFmBRqV/rb+yZIxsAfuH/sB";

    }
}
