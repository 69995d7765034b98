/*
 * Adds no members of its own: each of its three constructors forwards its arguments to the
 * matching ReportElement constructor.
 */
using System;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Parts.Layout
{
	[Serializable]
	public abstract class ReportBindableElement : ReportElement
	{
		public ReportBindableElement()
		{
		}

		public ReportBindableElement(IReportComponent other) : base(other)
		{
		}

		/// <summary>
		/// Deserialization constructor, passing the serialized state to the base.
		/// </summary>
		public ReportBindableElement(System.Runtime.Serialization.SerializationInfo information, System.Runtime.Serialization.StreamingContext context)
			: base(information, context)
		{
		}
	}
}
