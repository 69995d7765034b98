/*
 * Extends the generated XML reader for reorganization descriptors so callers can observe each
 * object as it is deserialized. Every override calls the base read method first, raises the
 * matching event with the finished object, and then returns that object unchanged. Subscribers
 * therefore see a value only after its base read has completed. Read is the entry point, so attach
 * handlers before calling it.
 */
using System.Xml.Serialization;

namespace Jalnora.Aldanix.BPDeployer.BL {
    internal class ReorgsDescriptorReader : ReorgsDescriptorSerializer.BaseReader {

        public event ReorgsDescriptorDeserializedHandler ReorgsDescriptorDeserialized;

        public event UpgradeReorgInfoDeserializedHandler UpgradeReorgInfoDeserialized;

        public event ProgramInfoDeserializedHandler ProgramInfoDeserialized;

        public event ProgramTypeDeserializedHandler ProgramTypeDeserialized;

        public event LocalizedDescriptionDeserializedHandler LocalizedDescriptionDeserialized;

        public event CreateDbInfoDeserializedHandler CreateDbInfoDeserialized;

        protected override ReorgsDescriptor Read8_ReorgsDescriptor(bool isNullable, bool checkType) {
            ReorgsDescriptor reorgsDescriptor;
            reorgsDescriptor = base.Read8_ReorgsDescriptor(isNullable, checkType);
            // Copying the delegate to a local before the null check means a subscriber removed on
            // another thread between the check and the call cannot cause a NullReferenceException.
            // The same pattern repeats in each override below.
            ReorgsDescriptorDeserializedHandler reorgsDescriptorDeserializedHandler = ReorgsDescriptorDeserialized;
            // Handlers receive whatever the base method returned, with no null check on the object
            // itself.
            if (reorgsDescriptorDeserializedHandler != null) reorgsDescriptorDeserializedHandler(reorgsDescriptor);
            return reorgsDescriptor;
        }

        protected override UpgradeReorgInfo Read7_UpgradeReorgInfo(bool isNullable, bool checkType) {
            UpgradeReorgInfo upgradeReorgInfo;
            upgradeReorgInfo = base.Read7_UpgradeReorgInfo(isNullable, checkType);
            UpgradeReorgInfoDeserializedHandler upgradeReorgInfoDeserializedHandler = UpgradeReorgInfoDeserialized;
            if (upgradeReorgInfoDeserializedHandler != null) upgradeReorgInfoDeserializedHandler(upgradeReorgInfo);
            return upgradeReorgInfo;
        }

        protected override ProgramInfo Read6_ProgramInfo(bool isNullable, bool checkType) {
            ProgramInfo programInfo;
            programInfo = base.Read6_ProgramInfo(isNullable, checkType);
            ProgramInfoDeserializedHandler programInfoDeserializedHandler = ProgramInfoDeserialized;
            if (programInfoDeserializedHandler != null) programInfoDeserializedHandler(programInfo);
            return programInfo;
        }

        /// <summary>
        /// Unlike the other overrides, this one takes the element's text and returns an enum value,
        /// so its event carries a ProgramType value and fires on every call.
        /// </summary>
        protected override ProgramType Read5_ProgramType(string s) {
            ProgramType programType;
            programType = base.Read5_ProgramType(s);
            ProgramTypeDeserializedHandler programTypeDeserializedHandler = ProgramTypeDeserialized;
            if (programTypeDeserializedHandler != null) programTypeDeserializedHandler(programType);
            return programType;
        }

        protected override LocalizedDescription Read2_LocalizedDescription(bool isNullable, bool checkType) {
            LocalizedDescription localizedDescription;
            localizedDescription = base.Read2_LocalizedDescription(isNullable, checkType);
            LocalizedDescriptionDeserializedHandler localizedDescriptionDeserializedHandler = LocalizedDescriptionDeserialized;
            if (localizedDescriptionDeserializedHandler != null) localizedDescriptionDeserializedHandler(localizedDescription);
            return localizedDescription;
        }

        protected override CreateDbInfo Read4_CreateDbInfo(bool isNullable, bool checkType) {
            CreateDbInfo createDbInfo;
            createDbInfo = base.Read4_CreateDbInfo(isNullable, checkType);
            CreateDbInfoDeserializedHandler createDbInfoDeserializedHandler = CreateDbInfoDeserialized;
            if (createDbInfoDeserializedHandler != null) createDbInfoDeserializedHandler(createDbInfo);
            return createDbInfo;
        }

        /// <summary>
        /// Starts at Read9_ReorgsDescriptor, which this class does not override, so no event is
        /// tied to it directly. Its object result is cast to ReorgsDescriptor, which throws
        /// InvalidCastException if it is any other type.
        /// </summary>
        internal ReorgsDescriptor Read() {
            return ((ReorgsDescriptor)(Read9_ReorgsDescriptor()));
        }
    }
}
