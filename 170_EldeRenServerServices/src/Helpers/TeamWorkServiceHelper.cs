/*
 * Turns a dash-separated string such as "3-7-x" into a set of ints: an unparsable part like "x"
 * adds 0, and duplicates collapse.
 */
using System;
using System.Collections.Generic;

namespace EldeRen.Server.Services.Helpers
{
    class TeamWorkServiceHelper
    {
        public static HashSet<int> ParseVersions(string versions)
        {
            HashSet<int> versionsToRemind = new HashSet<int>();
            int version;
            foreach(string v in versions.Split(new char[] { '-' }))
            {
                int.TryParse(v, out version);
                versionsToRemind.Add(version);
            }
            return versionsToRemind;
        }
    }
}
