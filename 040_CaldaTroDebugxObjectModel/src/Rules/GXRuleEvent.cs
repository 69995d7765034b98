/*
 * Numbers eleven rule events explicitly, from 1 to 11.
 */
namespace CaldaTro.Debugx.ObjectModel.Rules
{
	public enum GXRuleEvent
	{
		/// <summary>
		/// Starting at 1 means a default zero matches no named event.
		/// </summary>
		BeforeValidate = 1
		,AfterValidate = 2
		,BeforeInsert = 3
		,AfterInsert = 4
		,BeforeUpdate = 5
		,AfterUpdate = 6
		,BeforeDelete = 7
		,AfterDelete = 8
		,AfterLevel = 9
		,BeforeComplete = 10
		,AfterComplete = 11
	}
}
