/*
 * Per-thread identifiers that MessageHelper stamps onto every outgoing message.
 */
namespace BuildServer
{
    class ExecutionData
    {
        public string ServerId
        {  
            get; 
            set; 
        }
        public string SessionId
        {
            get;
            set;
        }
    }
}
