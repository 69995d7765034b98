using System;

using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Services;
using System.Collections.Generic;

namespace SetupUtility.Common
{
   /// <summary>
   /// Writes everything straight to the console; only the outputId-free overloads do anything, and
   /// the listener, selection and per-output members are left empty.
   /// </summary>
   public class ConsoleWriter : IOutputService, IOutputTargetPlus, IOutputTarget
   {
      private const string SECTION_START = "=== Section {0} started ===";
      private const string SECTION_END = "=== Section {0} ended {1} ===";

      #region IOutputService Members

      public void AddListener(IOutputTarget target)
      {
         //Not implemented because we don't need it
      }

		public void AddListener(string outputId, IOutputTarget target)
      {
         //Not implemented because we don't need it
      }

      public void AddListener(IMultipleOutputTarget target)
      {
         //Not implemented because we don't need it
      }

      public void RemoveListener(IOutputTarget target)
      {
         //Not implemented because we don't need it
      }

      public void RemoveListener(IMultipleOutputTarget target)
      {
         //Not implemented because we don't need it
      }

      public void SelectOutput(string outputId)
      {
         //Not implemented because we don't need it
      }

      public void UnselectOutput(string outputId)
      {
         //Not implemented because we don't need it
      }

      public string SelectedOutput
      {
         get
         {
            // Returns null on purpose, so callers reading this see no output as selected.
            return null;
            //Not implemented because we don't need it
         }
         set
         {
            //Not implemented because we don't need it
         }
      }

      public void StartSection(string outputId, string sectionId, string sectionName)
      {
         //Not implemented because we don't need it
      }

      public void EndSection(string outputId, string sectionId, string sectionName, bool success)
      {
         //Not implemented because we don't need it
      }

      public void Add(string outputId, OutputError message)
      {
         //Not implemented because we don't need it
      }

      public void AddText(string outputId, string value)
      {
         //Not implemented because we don't need it
      }

      public void AddLine(string outputId, string value)
      {
         //Not implemented because we don't need it
      }

      public void AddWarningLine(string outputId, string value)
      {
         //Not implemented because we don't need it
      }

      public void AddErrorLine(string outputId, string value)
      {
         //Not implemented because we don't need it
      }

      public void AddErrorLine(string outputId, Exception ex)
      {
         //Not implemented because we don't need it
      }

      public void Clear(string outputId)
      {
         //Not implemented because we don't need it
      }

      public void Show(string outputId)
      {
         //Not implemented because we don't need it
      }

      #endregion

      #region IOutputTargetPlus Members


      /// <summary>
      /// Writes two separate error lines, each prefixed "Error:"; a null stack trace still prints
      /// as "Error:".
      /// </summary>
      public void AddErrorLine(Exception ex)
      {
         this.AddErrorLine(ex.Message);
         this.AddErrorLine(ex.StackTrace);
      }

      public List<IOutputTarget> GetListeners(string id)
      {
         // Callers get null here, not an empty list, so anything iterating the result must check
         // for null first.
         return null;
         //Not implemented because we don't need it
      }

      public void StartSection(string sectionName)
      {
			Console.WriteLine(string.Format(SECTION_START, sectionName));
      }

		/// <summary>
		/// The section id is dropped, so a section is named on the console only by its name.
		/// </summary>
		public void StartSection(string sectionId, string sectionName)
		{
			this.StartSection(sectionName);
		}
      public void StartSection(string sectionName, bool reuseSection)
      {
         this.StartSection(sectionName);
      }


		public void StartSection(string sectionId, string sectionName, bool reuseSection)
		{
			this.StartSection(sectionName);
		}

		/// <summary>
		/// Prints "with errors" unless success is true, e.g. "=== Section HttpGet ended
		/// successfully ===".
		/// </summary>
		public void EndSection(string sectionName, bool success)
		{
			string errMsg = "with errors";
			if (success)
			{
				errMsg = "successfully";
			}
			Console.WriteLine(string.Format(SECTION_END, sectionName, errMsg));
		}

		public void EndSection(string sectionId, string sectionName, bool success)
		{
			this.EndSection(sectionName, success);
		}

		public void Clear()
		{
			//Not implemented because we don't need it
		}

		public void Add(OutputError value)
		{
			Console.WriteLine(value.Text);
		}

		public void AddText(string value)
		{
			// Unlike AddLine, this adds no newline, so the next output continues on the same
			// console line.
			Console.Write(value);
		}

		public void AddLine(string value)
		{
			Console.WriteLine(value);
		}

		public void AddWarningLine(string value)
		{
			this.AddLine(string.Format("Warning:{0}", value));
		}

		public void AddErrorLine(string value)
		{
			this.AddLine(string.Format("Error:{0}", value));
		}

		/// <summary>
		/// Only Error and Warning levels get a prefix; every other level is printed as a plain
		/// line, and textOnly has no effect.
		/// </summary>
		public void AddAll(IOutputMessages output, bool textOnly)
		{
			foreach (BaseMessage message in output)
			{
				switch (message.Level)
				{
					case MessageLevel.Error:
						this.AddErrorLine(message.Text);
						break;

					case MessageLevel.Warning:
						this.AddWarningLine(message.Text);
						break;

					default:
						this.AddLine(message.Text);
						break;
				}
			}
		}

      public void Show()
      {
         //Not implemented because we don't need it
      }

      #endregion

   }
}
