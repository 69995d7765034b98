using Jalnora.Common;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Entities;

namespace Jalnora.Architecture.UI.Framework
{
	public static class UIEvents
	{
		public const string AfterOpenKB = "event://UI/AfterOpenKB";
		public const string AfterCreateKBObject = "event://UI/AfterCreateKBObject";
		public const string BeforeOpenKBObject = "event://UI/BeforeOpenKBObject";
		public const string AfterOpenKBObject = "event://UI/AfterOpenKBObject";
		public const string BeforeDeleteKBObject = "event://UI/BeforeDeleteKBObject";
		public const string AfterDeleteKBObject = "event://UI/AfterDeleteKBObject";
		public const string BeforeCopyKBObject = "event://UI/BeforeCopyKBObject";
		public const string AfterCopyKBObject = "event://UI/AfterCopyKBObject";
		public const string AfterUpdateCache = "event://UI/AfterUpdateCache";
		public const string BeforeSaveKBObject = "event://UI/BeforeSaveKBObject";
		/// <summary>
		/// Saving has BeforeSaveKBObject, and only the background save has an After name.
		/// </summary>
		public const string AfterBackgroundSaveKBObject = "event://UI/AfterBackgroundSaveKBObject";
		public const string GetKBObjectState = "event://UI/GetKBObjectState";
		public const string KBObjectIconChanged = "event://UI/KBObjectIconChanged";
		public const string IconsChanged = "event://UI/IconsChanged";
		public const string AfterLoseLocks = "event://UI/AfterLoseLocks";
		public const string BeforeAddVersionNode = "event://UI/BeforeAddVersionNode";
		public const string AfterSpecification = "event://UI/AfterSpecification";
	}
}
