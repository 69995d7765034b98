using System;

namespace Jalnora.Udm.Framework
{
    public enum ModelEntityOutputType
    {
       	/// <summary>
		/// Output Type that a entity was saved with success.
		/// </summary>
		ObjectSaved = 0x12D,
		/// <summary>
		/// Output Type messages for update objects.
		/// </summary>
		CopyModel = 0x12E,

        BulkCopy = 0x12F,

		/// <summary>
		/// Output Type that an entity was commited with success.
		/// </summary>
		ObjectCommited = 0x1F5,

		ObjectVersionDate = 0x1F6,

		ModelLastUpdateDate = 0x1F7,

		ModelCheckoutDate = 0x1F8,

		IgnoreOnCommit = 0x1F9,

		ObjectLocked = 0x1FA,

		ObjectForceEdit = 0x1FB,

		PendingCommit = 0x1FC,

		UpdateConflict = 0x1FD,	

		VersionSyncDates = 0x1FE,

		ModelLastUpdate = 0x1FF,

		/// <summary>
		/// Continues in decimal after 0x1FF; 515 is not used.
		/// </summary>
		ResolvedUpdateConflict = 512,

		GXServerSynchedVersion = 513,

		IgnoreOnUpdate = 514,

		MergedEntity = 516,

        ObjectChecksum = 0x227,

        ServerChecksum = 0x228,

        /// <summary>
        /// 0x5F9 is 1529, apart from the other ranges.
        /// </summary>
        ErrorStatus = 0x5F9,

        ObjectsUpdate = 0x229,
        LastModelCommit = 0x22A,
        LastServerCommitChecksum = 0x22B,
        // Names the code also uses for the outputs above.
        CopyModelUpdate = CopyModel,
        LastModelUpdate = ModelLastUpdate,
        CheckoutDate = ModelCheckoutDate,
		// Names the callers also use (values of their own).
		LastRemoteDateAndVersion = 1000,
		VersionDate = 1001,
	}
}
