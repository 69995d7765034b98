/*
 * Fixed name, numeric id and GUID that identify the main wiki page; Guid builds a new, equal value
 * on every read.
 */
using System;

namespace CaldaTro.Common.Wiki
{
    public class MainPageDefaults
    {
        public static string Name
        {
            get { return "Main"; }
        }

        public static int Id
        {
            get { return 0; }
        }

        public static Guid Guid
        {
            get { return new Guid("f412243c-32fb-4945-9112-bdd66d0e31d6"); }
        }
    }
}
