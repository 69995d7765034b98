/*
 * Base for add actions. ObjectName is the registry key that subclasses use to look up targets, and
 * ExternalObjectName selects the database object whose columns they read.
 */
using System;

namespace Jalnora.ReverseEngineering.Core.Actions
{
	public abstract class AddAction : Action
	{
		protected string objectName;
		protected string externalObjectName;

		public string ObjectName
		{
			get
			{
				return objectName;
			}
			set
			{
				objectName = value;
			}
		}

		public string ExternalObjectName
		{
			get
			{
				return externalObjectName;
			}
			set
			{
				externalObjectName = value;
			}
		}
	}
} 
