/*
 * Tracks a protection session per generator in two 256-entry static arrays indexed by a byte
 * protection id, and mirrors each generator's licensed state into a dictionary kept in a
 * per-process shared memory segment. StartProtection maps the generator id to a protection id,
 * then either sets the slot directly for a fixed set of ids or verifies and starts protection
 * through Elderen.Win.Protection and stores the returned handle. On a refused start it marks the
 * handle as killed, writes false to the slot and reports an error line. EndProtection undoes this
 * for one id or for every started id, and GenGlobalsAction serializes each read-modify-write of
 * the shared dictionary under a named mutex.
 */
using System;
using System.Diagnostics;
using Elderen.Win;
using Jalnora.Common.Helpers.SharedMemory;
using Jalnora.Common.Helpers.Threading;
using System.Collections.Generic;
using Jalnora.Common.Tracing;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Common.Protection
{
	public class LicenseManager
	{
		/// <summary>
		/// Handle from the external start call for each protection id, passed back when ending it.
		/// </summary>
		static byte[] s_ProtRunHandler = new byte[ 256 ];
		/// <summary>
		/// true if protection has been started for particular IDE
		/// </summary>
		static bool[] s_ProtStarted = new bool[ 256 ];
		/// <summary>
		/// Marks a handle entry whose protection was refused or has been closed.
		/// </summary>
		const byte PROT_FLAG_KILLED = 0xFF;

		public static bool StartProtection( int iGenId ) 
		{
			// Mapping comes first so the web and Fox 2.0 variants share the slot and array entries
			// of their base generator.
			byte bProtId = mapProtId(iGenId);
			// For the ids listed in CheckPrt the external check is skipped and only the slot is
			// set to true; s_ProtStarted stays false, so EndProtection() never visits these ids.
			if(CheckPrt(bProtId))
			{
				string slot = ProtId( bProtId );

				GenGlobalsAction( slot, new GenAction( SetProtection ), true );
				return true;
			}

			if( Elderen.Win.Protection.VerifyProtection() )
			{
				string slot = ProtId( bProtId );
				// An id already started reuses its handle without a second external start;
				// otherwise the out argument writes the new handle straight into the array.
				if( s_ProtStarted[ bProtId ] ||
                    Elderen.Win.Protection.StartProtection( bProtId, Elderen.Win.Protection.CURRENT_IDE_VERSION, Elderen.Win.Protection.CURRENT_IDE_LEVEL, out s_ProtRunHandler[ bProtId ] ) )
				{
					GenGlobalsAction( slot, new GenAction( SetProtection ), true );
					s_ProtStarted[ bProtId ] = true;
					return true;
				}
			}

			//Si no autorizó el protección, cancelo flag de licencia en segmento
            s_ProtRunHandler[bProtId] = PROT_FLAG_KILLED;
			// SetProtection returns its parms, so the slot now holds false.
			GenGlobalsAction( ProtId(bProtId), new GenAction( SetProtection ), false );

            TraceManager.Info(">>Not Authorized");
            
			string msg = string.Format("GeneXus {0} Generator:\n{1}", getGenName(iGenId), Elderen.Win.Protection.GetLastError());
            CommonServices.Output.AddErrorLine(msg);
			return false;
		}
        /// <summary>
        /// Receives the already mapped protection id, not the raw generator id.
        /// </summary>
        private static bool CheckPrt(int genId)
        {
            switch (genId)
            {
                case 22:
                case 26:
                case 27:
                case 28:
                case 29:
                    return true;
                    
            }
            return false ;
        }
        static string getGenName(int genId)
        {
            switch (genId)
            {
                case (int)Elderen.Win.TAGeneratorType.Cobol: return "Cobol";
                case (int)Elderen.Win.TAGeneratorType.RPG370: return "RPG";
                case (int)Elderen.Win.TAGeneratorType.VisualFox20: return "Visual FoxPro";
                case (int)Elderen.Win.TAGeneratorType.VisualFoxPro: return "Visual FoxPro";                
                case (int)Elderen.Win.TAGeneratorType.Java: return "Java";
                case (int)Elderen.Win.TAGeneratorType.JavaWeb: return "Java Web";
                case (int)Elderen.Win.TAGeneratorType.CSharp: return "C#";
                case (int)Elderen.Win.TAGeneratorType.dotnet: return "C# Win";
                case (int)Elderen.Win.TAGeneratorType.GoLang: return "Ruby";
                case (int)TAGeneratorType.SmartDevices: return "SmartDevices";
                case (int)TAGeneratorType.ObjectiveC: return "ObjectiveC";
                case (int)Elderen.Win.TAGeneratorType.Android: return "Android";
                // Unknown ids fall back to their number, e.g. 99 gives "99".
                default: return string.Format("{0}",genId);
            }
        }

		/// <summary>
		/// Close protection
		/// </summary>
		public static void EndProtection()
		{
			for( int iProductId = 0; iProductId < 256; iProductId++ )
			{
				if(s_ProtStarted[ iProductId ] )
				{
					// Each index is remapped inside EndProtection(int); the mapped targets are not
					// themselves remapped, so the same entry is closed.
					EndProtection( iProductId );
					// Overwrites the 0 just stored by EndProtection(int) with the killed flag.
					s_ProtRunHandler[ iProductId ] = PROT_FLAG_KILLED;
				}
			}
		}

		/// <summary>
		/// Close protection.
		/// </summary>
		public static void EndProtection( int iGenId )
		{
			byte bProtId = mapProtId(iGenId);
			string slot = ProtId( bProtId );
			// Same set of ids as in StartProtection: only the slot is cleared, no external call is
			// made.
			if(CheckPrt(bProtId))
			{
				GenGlobalsAction( slot, new GenAction( SetProtection ), false );
				return;
			}
            	
			Elderen.Win.Protection.EndProtection( s_ProtRunHandler[ bProtId ] );
			// Resetting the started flag makes a later StartProtection call the external start
			// again.
			s_ProtRunHandler[ bProtId ] = 0;
			s_ProtStarted[ bProtId ] = false;
			GenGlobalsAction( slot, new GenAction( SetProtection ), false );
		}

        /// <summary>
        /// The byte cast keeps only the low eight bits, e.g. 257 becomes 1.
        /// </summary>
        static byte mapProtId(int genId)
        {
            switch (genId)
            {
                case (int)Elderen.Win.TAGeneratorType.JavaWeb: return (byte)Elderen.Win.TAGeneratorType.Java;
                case (int)Elderen.Win.TAGeneratorType.CSharpWeb: return (byte)Elderen.Win.TAGeneratorType.CSharp;
                case (int)Elderen.Win.TAGeneratorType.VisualFox20: return (byte)Elderen.Win.TAGeneratorType.VisualFoxPro;
                default: return (byte)genId;
            }
        }

		/// <summary>
		/// Id of protection which goes as a slot of license.
		/// </summary>
		static string ProtId( int genId )
		{
			// Protection id 5 gives the key "GenInfo.5".
			return "GenInfo." + genId;
		}

		#region GenLicenseGlobals Manipulation

		/// <summary>
		/// Opened on the first GenGlobalsAction call and kept afterwards; the name includes the
		/// process id, so each process has its own segment.
		/// </summary>
		static Segment GenGlobalsSegment	= null;

		public delegate object GenAction( object input, object Parms );
		static int GXProcessId { get { return Process.GetCurrentProcess().Id; } }

		private static IdentitylessMutex m_ConcurrentMutex
		{
			get
			{
				// Every read builds a new mutex object for the same per-process name.
				return new IdentitylessMutex(false, "GenConcurrentMutex." + GXProcessId);
			}
		}



		public static IdentitylessMutex ConcurrentMutex
		{
			get
			{
				// Returned already acquired, so the caller owns the wait and must release it.
				IdentitylessMutex mtx = m_ConcurrentMutex;
				// espero que este disponible para ser modificado
				mtx.WaitOne();
				return mtx;
			}
		}

		/// <summary>
		/// Ignores the previous slot value; returning a null parms would leave the slot removed.
		/// </summary>
		public static object SetProtection( object input, object parms )
		{
			return parms;
		}

		/// <summary>
		/// Removes Slot, passes its old value (or null) to DoAction, and stores a non-null result
		/// back under the same key; the result is returned.
		/// </summary>
		public static object GenGlobalsAction( string Slot, GenAction DoAction, object Parms )
		{
			object output = null;
			// The synchronization between the processes is done using a Mutex, and the synchronization
			// between the threads of the process is done through a lock (provided by the Mutex).
			// Do not lock on GenGlobalsSegment directly since the segment might be created using two different objects.

			using(IdentitylessMutex mtx = new IdentitylessMutex(false, "GenGlobalsMutex." + GXProcessId)) 
			{
				try
				{
					mtx.WaitOne(); // wait for accesing the critical area

					if( GenGlobalsSegment == null ) 
					{
						// Created with 32 KB (1024*32 bytes).
						GenGlobalsSegment = new Segment("GenGlobalsSegment." + GXProcessId, SharedMemoryCreationFlag.CreateOrOpen, 1024*32);

						// Only when this call created the segment is it seeded with an empty
						// dictionary; an existing segment keeps its data.
						if (GenGlobalsSegment.ActualCreationFlag == SharedMemoryCreationFlag.Create)
							GenGlobalsSegment.SetData( new Dictionary<string, object>() );
					}

					IDictionary<string, object> globals = GenGlobalsSegment.GetData() as IDictionary<string, object>;

					if(globals.TryGetValue( Slot, out output ))
					{
						globals.Remove( Slot );
					}

					output = DoAction( output, Parms );

					if( output != null ) globals.Add( Slot, output );

					// flushea los cambios en el segmento
					GenGlobalsSegment.SetData( globals );

					mtx.ReleaseMutex();
				}
				catch(Exception e) { Trace.WriteLine("[BuildDaemonClient] Exception: " + e.Message + " \n" + e.StackTrace); }
					// continuar trabajando
			}

			return output;
		}
		#endregion //GenLicenseGlobals Manipulation
	}
}
