using System;
using System.Data.Common;
using System.Data.SqlClient;
using Vallevan;
using Jalnora.Common;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Ini; 
using Jalnora.Common.Helpers.Interop;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.OH;
using Jalnora.Common.Language;
using gxioSQL;

namespace SqlLegacyWrapper
{
	// IMPORTANT: internal and not public because it is only the low level access to the DB we make it available to all the models;
	//            the model views provide wrappers on top of this one so the users access this data set
	internal partial class TRN_DSDHelper
	{
		/// <summary>
		/// Each thread has its own readers, so cursors are never shared across threads.
		/// </summary>
		[ThreadStatic]
		private static MultipleDataReaders 	m_DataReaders = null;

		// TRN_DSD

		// Returns 0 if the record was added properly and 1 if there were duplicate keys (ErrDupKey)
		public unsafe static int Add(VWD_FLSTR *pRecord)
		{
			TRN_DSDDataSet.TRN_DSDRow	row;
			TRN_DSDDataSet				dataSet = null;

			TRN_DSDDataAdapter	adapter = new TRN_DSDDataAdapter();
			
			dataSet = new TRN_DSDDataSet();
			// With constraints off the DataSet never checks keys itself, so a duplicate shows up
			// only in adapter.Update as DuplicateKeyException.
			dataSet.EnforceConstraints = false;
			try 
			{
				row = dataSet.TRN_DSD.NewTRN_DSDRow(); 

				// Record layout: int slots 0-4 sit at byte offsets 0-16, key_flag and open_par are
				// single bytes at 20 and 21, and close_par is int slot 6 at bytes 24-27. Casting
				// to short keeps only the low 16 bits.
				row.model_id = (short)(*((int *)pRecord + 0)); 
				row.trn_id = *((int *)pRecord + 1); 
				row.trn_pos = (short)(*((int *)pRecord + 2)); 
				row.attri_num = *((int *)pRecord + 3); 

				row.key_num = (short)(*((int *)pRecord + 4));
				row.key_flag = (short)(*((byte *)pRecord + 20));

				// Any nonzero byte or int is stored as 1, so 0x80 and 1 both become 1.
				row.open_par = (short)((*((byte *)pRecord + 21) != 0x00) ? 1 : 0);
				row.close_par = (short)((*((int *)pRecord + 6) != 0) ? 1 : 0);
			
				// Insert value into TRN_DSD	
				try 
				{ 
					dataSet.TRN_DSD.AddTRN_DSDRow(row); 
					adapter.Update(dataSet); 
					
					 
					// Runs only after the row is stored; any exception other than
					// DuplicateKeyException leaves Add without it.
					AfterAddRecord(pRecord);
				 
					return 0;
				} 
				catch (DuplicateKeyException) 
				{ 
					return 1;
				} 
			} 
			finally 
			{ 
				dataSet.Dispose();  				
			}
		}

		// Returns 0 if the record was deleted properly and 3 if there were no record found
		public unsafe static int Delete(VWD_FLSTR *pRecord) 
		{ 
			TRN_DSDDataSet				dataSet;

			TRN_DSDDataAdapter	adapter = new TRN_DSDDataAdapter();

			dataSet = new TRN_DSDDataSet();
			dataSet.EnforceConstraints = false;
			try
			{ 				
				// Read the row
				adapter.FillBymodel_idtrn_idtrn_pos(dataSet, (short)(*((int *)pRecord + 0)), (int)(*((int *)pRecord + 1)), (short)(*((int *)pRecord + 2)));
				if (dataSet.TRN_DSD.Count == 0) 
				{
					return 3; 
				}

				// Delete it
				dataSet.TRN_DSD[0].Delete();
				adapter.Update(dataSet);
				
				// Raise an event
				AfterDeleteRecord(pRecord);
						
				return 0;
			}
			finally
			{ 
				dataSet.Dispose(); 
			}			
		}
		
		// Returns 0 if the record was updated properly, 1 if there were duplicate keys and 3 if there were no record found
		public unsafe static int Update(VWD_FLSTR *pRecord)
		{
			TRN_DSDDataSet						dataSet;
			TRN_DSDDataAdapter	adapter = new TRN_DSDDataAdapter();

			dataSet = new TRN_DSDDataSet();
			dataSet.EnforceConstraints = false;
			try
			{ 
				adapter.FillBymodel_idtrn_idtrn_pos(dataSet, (short)(*((int *)pRecord + 0)), (int)(*((int *)pRecord + 1)), (short)(*((int *)pRecord + 2)));
				if (dataSet.TRN_DSD.Count == 0) 
				{
					return 3; 
				}

				// Key columns are left as read; only the non-key fields are copied from the
				// record.
				dataSet.TRN_DSD[0].attri_num = *((int *)pRecord + 3);

				dataSet.TRN_DSD[0].key_num = (short)(*((int *)pRecord + 4));
				dataSet.TRN_DSD[0].key_flag = (short)(*((byte *)pRecord + 20));

				dataSet.TRN_DSD[0].open_par = (short)((*((byte *)pRecord + 21) != 0x00) ? 1 : 0);
				dataSet.TRN_DSD[0].close_par = (short)((*((int *)pRecord + 6) != 0) ? 1 : 0);

				try
				{
					adapter.Update(dataSet);							

					// Raise an event
					AfterUpdateRecord(pRecord);

					return 0;
				}
				catch (DuplicateKeyException) 
				{ 
					return 1;
				}
			}
			finally
			{ 
				dataSet.Dispose(); 
			}
		}

		// Read routines
	
	
		// ReadXXX 
		public unsafe static int ReadNextEqual(int key_id, void* pKey, VWD_FLSTR *pRecord)
		{
			return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
		}

		public unsafe static int ReadNext(int key_id, VWD_FLSTR *pRecord)
		{
			return ReadNextRecord(GetCurrentCursor(key_id), pRecord);
		}
			
		
		// Delete by xxx routines -------------------------------------------------------------
		
		public unsafe static void DeleteByModel(VWD_PRIMARY_KEY_s *pKey) 
		{ 
			TRN_DSDDataReader reader = new TRN_DSDDataReader(); 
			
			try 
			{ 	
				// Removes every row of the model in one call, using only the first int of the key.
				reader.DeleteBymodel_id((short)(*((int *)pKey + 0)));

				AfterDeleteByModel(pKey);
			} 
			finally 
			{ 
				reader.Dispose(); 
			} 
		} 
	
		// Events
		
		// TRN_DSD
	
		private unsafe static void AfterAddRecord(VWD_FLSTR *pRecord) 
		{ 

		} 

		private unsafe static void AfterUpdateRecord(VWD_FLSTR *pRecord) 
		{ 

		} 

		private unsafe static void AfterDeleteRecord(VWD_FLSTR *pRecord)
		{ 
			
		} 	
		
		// Delete by xxx routines
		
		
		private unsafe static void AfterDeleteByModel(VWD_PRIMARY_KEY_s *pKey) 
		{ }		
	} 
}
