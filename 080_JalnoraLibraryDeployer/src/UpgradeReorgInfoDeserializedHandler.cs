namespace Jalnora.LibraryDeployer {
    /// <summary>
    /// Called with each UpgradeReorgInfo after it is deserialized.
    /// </summary>
    public delegate void UpgradeReorgInfoDeserializedHandler(UpgradeReorgInfo upgradeReorgInfo);
}
