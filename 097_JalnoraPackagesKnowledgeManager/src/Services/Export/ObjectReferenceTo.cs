/*
 * ReferenceTo element carrying only the GUID of a referenced object.
 */
using System;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.KnowledgeManager.Services.Export
{
	[KmwElement(Name = "ReferenceTo")] 
	public sealed class ObjectReferenceTo
	{
		public ObjectReferenceTo(Guid guid)
		{
			Guid = guid;
		}

		[KmwElement(Name = "GUID")]
		public Guid Guid {get; set;}
	}
}
