/*
 * A Collection of Event items with only a parameterless constructor.
 */
using GeneXus.Application;

namespace PelnoDor.API
{
	public class EventCollection : Collection<Event>
	{
		public EventCollection() : base() { }
	}
}
