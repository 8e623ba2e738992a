namespace BrireTo.SDK.LorvaDex.MetaData
{
    /// <summary>Four-character tags of the meta data blocks stored after a record.</summary>
    public enum BlockTag
    {
        None = 0,
        GENL = ('G' << 24) | ('E' << 16) | ('N' << 8) | 'L',
        COMM = ('C' << 24) | ('O' << 16) | ('M' << 8) | 'M',
        EDIT = ('E' << 24) | ('D' << 16) | ('I' << 8) | 'T',
        CHAR = ('C' << 24) | ('H' << 16) | ('A' << 8) | 'R',
        MFST = ('M' << 24) | ('F' << 16) | ('S' << 8) | 'T',
    }
}
