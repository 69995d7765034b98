using System;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Provides KB full text index functionality.
	/// </summary>
	public interface IIndexService
	{
		/// <summary>
		/// Adds an object to the KB index queue.
		/// The index process runs on a background thread.
		/// </summary>
		void AddContent(KBObject kbObject);

		/// <summary>
		/// Registers the KB to ensure that all KB objects are included in the index. This has no effect
		/// if the KB is already registered.
		/// </summary>
		void RegisterIndex(KBModel kb);
		
		/// <summary>
		/// Suspends the KB indexing process started with RegisterIndex. 
		/// This method can only be called after the KB has finished the initial indexing process.
		/// Suspending the index process causes the thread to stop taking new objects. 
		/// Calling the RegisterIndex method still works to bring new objects to the index 
		/// but this will not cause the index process to start.
		/// </summary>
		void PauseIndexing(KBModel model);

		/// <summary>
		/// Resumes the index process suspended by calling the PauseIndexing method.
		/// The thread will start (or restart) indexing the KB to catch up with changes 
		/// made during the suspension.
		/// </summary>
		void ResumeIndexing(KBModel model);

		/// <summary>
		/// Notifies that the indexing queue length has changed.
		/// </summary>
		event QueueLengthChangedHandler QueueLengthChanged;

		/// <summary>
		/// Notifies that an object has been indexed.
		/// </summary>
		event ContentIndexedHandler ContentIndexed;
	}


	/// <summary>
	/// Implemented by KB objects that want to be indexed.
	/// </summary>
	public interface IIndexable
	{
		/// <summary>
		/// Both members are read together to index an object: Content gives the data and Analyzer
		/// how to split it.
		/// </summary>
		IndexableContent Content { get; }
		/// <summary>
		/// An object may supply its own analyzer, so the same text can be indexed differently per
		/// object type.
		/// </summary>
		IContentAnalyzer Analyzer { get; }
	}


	/// <summary>
	/// Represents a piece of indexable data.
	/// </summary>
	public interface IIndexableItem
		{
			/// <summary>
			/// Gets or sets the content type.
			/// </summary>
			/// <value>The content type.</value>
			string ObjectTypeName { get; set; }

			/// <summary>
			/// Gets or sets the smallest content unit.
			/// </summary>
			/// <value>The smallest content unit.</value>
			string PartName { get; set; }

			/// <summary>
			/// Gets or sets the name of the object.
			/// </summary>
			/// <value>The name of the object.</value>
			string ObjectName { get; set; }

			/// <summary>
			/// Gets or sets the tag.
			/// </summary>
			/// <value>The tag.</value>
			string Tag { get; set; }

			/// <summary>
			/// Gets or sets the content.
			/// </summary>
			/// <value>The content.</value>
			string content { get; set; }


			/// <summary>
			/// Locates the indexed item so that a search hit can be opened again.
			/// </summary>
			string Uri { get; set; }
		}

}
