/*
 * Plain data holder carrying an identifier, a data payload and display text as settable strings.
 */
using CaldaTro.WebIdeProxy;

namespace CaldaTro.WebIdeProxy.Output
{
    public class GxCommand
    {
        public string Id { get; set; }
        public string Data { get; set; }
        public string Text { get; set; }

        public GxCommand()
        {
          
        }
    }
}
