/*
 * Root object that is XML-serialized into the cloud entity, holding the applications and the
 * model-to-application links. The constructor creates both lists, so a new instance serializes
 * with empty lists.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jalnora.GxCloud.Common.Entities
{
	[Serializable]
	public class CloudData
	{
		public List<ApplicationData> Applications { get; set; }
		public List<TargetAppData> TargetAppDatas{ get; set; }
		
		public CloudData()
		{
			Applications = new List<ApplicationData>();
			TargetAppDatas = new List<TargetAppData>();
		}
	}

	[Serializable]
	public class TargetAppData
	{
		public int ModelId{get;set;}
		public Guid AppGuid{get;set;}
	}
}
