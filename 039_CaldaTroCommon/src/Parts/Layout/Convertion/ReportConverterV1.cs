/*
 * Reads a report layout saved in the old binary format and rebuilds it as the current
 * ReportLayout. During deserialization, an assembly-resolve hook redirects requests for the old
 * Jalnora.Packages.Elderen.Common assembly to this one, where the old types are declared. Each old
 * band is then converted through ReportComponentFactory.
 */
using System;
using System.Reflection;
using Jalnora.Common;
using Jalnora.Packages.Elderen.Common.Parts.Layout;
using Jalnora.Common.Helpers;
using Cnv = Jalnora.Common.Helpers.Convert;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parts.Layout.Convertion
{
	internal class ReportConverterV1
	{
		public static ReportLayout Convert(byte[] data, LayoutPart part, LayoutStreamingContext context)
		{
			Exception exception = null;
			object oldFormatData = null;

			try
			{
				// The hook exists only for this call: it is removed in finally, and any
				// deserialization error is held and rethrown only after removal.
				AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ReportConvertion_AssemblyResolve);

				oldFormatData = Cnv.ToSerializableObject(data, context);
			}
			catch (Exception e)
			{
				exception = e;
			}
			finally
			{
				AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(ReportConvertion_AssemblyResolve);
			}

			if (exception != null)
				throw exception;

			return ConvertToV1(part, oldFormatData as Jalnora.Packages.Elderen.Common.Parts.Layout.ReportLayout);
		}

		private static Assembly ReportConvertion_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			// Only the simple name before the first comma is compared, case-insensitively, so any
			// version or culture of that assembly matches; every other name returns null.
			string assemblyName = args.Name.IndexOf(",") > 0 ? args.Name.Substring(0, args.Name.IndexOf(",")) : args.Name;

			if (0 == string.Compare("Jalnora.Packages.Elderen.Common", assemblyName, true))
				return typeof(ReportConverterV1).Assembly;

			return null;
		}

		private static ReportLayout ConvertToV1(LayoutPart part, Jalnora.Packages.Elderen.Common.Parts.Layout.ReportLayout oldLayout)
		{
			ReportLayout layout = null;

			// Data that is not an old ReportLayout, including null, yields a null layout.
			if (oldLayout != null)
			{
				layout = new ReportLayout(part);

				foreach (Jalnora.Packages.Elderen.Common.Parts.Layout.ReportBand band in oldLayout.ReportBands)
				{
					ReportBand convertedBand = ReportComponentFactory.CreateBand(band);

					layout.AddBand(convertedBand);
				}
			}

			return layout;
		}
	}
}
