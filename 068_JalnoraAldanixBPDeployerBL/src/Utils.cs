/*
 * Declares shared enums and callback delegate types, including the handler types behind
 * ReorgsDescriptorReader's events.
 */
namespace Jalnora.Aldanix.BPDeployer.BL
{
    /// <summary>
    /// With no explicit values, StructureReorg is 0 and DataReorg is 1, so an unset ProgramType
    /// field defaults to StructureReorg.
    /// </summary>
    public enum ProgramType
    {
        StructureReorg,
        DataReorg
    }

    public enum LineEventType
    {
        /// <summary>
        /// Info is 0, and the alias Normal below shares that value, so the two compare equal and
        /// cannot both be case labels in one switch.
        /// </summary>
        Info,
        StartSection,
        EndSection,
        Warning,
        Error,
        // 066's name for a plain line.
        Normal = Info
    }

    public delegate void LineEvent(LineEventArgs args);

    public delegate void BeforeReorganizationEvent(ReorganizationCancelEventArgs args);

    public delegate void ReorgsDescriptorDeserializedHandler(ReorgsDescriptor reorgsDescriptor);

    public delegate void UpgradeReorgInfoDeserializedHandler(UpgradeReorgInfo upgradeReorgInfo);

    public delegate void ProgramInfoDeserializedHandler(ProgramInfo programInfo);

    public delegate void ProgramTypeDeserializedHandler(ProgramType programType);

    public delegate void LocalizedDescriptionDeserializedHandler(LocalizedDescription localizedDescription);

    public delegate void CreateDbInfoDeserializedHandler(CreateDbInfo createDbInfo);

    public delegate void BPDeployConfigDeserializedHandler(BPDeployConfig bPDeployConfig);

    public delegate void DBConnectionConfigDeserializedHandler(Jalnora.Aldanix.Utils.DBConnectionConfig dBConnectionConfig);
}
