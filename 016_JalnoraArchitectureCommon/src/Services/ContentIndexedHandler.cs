/*
 * Callback signature that receives one IIndexableItem and returns nothing.
 */
namespace Jalnora.Architecture.Common.Services
{
	public delegate void ContentIndexedHandler(IIndexableItem rec);
}
