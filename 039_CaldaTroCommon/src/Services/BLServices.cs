using System;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Common.Services
{
	using Services = Jalnora.Architecture.Common.Services.Services;

	/// <summary>
	/// Declares the guid that identifies the services included in the BL.
	/// </summary>
	public static class CalroRaServicesGuid
	{
		/// <summary>
		/// These values identify registered services and must stay unchanged so that lookups keep
		/// matching the registration.
		/// </summary>
		public static readonly Guid SRunService = new Guid("428606E8-CA3E-46b1-BB6E-3FCBFADD38BD");
		public static readonly Guid SModelInformationService = new Guid("20C93E26-F71F-48af-9764-35C34D27CF78");
		public static readonly Guid STransactionRelationsService = new Guid("FBB56744-7318-4b60-AAF1-5188CF7E138F");
		public static readonly Guid STableRelationsService = new Guid("A4996CA1-D31B-424b-B783-52825BA2124A");
		public static readonly Guid SNormalizationService = new Guid("26F701CD-0C51-4354-8D18-47674BBCF571");
		public static readonly Guid STablesService = new Guid("712A7F68-A7BE-4921-8968-951CCB17A40B");
		public static readonly Guid SUserControlsManagerService = new Guid("880134F8-4E27-42dd-924F-68B33F10930B");
		public static readonly Guid SKBConversionService = new Guid("6899FFEF-8DA1-43a6-A39B-9DD5D0A2879F");
		public static readonly Guid SExternalObjectInspectorService = new Guid("03B69201-2FDD-4586-9995-EBB24143D197");
		public static readonly Guid SLibraryService = new Guid("8C2AB85F-676E-4FF8-A38D-19B26809A26B");
		public static readonly Guid SDeployService = new Guid("86B6B824-D2E2-4d27-95DD-44C62CC2D323");
		public static readonly Guid SSpecifierService = new Guid("746E4608-E61D-44f2-BABB-59EC3D657DDE");
		public static readonly Guid SPrologService = new Guid("4278D2A0-2F47-4a85-B8D2-379C66198F45");
		public static readonly Guid SGeneratorsService = new Guid("72F6F89F-7250-435d-BC52-D50B1DA28A33");
		public static readonly Guid SLanguageService = new Guid("C26F529E-9A69-4df5-B825-9194BA3983A3");
		public static readonly Guid SAzureDeploymentService = new Guid("F44538D5-E2F2-4EC6-B316-13A2D8B56ED1");
	}

	/// <summary>
	/// General wrapper for accessing Elderen services.
	/// </summary>
	public static class CalroRaServices
	{
		#region SRunService
		/// <summary>
		/// Gets a value which holds the Run service for Elderen.
		/// </summary>
		public static IRunService Run 
		{
			// GetService result is cast with as, so a service registered under this guid with
			// another interface yields null.
			get { return Services.GetService(CalroRaServicesGuid.SRunService) as IRunService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsRunAvailable 
		{
			// Use this check before Run when the service may be absent; TryGetService is used here
			// so that a missing service reports false.
			get { return Services.TryGetService(CalroRaServicesGuid.SRunService) != null; }
		}
		#endregion

		#region SModelInformationService
		/// <summary>
		/// Gets a value which holds the Model Information service for Elderen.
		/// </summary>
		public static IModelInformationService ModelInformation 
		{
			// Yields null if the registered service does not implement IModelInformationService.
			get { return Services.GetService(CalroRaServicesGuid.SModelInformationService) as IModelInformationService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsModelInformationAvailable 
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SModelInformationService) != null; }
		}
		#endregion

		#region STransactionRelationsService
		/// <summary>
		/// Gets a value which holds the Transaction relations service for Elderen.
		/// </summary>
		public static ITransactionRelationsService TransactionRelations
		{
			// Yields null if the registered service does not implement
			// ITransactionRelationsService.
			get { return Services.GetService(CalroRaServicesGuid.STransactionRelationsService) as ITransactionRelationsService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsTransactionRelationsAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.STransactionRelationsService) != null; }
		}
		#endregion

		#region STableRelationsService
		/// <summary>
		/// Gets a value which holds the Table relations service for Elderen.
		/// </summary>
		public static ITableRelationsService TableRelations
		{
			// Yields null if the registered service does not implement ITableRelationsService.
			get { return Services.GetService(CalroRaServicesGuid.STableRelationsService) as ITableRelationsService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsTableRelationsAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.STableRelationsService) != null; }
		}
		#endregion

		#region SNormalizationService

		/// <summary>
		/// Gets a value which holds the Normalization service; yields null if the registered
		/// service is of another type.
		/// </summary>
		public static INormalizationService Normalization
		{
			get { return Services.GetService(CalroRaServicesGuid.SNormalizationService) as INormalizationService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsNormalizationAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SNormalizationService) != null; }
		}
		#endregion

		#region STablesService
		/// <summary>
		/// Gets a value which holds the service that provides general methods available for the Tables.
		/// </summary>
		public static ITablesService Tables
		{
			// Yields null if the registered service does not implement ITablesService.
			get { return Services.GetService(CalroRaServicesGuid.STablesService) as ITablesService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsTablesAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.STablesService) != null; }
		}
		#endregion

		#region SUserControlsManagerService
		/// <summary>
		/// Gets a value which holds the service that handles the User Controls.
		/// </summary>
		public static IUserControlsManagerService UserControlsManager
		{
			// Yields null if the registered service does not implement
			// IUserControlsManagerService.
			get { return Services.GetService(CalroRaServicesGuid.SUserControlsManagerService) as IUserControlsManagerService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsUserControlsManagerAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SUserControlsManagerService) != null; }
		}
		#endregion

		#region SKBConversionService
		/// <summary>
		/// Gets a value which holds the service that handles the conversion of Knowledge Base.
		/// </summary>
		public static IKBConversionService KBConversion
		{
			// Yields null if the registered service does not implement IKBConversionService.
			get { return Services.GetService(CalroRaServicesGuid.SKBConversionService) as IKBConversionService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsKBConversionAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SKBConversionService) != null; }
		}
		#endregion

		#region SExternalObjectInspectorService
		/// <summary>
		/// Gets a value which holds the service that provides general methods available for external objects.
		/// </summary>
		public static IExternalObjectInspectorService ExternalObjectInspector
		{
			// Yields null if the registered service does not implement
			// IExternalObjectInspectorService.
			get { return Services.GetService(CalroRaServicesGuid.SExternalObjectInspectorService) as IExternalObjectInspectorService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsExternalObjectInspectorAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SExternalObjectInspectorService) != null; }
		}
		#endregion

		#region SLibraryService
		/// <summary>
		/// Gets a value which holds the service that provides library functionality.
		/// </summary>
		public static ILibraryService Library
		{
			// Yields null if the registered service does not implement ILibraryService.
			get { return Services.GetService(CalroRaServicesGuid.SLibraryService) as ILibraryService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsLibraryAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SLibraryService) != null; }
		}
		#endregion

		#region SDeployService
		/// <summary>
		/// Gets a value which holds the service that provides general methods available for the deployment.
		/// </summary>
		public static IDeployService Deploy
		{
			// Yields null if the registered service does not implement IDeployService.
			get { return Services.GetService(CalroRaServicesGuid.SDeployService) as IDeployService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsDeployAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SDeployService) != null; }
		}
		#endregion

		#region SSpecifierService
		/// <summary>
		/// Gets the service that provides specifier functionality.
		/// </summary>
		public static ISpecifierService Specifier
		{
			// Yields null if the registered service does not implement ISpecifierService.
			get { return Services.GetService(CalroRaServicesGuid.SSpecifierService) as ISpecifierService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsSpecifierAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SSpecifierService) != null; }
		}
		#endregion

		#region SPrologService
		/// <summary>
        /// Gets a value which holds the service for generating and managing Prolog Engines.
		/// </summary>
		public static IPrologService Prolog
		{
			// Yields null if the registered service does not implement IPrologService.
			get { return Services.GetService(CalroRaServicesGuid.SPrologService) as IPrologService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsPrologAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SPrologService) != null; }
		}
		#endregion

		#region SGeneratorsService
		/// <summary>
		/// Gets a value which holds the service for generators.
		/// </summary>
		public static IGeneratorsService Generators
		{
			// Yields null if the registered service does not implement IGeneratorsService.
			get { return Services.GetService(CalroRaServicesGuid.SGeneratorsService) as IGeneratorsService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsGeneratorsAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SGeneratorsService) != null; }
		}
		#endregion

		#region SLanguageService
		/// <summary>
		/// Gets a value which holds the service for Language.
		/// </summary>
		public static Jalnora.Architecture.Language.Services.ILanguageService Language
		{
			// The full name keeps this ILanguageService apart from any other interface of that
			// name in scope.
			get { return Services.GetService(CalroRaServicesGuid.SLanguageService) as Jalnora.Architecture.Language.Services.ILanguageService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsLanguageAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SLanguageService) != null; }
		}
		#endregion	
		
		#region SAzureDeploymentService
		/// <summary>
		/// Gets a value which holds the service for publishing to Azure Cloud.
		/// </summary>
		public static IAzureDeploymentService AzureDeployment
		{
			// Yields null if the registered service does not implement IAzureDeploymentService.
			get { return Services.GetService(CalroRaServicesGuid.SAzureDeploymentService) as IAzureDeploymentService; }
		}

		/// <summary>
		/// Gets a value which indicates whether the services is available.
		/// </summary>
		public static bool IsAzureDeploymentAvailable
		{
			get { return Services.TryGetService(CalroRaServicesGuid.SAzureDeploymentService) != null; }
		}
		#endregion			
	}
}
