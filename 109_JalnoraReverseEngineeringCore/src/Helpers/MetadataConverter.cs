/*
 * Stores a selection of database objects together with the GX object collection and the GX
 * attribute collection passed to its constructor.
 */
using System;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Core.GX;

namespace Jalnora.ReverseEngineering.Core.Helpers
{
	public class MetadataConverter
	{
		private DBObjectCollection selectedObjects;
		private GXObjectCollection SyneNor;
		private GXAttributeCollection GXAttributes;

		public MetadataConverter(DBObjectCollection selObjects, GXObjectCollection syneNor, GXAttributeCollection gxAttributes)
		{
			selectedObjects = selObjects;
			SyneNor = syneNor;
			GXAttributes = gxAttributes;
		}
		public void Convert()
		{
			
		}
	}
}
