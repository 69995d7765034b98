/*
 * Fills in the RunBaseAs hooks with a fixed generator number and with connection settings read
 * from AS_-prefixed environment properties. These settings are the transfer mode, server, user,
 * password, remember flag and timeout.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using static CaldaTro.Common.Properties.RPG;

namespace Jalnora.Packages.CalroRa.Services.RunServices
{
	public class RunRPG : RunBaseAs
	{
		public RunRPG(GxEnvironment environment)
			: base(environment)
		{
		}

		protected override int GenNum
		{
			get
			{
				return 5;
			}
		}

		/// <summary>
		/// The transfer mode property is read as its enum and cast to int, the form this override
		/// returns.
		/// </summary>
		protected override int GetTrfMode(GxEnvironment environment)
		{
			return (int)environment.Properties.GetPropertyValue<TransferMode_Enum>("AS_MODE");
		}
	
		protected override string GetServerName(GxEnvironment environment)
		{
			return environment.Properties.GetPropertyValue<string>("AS_SERVNAME");
		}

		protected override string GetUser(GxEnvironment environment)
		{
			return environment.Properties.GetPropertyValue<string>("AS_USER");
		}

		protected override string GetPassword(GxEnvironment environment)
		{
			return environment.Properties.GetPropertyValue<string>("AS_PASS");
		}

		/// <summary>
		/// Each getter reads its property again on every call, so later changes to the environment
		/// are picked up.
		/// </summary>
		protected override bool GetRememberPassword(GxEnvironment environment)
		{
			return environment.Properties.GetPropertyValue<bool>("AS_REMEMPASS");
		}

		protected override int GetTimeout(GxEnvironment environment)
		{
			return environment.Properties.GetPropertyValue<int>("AS_TIMEOUT");
		}
    }
}
