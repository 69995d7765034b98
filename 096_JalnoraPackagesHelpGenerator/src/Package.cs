/*
 * Declares the package under the name "HelpGenerator". Each constructor call stores that instance
 * in a static field, which the internal My property returns. PostInitialize runs the base
 * initialization first and then registers an output type.
 */
using System;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.Common.Attributes;
using System.Runtime.InteropServices;

namespace Jalnora.Packages.HelpGenerator
{
    [Guid("92B17A77-4D40-4e2a-A12B-0A8815F9DD2C")]
    public class Package : AbstractPackage, IGxPackageBL
    {
        static Package _MyPackage;

        public Package()
            : base()
        {
            // A later construction replaces the stored instance, and My returns null until the
            // first construction.
            _MyPackage = this;
        }

        internal static Package My { get { return _MyPackage; } }

        public override String Name { get { return "HelpGenerator"; } }

        public override void PostInitialize()
        {
            base.PostInitialize();
			base.RegisterOutputType(500, false, false);
        }

    }
}
