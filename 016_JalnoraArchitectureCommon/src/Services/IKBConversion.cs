using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Layers.Common;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Supports KB conversion.
	/// </summary>
	public interface IKBConversion : IDisposable
	{
		/// <summary>
		/// Notifies that a new task has been started.
		/// </summary>
		event KBConversionNewTaskHandler NewTask;

		/// <summary>
		/// Notifies that a new step has been completed.
		/// </summary>
		event KBConversionTaskStepHandler Step;

		/// <summary>
		/// Notifies an interruption request.
		/// </summary>
		event KBConversionInteractiveHandler InteractiveRequest;
		
		/// <summary>
		/// Starts the conversion process. Returns True on success.
		/// </summary>
		bool Convert();
    }


	/// <summary>
	/// Argument of interactive events.
	/// </summary>
	public interface IKBConversionInteractiveArgs
	{
		/// <summary>
		/// Gets the response.
		/// </summary>
		InteractiveResponse Response { get; }

		/// <summary>
		/// Gets the kind of message.
		/// </summary>
		int Id { get; }

		/// <summary>
		/// Gets the message.
		/// </summary>
		string Message { get; }

		/// <summary>
		/// Gets or sets the tag.
		/// </summary>
		object Tag { get; set; }
	}


	/// <summary>
	/// KB conversion progress listener. Each step is passed to Steammed Converters so that they can report
	/// the cancel state.
	/// </summary>
    public interface IKBConversionProgressListener
    {
		/// <summary>
		/// Notifies a new step.
		/// </summary>
        void NotifyStep(IKBConversionStep step);
    }
    


	/// <summary>
	/// Converts a KB from an older version.
	/// </summary>
	public interface IKBConversionService : IGxService
	{
		/// <summary>
		/// Determines whether the KB at the specified location needs to be converted.
		/// </summary>
		/// <param name="location">The location.</param>
		/// <param name="fromVersion">From version.</param>
		/// <returns>
		///     <c>true</c> if the specified location needs conversion; otherwise, <c>false</c>.
		/// </returns>
		bool NeedConversion(string location, out SourceKBVersion fromVersion);

		/// <summary>
		/// Converts a KB from the specified version to the latest version.
		/// </summary>
		bool Convert(SourceKBVersion fromVersion, KBConnectionInfo connectionInfo);

		/// <summary>
		/// Converts data in Kb databases from Yi.
		/// </summary>
		bool ConvertKBTablesFromYi(string kbLocation);

		/// <summary>
		/// Notifies that a new task has been started.
		/// </summary>
		event KBConversionNewTaskHandler NewTask;

		/// <summary>
		/// Notifies that a new step has been completed.
		/// </summary>
		event KBConversionTaskStepHandler Step;

		/// <summary>
		/// Notifies an interruption request.
		/// </summary>
		event KBConversionInteractiveHandler InteractiveRequest;

		/// <summary>
		/// Adds a converter.
		/// </summary>
		void AddConverter(IKBConverter converter);
	}


	/// <summary>
	/// An individual step of a KB conversion stack.
	/// </summary>
	public interface IKBConversionStep
	{
		/// <summary>
		/// Gets the step identifier.
		/// </summary>
		int ID { get; }

		/// <summary>
		/// Gets the total count of converters registered for the step.
		/// </summary>
		int Total { get; }

		/// <summary>
		/// Gets the current step.
		/// </summary>
		int Current { get; }

		/// <summary>
		/// Gets the state of the converter processing the step.
		/// </summary>
		KBConversionTaskState State { get; }

		/// <summary>
		/// Gets or sets a values indicating whether the process calling this converter
		/// should cancel the conversion process.
		/// </summary>
		bool Cancel { get; set; }
	}



	/// <summary>
	/// A KB conversion task, register by converters. The conversion tasks are aggregated and
	/// the progress is calculated from the number of tasks registered by all converters.
	/// </summary>
    public interface IKBConversionTask
    {
		/// <summary>
		/// Gets the task identifier.
		/// </summary>
        int ID { get; }

		/// <summary>
		/// Gets the description.
		/// </summary>
        string Description { get; }
    }


	/// <summary>
	/// An interface to allow 3rd parties to create KB conversion tasks when
	/// actualizing a KB that has been downloaded from KB Central.
	/// </summary>
	public interface IKBConverter
	{
		/// <summary>
		/// Called before checking if this converter is used.
		/// </summary>
		void Initialize();

		/// <summary>
		/// Gets the list of tasks that this converter will convert.
		/// </summary>
		IEnumerable<IKBConversionTask> Tasks { get; }

		/// <summary>
		/// Called to convert the specified KB.
		/// </summary>
		/// <param name="kb">The KB to be converted.</param>
		void Run(KnowledgeBase kb, IKBConversionProgressListener listener);
	}
}
