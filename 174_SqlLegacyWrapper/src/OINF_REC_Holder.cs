/// <summary>
/// Moves one oinf_rec record between unmanaged memory and managed fields, copying each field by
/// assignment. ReadFrom fills this holder from a record pointer and WriteTo writes it back, so a
/// read, edit and write round-trips a record.
/// </summary>
internal class OINF_REC_Holder
{
    public int obj_class;
    public int obj_id;
    public byte info_type;
    public uint row;
    public uint col;
    public int scr_att;
    public byte token_type;
    public GenexusWrappers.String2Char value;

    #pragma warning disable CS0162
    /// <summary>
    /// The pointer must reference a valid, readable record.
    /// </summary>
    public unsafe void ReadFrom(oinf_rec* pRecord)
    {
        obj_class = pRecord->obj_class; /* int */
        obj_id = pRecord->obj_id; /* int */
        info_type = pRecord->info_type; /* unsigned char */
        row = pRecord->row; /* unsigned int */
        col = pRecord->col; /* unsigned int */
        scr_att = pRecord->scr_att; /* int */
        token_type = pRecord->token_type; /* unsigned char */
        // The value bytes are read up to the first zero byte, so the buffer must contain one.
        value = new GenexusWrappers.String2Char(new string((sbyte*)pRecord->value)); /* char */
    }
    #pragma warning restore CS0162

    #pragma warning disable CS0162
    public unsafe void WriteTo(oinf_rec* pRecord)
    {
        pRecord->obj_class = obj_class; /* int */
        pRecord->obj_id = obj_id; /* int */
        pRecord->info_type = info_type; /* unsigned char */
        pRecord->row = row; /* unsigned int */
        pRecord->col = col; /* unsigned int */
        pRecord->scr_att = scr_att; /* int */
        pRecord->token_type = token_type; /* unsigned char */
        // Text is copied through Module1.strncpy with a limit of 31.
        Module1.strncpy(pRecord->value, value, 31);
    }
    #pragma warning restore CS0162
}
