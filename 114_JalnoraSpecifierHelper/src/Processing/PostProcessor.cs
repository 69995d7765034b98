/*
 * Base class for processors that list the files matching a mask in the knowledge base's user
 * directory and hand each one to the subclass's ProcessFile. Non-null results can be collected,
 * and the files can be deleted afterwards. An exception from one file is logged and reported
 * through the progress listener, and the loop then moves on to the next file. Subclasses reach the
 * knowledge base through Model and DesignModel.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Specifier.Helper.Processing
{
	public abstract class PostProcessor
	{
		#region Fields

		private readonly IProgressListener m_ProgressListener;
		internal readonly KBModel m_Model;

		#endregion

		#region Constructor

		public PostProcessor(KBModel model, IProgressListener progressListener)
		{
			m_Model = model;
			m_ProgressListener = progressListener;
		}

		#endregion

		#region Public Methods

		protected void ProcessFiles(string fileMask, IList<object> output, bool deleteFiles)
		{
			// The listing is taken once, so files that appear while the loop runs are picked up
			// only on a later call.
			string[] files = Directory.GetFiles(Model.KB.UserDirectory, fileMask);

			foreach (string filename in files)
			{
				try
				{
					object result = ProcessFile(filename);

					if (output != null && result != null)
						output.Add(result);

					// A file is deleted only after ProcessFile returns without throwing, so a
					// failed file stays on disk. An IOException from the delete is ignored.
					if (deleteFiles)
					{
						try { File.Delete(filename); }
						catch (IOException) { }
					}
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
					NotifyMessage("Error processing '{0}': {1}{2}{3}", filename, ex.Message, Environment.NewLine, ex.StackTrace);
				}
			}
		}

		#endregion

		#region Protected Methods

		protected abstract object ProcessFile(string filename);

		protected void NotifyMessage(string message, params object[] args)
		{
			// string.Format runs only when arguments are given, so a message with braces and no
			// arguments is passed through unchanged instead of throwing FormatException.
			if (args != null && args.Length > 0)
				message = string.Format(message, args);

			m_ProgressListener.NotifyMessage(message);
		}

		#endregion

		#region Protected Properties

		protected KBModel Model { get { return m_Model; } }

		protected KBModel DesignModel
		{
			// Null when this model is itself the design model, so callers that write to both
			// models skip the second write.
			get { return Model.Type == Udm.Framework.ModelType.Design ? null : Model.GetDesignModel(); }
		}

		#endregion
	}
}
