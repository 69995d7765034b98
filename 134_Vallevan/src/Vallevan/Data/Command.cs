/*
 * Wraps an IDbCommand and fills its positional parameters, turning "empty" application values into
 * DBNull before the command runs. Each setter family follows one pattern: a two-argument form
 * applies that type's empty rule, a bool form forces DBNull when the indicator is true, and a
 * short form treats any nonzero indicator as true and passes it to the bool form. The date setters
 * ask the IDbmsHandler for the smallest date the database accepts. The class also exposes status
 * flags and raises ReaderOpened for listeners.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;

namespace Vallevan.Data
{
	public abstract class Command
	{
		/// <summary>
		/// Holds only a reference to the reader, so a subscriber sees the same live reader the
		/// command opened.
		/// </summary>
		public class ReaderOpenedEventArgs : EventArgs
		{
			private readonly IDataReader reader;

			public ReaderOpenedEventArgs(IDataReader reader)
			{
				this.reader = reader;
			}

			public IDataReader Reader
			{
				get { return reader; }
			}
		}

		public delegate void ReaderOpenedEventHandler(object sender, ReaderOpenedEventArgs e);


		/// <summary>
		/// Every setter writes into this command's Parameters by index, so num must be a valid
		/// position and that entry must implement IDataParameter, or the cast or indexer throws.
		/// </summary>
		protected IDbCommand dbCommand;
		protected Connection connection;
		protected IDbmsHandler dbmsHandler;
		protected bool fileNotFound;
		/// <summary>
		/// Exposed read-only through Locked, and nothing in this class assigns it, so a derived
		/// class has to set it.
		/// </summary>
		protected bool lockErr;
		protected bool moreRows;
		protected bool external;
		protected ErrorMask errMask;


		protected Command(IDbCommand dbCommand, IDbmsHandler db, bool external)
		{
			this.dbCommand = dbCommand;
			this.external = external;
			dbmsHandler = db;
		}

		public IDbCommand IDbCommand { get { return dbCommand; } }

		public IDbmsHandler Db
		{
			get { return dbmsHandler;  }
			set { dbmsHandler = value; }
		}

		public bool Locked { get { return lockErr; } }

		public bool HasMoreRows
		{
			get { return moreRows; }
			set { moreRows = value;}
		}

		public ErrorMask ErrorMask
		{
			get { return errMask; }
			set { errMask = value; }
		}

		/// <summary>
		/// A value whose date part is 0001-01-01 is replaced by the handler's minimum, time and
		/// all. Any other value earlier than that minimum throws InvalidValueException. A value
		/// that is not null, DBNull or DateTime fails on the cast. The parameter receives a
		/// DateTime, not a formatted value.
		/// </summary>
		public void SetParameterDateObject(int num, object Value)
		{
			if (!Helpers.IsNullOrDBNull(Value))
			{
				var tempVal = (DateTime) Value;
				// Because only .Date is compared, 0001-01-01 14:30 also counts as the empty date
				// and is replaced.
				if (tempVal.Date == DateTime.MinValue.Date)
				{
					tempVal = dbmsHandler.MinDateTimeValue();
				}
				else if (tempVal < dbmsHandler.MinDateTimeValue())
				{
					throw new InvalidValueException("Invalid Date Value");
				}
				((IDataParameter) dbCommand.Parameters[num]).Value = tempVal;
			}
			else
			{
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			}
		}

		public void SetParameterDateObject(int num, object value, bool nullIndicator)
		{
			if (nullIndicator)
			{
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			}
			else
			{
				SetParameterDateObject(num, value);
			}
		}

		public void SetParameterDateObject(int num, object value, short nullIndicator)
		{
			SetParameterDateObject(num, value, (nullIndicator != 0));
		}

		/// <summary>
		/// Unlike SetParameterDateObject, this has no lower-bound check, and every value goes
		/// through FormatDateTimeValue. The parameter therefore holds whatever type the handler
		/// returns.
		/// </summary>
		public void SetParameterDateTimeObject(int num, object value)
		{
			if (!Helpers.IsNullOrDBNull(value))
			{
				var dateTime = (DateTime) value;
				if (dateTime.Date == DateTime.MinValue.Date)
					dateTime = dbmsHandler.MinDateTimeValue();
				((IDataParameter) dbCommand.Parameters[num]).Value = dbmsHandler.FormatDateTimeValue(dateTime);
			}
			else
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
		}

		public void SetParameterDateTimeObject(int num, object value, bool nullIndicator)
		{
			if (nullIndicator)
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			else
				SetParameterDateTimeObject(num, value);
		}

		public void SetParameterDateTimeObject(int num, object value, short nullIndicator)
		{
			SetParameterDateTimeObject(num, value, (nullIndicator != 0));
		}

		/// <summary>
		/// Stores the value exactly as given, so a null stays null and is not converted to DBNull.
		/// </summary>
		public void SetParameter(int num, object value)
		{
			((IDataParameter) dbCommand.Parameters[num]).Value = value;
		}

		public void SetParameter(int num, object value, bool nullIndicator)
		{
			if (nullIndicator)
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			else
				SetParameter(num, value);
		}

		public void SetParameter(int num, object value, short nullIndicator)
		{
			SetParameter(num, value, (nullIndicator != 0));
		}

		/// <summary>
		/// Occurs when a reader has been opened, usefull for displaying to the user which query has been executed
		/// </summary>
		public event ReaderOpenedEventHandler ReaderOpened;

		/// <summary>
		/// The null check makes raising the event a no-op when there are no subscribers.
		/// </summary>
		protected void OnReaderOpened(ReaderOpenedEventArgs e)
		{
			if (ReaderOpened != null)
				ReaderOpened(this, e);
		}

		/// <summary>
		/// The comparison is against the string "00000000-0000-0000-0000-000000000000". It is
		/// case-sensitive, so a boxed Guid.Empty or an uppercase zero string is not treated as
		/// empty here.
		/// </summary>
		public void SetParameterGuidString(int num, object value)
		{
			if (Helpers.IsNullOrDBNull(value) || value.Equals(Guid.Empty.ToString()))
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			else
				((IDataParameter) dbCommand.Parameters[num]).Value = value;
		}

		public void SetParameterGuidString(int num, object value, bool nullIndicator)
		{
			if ((nullIndicator || Helpers.IsNullOrDBNull(value) || value.Equals(Guid.Empty.ToString())))
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			else
				((IDataParameter) dbCommand.Parameters[num]).Value = value;
		}

		public void SetParameterGuidString(int num, object value, short nullIndicator)
		{
			SetParameterGuidString(num, value, (nullIndicator != 0));
		}

		/// <summary>
		/// Equals matches only a boxed Guid.Empty, so a zero-guid string passed here is stored as
		/// is.
		/// </summary>
		public void SetParameterGuid(int num, object value)
		{
			if (Helpers.IsNullOrDBNull(value) || value.Equals(Guid.Empty))
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			else
				((IDataParameter) dbCommand.Parameters[num]).Value = value;
		}

		public void SetParameterGuid(int num, object value, bool nullIndicator)
		{
			if (nullIndicator || (Helpers.IsNullOrDBNull(value)) || value.Equals(Guid.Empty))
			{
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			}
			else
				((IDataParameter) dbCommand.Parameters[num]).Value = value;
		}

		public void SetParameterGuid(int num, object value, short nullIndicator)
		{
			SetParameterGuid(num, value, (nullIndicator != 0));
		}

		/// <summary>
		/// Only the exact empty string maps to DBNull, so " " is stored as a space.
		/// </summary>
		public void SetParameterString(int num, object value)
		{
			if (Helpers.IsNullOrDBNull(value) || value.Equals(string.Empty))
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			else
				((IDataParameter) dbCommand.Parameters[num]).Value = value;
		}

		public void SetParameterString(int num, object value, short nullIndicator)
		{
			SetParameterString(num, value, (nullIndicator != 0));
		}

		public void SetParameterString(int num, object value, bool nullIndicator)
		{
			if (nullIndicator || (Helpers.IsNullOrDBNull(value)) || value.Equals(string.Empty))
			{
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			}
			else
			{
				((IDataParameter) dbCommand.Parameters[num]).Value = value;
			}
		}

		public void SetParameterNumeric(int num, object value)
		{
			if (Helpers.IsNullOrDBNull(value) || Convert.ToDouble(value) == 0.0)
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			else
				((IDataParameter) dbCommand.Parameters[num]).Value = value;
		}

		public void SetParameterNumeric(int num, object value, short nullIndicator)
		{
			SetParameterNumeric(num, value, (nullIndicator != 0));
		}

		public void SetParameterNumeric(int num, object value, bool nullIndicator)
		{
			if (nullIndicator || (Helpers.IsNullOrDBNull(value)) || Convert.ToDouble(value) == 0.0)
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			else
				((IDataParameter) dbCommand.Parameters[num]).Value = value;
		}

		/// <summary>
		/// Only an exact DateTime.MinValue counts as empty, with no handler minimum applied, so
		/// 0001-01-01 08:00 is stored unchanged.
		/// </summary>
		public void SetParameterDate(int num, object value)
		{
			if (Helpers.IsNullOrDBNull(value) || value.Equals(DateTime.MinValue))
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			else
				((IDataParameter) dbCommand.Parameters[num]).Value = value;
		}

		public void SetParameterDate(int num, object value, short nullIndicator)
		{
			SetParameterDate(num, value, (nullIndicator != 0));
		}

		public void SetParameterDate(int num, object value, bool nullIndicator)
		{
			if (nullIndicator || (Helpers.IsNullOrDBNull(value)) || value.Equals(DateTime.MinValue))
				((IDataParameter) dbCommand.Parameters[num]).Value = DBNull.Value;
			else
				((IDataParameter) dbCommand.Parameters[num]).Value = value;
		}
	}
}
