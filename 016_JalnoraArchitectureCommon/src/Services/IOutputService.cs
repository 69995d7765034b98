/*
 * Routes output text to named outputs identified by outputId strings. IMultipleOutputTarget
 * exposes several named outputs and raises OutputAdded when one is added. IOutputService is itself
 * an output target, keeps listeners of either kind, and offers outputId-addressed versions of the
 * writing calls.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Architecture.Common.Services
{
	public interface IMultipleOutputTarget
	{
		bool AddOutput(string outputId);
		IOutputTarget GetOutput(string outputId);
		IEnumerable<string> OutputIds{ get;}
		event EventHandler<OutputTargetEventArgs> OutputAdded;
	}

	public interface IOutputService : IOutputTargetPlus, IOutputTarget
	{
		void AddListener(IOutputTarget target);
		void AddListener(string outputId, IOutputTarget target);
		
		/// <summary>
		/// Listeners can be single targets, optionally bound to an outputId, or multi-output
		/// targets, and each kind has a matching RemoveListener.
		/// </summary>
		void AddListener(IMultipleOutputTarget target);

		void RemoveListener(IOutputTarget target);
		void RemoveListener(IMultipleOutputTarget target);

		void SelectOutput(string outputId);
		void UnselectOutput(string outputId);
		string SelectedOutput { get; }
		/// <summary>
		/// StartSection and EndSection are called as a pair with the same ids, and EndSection also
		/// records whether the section succeeded.
		/// </summary>
		void StartSection(string outputId, string sectionId, string sectionName);
		void EndSection(string outputId, string sectionId, string sectionName, bool success);
		void Add(string outputId, OutputError message);
		void AddText(string outputId, string value);
		void AddLine(string outputId, string value);
		void AddWarningLine(string outputId, string value);
		void AddErrorLine(string outputId, string value);
		void AddErrorLine(string outputId, Exception ex);
		void Clear(string outputId);
		void Show(string outputId);
	}
}
