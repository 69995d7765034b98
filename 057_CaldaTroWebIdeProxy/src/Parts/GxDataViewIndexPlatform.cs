/*
 * Wraps a data view index platform; Name is the platform object's ToString text, and Description
 * is read from the platform on each call.
 */
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;

namespace CaldaTro.WebIdeProxy.Parts
{
	public class GxDataViewIndexPlatform
	{
		private DataViewIndexesPlatform m_platform;
		internal GxDataViewIndexPlatform(DataViewIndexesPlatform platform)
		{
			m_platform= platform;
		}
		
		public string Name
		{
			get{return m_platform.ToString();}
		}
		public string Description
		{
			get { return m_platform.Description; }
		}
	}
}
