/*
 * Exposes the business-logic services as static properties, and each property looks its service up
 * by a fixed Guid key in the shared service registry on every read. The first class holds the
 * keys, and the second pairs each key with its interface.
 */
using System;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Aldanix.Common.Services
{
	public class AldanixBLServicesGuid
	{
		/// <summary>
		/// The lookups use these values, so the implementations must be registered under the same
		/// Guids.
		/// </summary>
		public static readonly Guid SBuildService = new Guid("8A3CFFC9-AAAD-47cd-A6EE-8A95AA8DAF4D");

		public static readonly Guid SPlatfromsService = new Guid("C69CBC07-8AF2-4a67-9D28-A855FFB6E990");

        public static readonly Guid SGamInteropService = new Guid("8D8B578B-1DD6-4f96-86A6-08A73428477C");

        public static readonly Guid SValidationService = new Guid("14399CE7-5073-4b9d-81D8-8A81B65B114E");

        public static readonly Guid SDynamicFormsService = new Guid("878D7340-FFEC-48f8-9788-EDC76D702773");
    }

	public class AldanixBLServices
	{
		/// <summary>
		/// Nothing is cached, so each get repeats the lookup. The as cast yields null when the
		/// returned object does not implement the interface.
		/// </summary>
		public static IAldanixBuildService Build
		{
			get
			{
				return Jalnora.Architecture.Common.Services.Services.GetService(
					AldanixBLServicesGuid.SBuildService) as IAldanixBuildService;
			}
		}

		public static IAldanixPlatformsService Platforms
		{
			get
			{
				return Jalnora.Architecture.Common.Services.Services.GetService(
					AldanixBLServicesGuid.SPlatfromsService) as IAldanixPlatformsService;
			}
		}

        public static IAldanixValidationService Validation
        {
            get
            {
                return Jalnora.Architecture.Common.Services.Services.GetService(
                    AldanixBLServicesGuid.SValidationService) as IAldanixValidationService;
            }
        }

        public static IAldanixDynamicFormsService DynamicForms
        {
            get
            {
                return Jalnora.Architecture.Common.Services.Services.GetService(
                    AldanixBLServicesGuid.SDynamicFormsService) as IAldanixDynamicFormsService;
            }
        }
	}
}
