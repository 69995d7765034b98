/*
 * Builds the property resolver set for SMARTDEVICE by filling dictionaries inherited from
 * ResolverFactoryBase, keyed by property name. Every property gets a basic resolver, and some
 * properties also get a custom default, valid, read-only or applicable resolver, or an after-set
 * handler, under the same key. Several entries reuse an instance already registered for another
 * property by reading it back from its dictionary, so those lines depend on the order in which
 * entries are added. The context resolver is assigned last.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Resolvers.Readonly;
using CaldaTro.Common.Resolvers.Valid;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The constructor does all the setup, and the registered entries live in the base class's
	/// collections.
	/// </summary>
	public sealed class SMARTDEVICEPropertyResolverFactory : ResolverFactoryBase
	{ 
		public SMARTDEVICEPropertyResolverFactory()
		{
			// Each basic resolver is registered under the property name that the resolvers
			// themselves use in their dependency lists, such as "IOS" and "EXEC_TYPE".
			m_BasicResolvers.Add("MAIN_GEN", new SMARTDEVICEMAIN_GENResolver());
			m_BasicResolvers.Add("MAIN_DBMS", new SMARTDEVICEMAIN_DBMSResolver());
			m_BasicResolvers.Add("IS_WEB_GEN", new SMARTDEVICEIS_WEB_GENResolver());
			m_BasicResolvers.Add("ANDROID", new SMARTDEVICEANDROIDResolver());
			m_BasicResolvers.Add("BLACKBERRY", new SMARTDEVICEBLACKBERRYResolver());
			m_BasicResolvers.Add("IOS", new SMARTDEVICEIOSResolver());
			m_BasicResolvers.Add("WIN8", new SMARTDEVICEWIN8Resolver());
			m_BasicResolvers.Add("WinPhone", new SMARTDEVICEWinPhoneResolver());
			// idMainMobilePlatform gets a custom default resolver and a custom valid resolver in
			// addition to its basic resolver.
			m_CustomDefaultResolver.Add("idMainMobilePlatform", new MainPlatformDefaultResolver());
			m_CustomValidResolver.Add("idMainMobilePlatform", new MainPlatformValidResolver());
			m_BasicResolvers.Add("idMainMobilePlatform", new SMARTDEVICEidMainMobilePlatformResolver());
			// The instance added here is read back at the ServicesURL entry, so this line must
			// stay before that one.
			m_CustomReadOnlyResolver.Add("DynamicURL", new CheckIfTrialStandardReadonlyResolver());
			m_BasicResolvers.Add("DynamicURL", new SMARTDEVICEDynamicURLResolver());
			m_CustomDefaultResolver.Add("ServicesURL", new ServicesUrlDefaultResolver());
			// ServicesURL shares the DynamicURL read-only resolver instance, so both properties
			// follow one read-only rule.
			m_CustomReadOnlyResolver.Add("ServicesURL", m_CustomReadOnlyResolver["DynamicURL"]);
			m_BasicResolvers.Add("ServicesURL", new SMARTDEVICEServicesURLResolver());
			m_BasicResolvers.Add("InformationOnRequests", new SMARTDEVICEInformationOnRequestsResolver());
			m_BasicResolvers.Add("smart_cache_controller_generation", new SMARTDEVICEsmart_cache_controller_generationResolver());
			m_BasicResolvers.Add("idSDCrashReportingEnabled", new SMARTDEVICEidSDCrashReportingEnabledResolver());
			m_BasicResolvers.Add("idSDCrashReportingFormKey", new SMARTDEVICEidSDCrashReportingFormKeyResolver());
			m_BasicResolvers.Add("idSDCrashReportingIncludeLogData", new SMARTDEVICEidSDCrashReportingIncludeLogDataResolver());
			m_BasicResolvers.Add("idPrivacyPolicy", new SMARTDEVICEidPrivacyPolicyResolver());
			// ANDROID_SDK_DIR carries the fullest set: a basic resolver, a default resolver, an
			// after-set handler and a directory validity check.
			m_BasicResolvers.Add("ANDROID_SDK_DIR", new SMARTDEVICEANDROID_SDK_DIRResolver());
			m_CustomDefaultResolver.Add("ANDROID_SDK_DIR", new AndroidSDKDirDefaultResolver());
			m_AfterSetHandlersResolver.Add("ANDROID_SDK_DIR", new AndroidSDKDirAfterSetHandler());
			m_CustomValidResolver.Add("ANDROID_SDK_DIR", new NonEmptyDirectoryValidResolver());
			m_BasicResolvers.Add("JDK_DIR", new SMARTDEVICEJDK_DIRResolver());
			m_CustomDefaultResolver.Add("JDK_DIR", new JDKDefaultResolver());
			m_AfterSetHandlersResolver.Add("JDK_DIR", new JDKDirAfterSetHandler());
			// JDK_DIR, ANT_DIR and BLACKBERRY_SDK_DIR all reuse the NonEmptyDirectoryValidResolver
			// instance added for ANDROID_SDK_DIR, so that registration has to come earlier.
			m_CustomValidResolver.Add("JDK_DIR", m_CustomValidResolver["ANDROID_SDK_DIR"]);
			m_BasicResolvers.Add("ANT_DIR", new SMARTDEVICEANT_DIRResolver());
			m_CustomDefaultResolver.Add("ANT_DIR", new ApacheAntDefaultResolver());
			m_CustomValidResolver.Add("ANT_DIR", m_CustomValidResolver["ANDROID_SDK_DIR"]);
			m_BasicResolvers.Add("idAndroid_COMPILER_FLAGS", new SMARTDEVICEidAndroid_COMPILER_FLAGSResolver());
			m_BasicResolvers.Add("AndroidCopyAPKToCloud", new SMARTDEVICEAndroidCopyAPKToCloudResolver());
			// AndroidCopyAPKToCloud is the only property in this factory with a custom applicable
			// resolver.
			m_CustomApplicableResolver.Add("AndroidCopyAPKToCloud", new CopyAPKToCloudApplyResolver());
			m_BasicResolvers.Add("KEYSTORE_FILE", new SMARTDEVICEKEYSTORE_FILEResolver());
			m_BasicResolvers.Add("idKeyAlias", new SMARTDEVICEidKeyAliasResolver());
			m_BasicResolvers.Add("KEYSTORE_PASSWORD", new SMARTDEVICEKEYSTORE_PASSWORDResolver());
			m_BasicResolvers.Add("KEY_PASSWORD", new SMARTDEVICEKEY_PASSWORDResolver());
			m_BasicResolvers.Add("idAndroidMapsApi", new SMARTDEVICEidAndroidMapsApiResolver());
			m_BasicResolvers.Add("idAndroidMapsApiKey", new SMARTDEVICEidAndroidMapsApiKeyResolver());
			m_BasicResolvers.Add("idINAPPPUBLICKEY", new SMARTDEVICEidINAPPPUBLICKEYResolver());
			m_BasicResolvers.Add("INAPPBILLINGSEED", new SMARTDEVICEINAPPBILLINGSEEDResolver());
			m_BasicResolvers.Add("BLACKBERRY_SDK_DIR", new SMARTDEVICEBLACKBERRY_SDK_DIRResolver());
			m_CustomDefaultResolver.Add("BLACKBERRY_SDK_DIR", new BlackBerrySDKDirDefaultResolver());
			m_AfterSetHandlersResolver.Add("BLACKBERRY_SDK_DIR", new BlackBerrySDKDirAfterSetHandler());
			m_CustomValidResolver.Add("BLACKBERRY_SDK_DIR", m_CustomValidResolver["ANDROID_SDK_DIR"]);
			// The two simulator properties get default resolvers and after-set handlers but no
			// custom valid resolver.
			m_BasicResolvers.Add("BBSimulator", new SMARTDEVICEBBSimulatorResolver());
			m_CustomDefaultResolver.Add("BBSimulator", new BlackBerrySimulatorDefaultResolver());
			m_AfterSetHandlersResolver.Add("BBSimulator", new BlackBerrySimulatorAfterSetHandler());
			m_BasicResolvers.Add("SimulatorDirectory", new SMARTDEVICESimulatorDirectoryResolver());
			m_CustomDefaultResolver.Add("SimulatorDirectory", new BlackBerrySimulatorDirDefaultResolver());
			m_AfterSetHandlersResolver.Add("SimulatorDirectory", new BlackBerrySimulatorDirAfterSetHandler());
			m_BasicResolvers.Add("BlackBerryKeyPassword", new SMARTDEVICEBlackBerryKeyPasswordResolver());
			m_BasicResolvers.Add("BlackBerryBSIBConnectionString", new SMARTDEVICEBlackBerryBSIBConnectionStringResolver());
			m_BasicResolvers.Add("BlackBerryOSVersion", new SMARTDEVICEBlackBerryOSVersionResolver());
			// EXEC_TYPE is one of the two properties that the MAC_HOST, MAC_USER and MAC_PASS
			// resolvers read to decide applicability.
			m_BasicResolvers.Add("EXEC_TYPE", new SMARTDEVICEEXEC_TYPEResolver());
			m_BasicResolvers.Add("EXEC_IOS_SIM", new SMARTDEVICEEXEC_IOS_SIMResolver());
			m_CustomDefaultResolver.Add("EXEC_IOS_SIM", new ExecSimulatorDefaultResolver());
			m_BasicResolvers.Add("EXEC_DEVICE", new SMARTDEVICEEXEC_DEVICEResolver());
			// These three resolvers read IOS and EXEC_TYPE, which are registered above under those
			// exact names.
			m_BasicResolvers.Add("MAC_HOST", new SMARTDEVICEMAC_HOSTResolver());
			m_BasicResolvers.Add("MAC_USER", new SMARTDEVICEMAC_USERResolver());
			m_BasicResolvers.Add("MAC_PASS", new SMARTDEVICEMAC_PASSResolver());
			// The context resolver is a plain ContextResolverBase, assigned after all property
			// entries.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
