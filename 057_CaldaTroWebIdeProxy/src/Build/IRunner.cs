/*
 * Contract for a build runner: task, target, parameters and KB location are set before Run, with
 * cancelling and messaging afterwards.
 */
namespace CaldaTro.WebIdeProxy.Build
{
    interface IRunner
    {    
        int BuildCommandTask { get; set; }
        void Cancel();
        int ExitCode { get; set; }
        string FirstSectionName { get; set; }
        string KbLocation { get; set; }
        string Parameters { get; set; }
        void Run();
        void SendMessageToTask(string msg);
        string Target { get; set; }
        void ResetState();
        
    }
}
