namespace Jalnora.Common
{
    public enum ExtendedBoolean
    { 
		Default = -1,
		True = 1,
		False = 0
    }

    public enum Mode
    { 
		Unchanged,
		Inserted,
		Modified,
		Deleted,
		Unknown
    }    
}
