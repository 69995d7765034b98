/*
 * Runs an extra specification pass for objects tracked by the current debug entity. Before an
 * object is specified, RemoveOldSpc runs if the object is in the debug or test set. Afterwards,
 * the session type decides which set is checked and which Specifier option is used. Specifier
 * caches are cleared around each specify daemon run.
 */
using System;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.BL.Framework.Packages;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Debugx.Common.Data;
using static Jalnora.Debugx.Common.Session;
using Jalnora.Architecture.BL.Framework.Model;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Debugx.Specifier;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Debugx.BL
{
	using Specifier = CaldaTro.Debugx.Specifier.Specifier;

    [Guid("846A649A-A5AB-462f-BF2D-248C830A6D38")]
	public class Package : AbstractPackage, IGxPackageBL
	{
		public override string Name
		{
			get 
			{
				return "DebuGx BL"; 
			}
		}

		
		

		[EventSubscription("event://Genexus/AfterSpecifyObject")]
		public void OnAfterSpecify(object sender, KBObjectEventArgs args)
		{			
			DebugDataEntity entity = DebugDataEntity.Get(args.Model.GetDesignModel());

			// Debug sessions check Contains and use TestNoRules, while Run and Test sessions check
			// ContainsTest and use TestCoverage. Any other session type does nothing.
			if (entity.SessionType == SessionType.Debug)
			{
				if (entity.Contains(args.KBObject.Key))
				{
					Specifier.Specify(args.KBObject, SpecifierOptions.TestNoRules);

					Specifier.RemoveOldSpc(args.KBObject);
				}
			}
			else if (entity.SessionType == SessionType.Run ||
					 entity.SessionType == SessionType.Test)
			{
				if (entity.ContainsTest(args.KBObject.Key))
				{
					Specifier.Specify(args.KBObject, SpecifierOptions.TestCoverage);

					Specifier.RemoveOldSpc(args.KBObject);
				}
			}
		}


		[EventSubscription("event://Genexus/BeforeSpecifyObject")]
		public void OnBeforeSpecify(object sender, KBObjectEventArgs args)
		{
			DebugDataEntity entity = DebugDataEntity.Get(args.Model.GetDesignModel());

			// Membership in either set is enough here, whatever the session type.
			if (entity.Contains(args.KBObject.Key ) || 
				entity.ContainsTest(args.KBObject.Key))
			{
				Specifier.RemoveOldSpc(args.KBObject);
			}
		}		


		[EventSubscription("event://Genexus/BeforeSpecifyDaemon")]
		public void OnBeforeSpecifyDaemon(object sender, EventArgs args)
		{
			// Caches are cleared both here and after the daemon, so the run does not start with
			// Specifier state cached before it.
			Specifier.ClearCaches();
		}

		[EventSubscription("event://Genexus/AfterSpecifyDaemon")]
		public void OnAfterSpecifyDaemon(object sender, EventArgs args)
		{
			Specifier.ClearCaches();
		}

	}
}
