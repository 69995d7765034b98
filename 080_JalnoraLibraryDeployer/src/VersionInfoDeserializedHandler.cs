namespace Jalnora.LibraryDeployer {
    /// <summary>
    /// Receives the VersionInfo just read; it is null for a nil element.
    /// </summary>
    public delegate void VersionInfoDeserializedHandler(VersionInfo versionInfo);
}
