/*
 * Exception whose Message reports a document state: docState "open" gives "The XML document is
 * already: open".
 */
using System;

namespace Jalnora.ReverseEngineering.Core.XPZ
{
	public class InvalidDocumentStateException : Exception
	{
		string documentState;
		public InvalidDocumentStateException(string docState)
		{
			documentState = docState;
		}

		public override String Message
		{
			get 
			{
				return "The XML document is already: " + documentState;
			}
		}
	}
}
