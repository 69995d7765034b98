/*
 * Exposes the data type, length, decimals and signedness an object declares.
 */
namespace GXKnowledgeBase
{
	public interface IGXObjectTyped
	{
		GXKnowledgeBase.DataType Type
		{
			get;
		}
		
		int Length
		{
			get;
		}
		
		int Decimals
		{
			get;
		}
		
		bool Signed
		{
			get;
		}
	}
}
