/*
 * Maps the security API's numeric error codes to fixed English messages. A static constructor
 * fills one shared Hashtable once, before the class is first used. From then on, getDescription
 * only reads the table, so its contents never change at run time. Each lookup is a single hash
 * read with no formatting or translation.
 */
using System;
using System.Collections;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.Db2ISeries{
	/// <summary>
	/// Has only static members, so every caller shares the same table.
	/// </summary>
	public class gxdomaingamerrormessages
	{
		/// <summary>
		/// Keys are boxed longs and values are strings. The table is written only in the static
		/// constructor, and a Hashtable allows any number of concurrent readers while nothing
		/// writes to it.
		/// </summary>
		private static Hashtable domain = new Hashtable();
		/// <summary>
		/// Codes run from 1 to 62 with no gaps. Keys are boxed longs to match the long passed to
		/// getDescription; an int key would never be found.
		/// </summary>
		static gxdomaingamerrormessages()
		{
			domain[1L] = "Connection not specified." ;
			domain[2L] = "Repository not found." ;
			domain[3L] = "Authentication type not found." ;
			domain[4L] = "Authentication function not found." ;
			domain[5L] = "User identification not valid." ;
			domain[6L] = "User\'s login can not be null." ;
			domain[7L] = "User not found." ;
			domain[9L] = "User unknown or inactive." ;
			domain[10L] = "User unknown or blocked." ;
			domain[11L] = "User password incorrect." ;
			// Code 8 is added after codes 9 to 11. A Hashtable keeps no order, so lookups behave
			// exactly as if it were listed in sequence.
			domain[8L] = "User unknown." ;
			domain[12L] = "Web service error." ;
			domain[13L] = "Session expired." ;
			domain[14L] = "Session not exist." ;
			domain[15L] = "Session type not valid." ;
			domain[16L] = "Session error." ;
			domain[17L] = "User not authorized." ;
			domain[18L] = "Consumer not valid." ;
			domain[19L] = "Consumer challange not valid." ;
			domain[20L] = "Consumer mode not valid." ;
			domain[21L] = "Session finished." ;
			domain[22L] = "Repository without anonymous user." ;
			domain[23L] = "Your password must be changed, please change it now." ;
			domain[24L] = "Your password has expired, please change it now." ;
			domain[25L] = "Session locked." ;
			domain[26L] = "User cannot change the password." ;
			domain[27L] = "The password is too short" ;
			domain[28L] = "The password must be numbers." ;
			domain[29L] = "The password was recently used, use another." ;
			domain[30L] = "Connection not found." ;
			domain[31L] = "Connection type not found." ;
			// Messages 32 to 34 hold a literal %1 placeholder; getDescription returns the text
			// with it unfilled.
			domain[32L] = "Repository login failed for user %1." ;
			domain[33L] = "Repository password failed for user %1." ;
			domain[34L] = "Remote connection failed for user %1." ;
			domain[35L] = "Authentication type not valid." ;
			domain[36L] = "Remember user type not valid." ;
			domain[37L] = "Web service version not found." ;
			domain[38L] = "Web service version not soported." ;
			domain[39L] = "Application not found." ;
			domain[40L] = "Error unknown." ;
			domain[41L] = "User anonymous error." ;
			domain[42L] = "BC Message." ;
			domain[43L] = "User password key is incorrect." ;
			domain[44L] = "User password key expired." ;
			domain[45L] = "User password answer incorrect." ;
			domain[46L] = "Name space cannot be null." ;
			domain[47L] = "Description cannot be null." ;
			domain[48L] = "API mode unrecognized." ;
			domain[49L] = "User name already exists." ;
			domain[50L] = "The user is already activated." ;
			domain[51L] = "The user activation key is incorrect." ;
			domain[52L] = "User activation key expired." ;
			domain[53L] = "Repository name space not valid." ;
			domain[54L] = "OpenId error." ;
			domain[55L] = "OpenId identity doesn\'t match." ;
			domain[56L] = "OpenId mode error." ;
			domain[57L] = "OpenId return_to error." ;
			domain[58L] = "OpenId sig error." ;
			domain[59L] = "OpenId signed error." ;
			domain[60L] = "OpenId missing required parameter." ;
			domain[61L] = "User Name Too Short" ;
			domain[62L] = "User password required." ;
		}
		/// <summary>
		/// The context argument is never read, so null gives the same result as any other value. An
		/// int code widens implicitly to long at the call, so getDescription(context, 11) finds
		/// "User password incorrect.".
		/// </summary>
		public static string getDescription( IGxContext context ,
														long key )
		{
			string value ;
			// Codes outside 1 to 62 return null rather than the text for code 40.
			value = (string)domain[key];
			return value;
		}
	}
}
