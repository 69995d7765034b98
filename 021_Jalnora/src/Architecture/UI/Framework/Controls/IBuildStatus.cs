/*
 * Reports build progress to a status display through counters for totals, specs and generation,
 * through Begin and End pairs that mark build phases, and through timing calls keyed by type,
 * object class and object id. GetPerfData returns the collected timings as BuildPerfItem entries
 * keyed by string.
 */
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Controls
{
    public interface IBuildStatus
    {
        void Clear();
        void IncTotal();
        void IncSpecDone();
        void IncSpecErr();
        void IncSpecWarn();
        void IncGenTotal();
        void DecGenTotal();
        void IncGenDone();
        void BeginSpec();
        void EndSpec();
        /// <summary>
        /// Unlike the other phase markers, BeginGen returns a bool to its caller.
        /// </summary>
        bool BeginGen();
        void EndGen();
        void BeginCompile();
        void EndCompile();
        void UpdateStatus();
        void BuildCancelled();
        void AddBuildTime(int type,int objclass,string objid,bool isEstimated,long ticks,bool concurrent);
        void RemoveBuildTime(int type,int objclass,string objid,bool wasEstimated);
        void StartBuildObject(int type,int objclass,string objid);
        void DoneBuildObject(int type,int objclass,string objid,bool wasEstimated,long ticks);
		IDictionary<string,BuildPerfItem> GetPerfData();
        
        
        
        }

}
