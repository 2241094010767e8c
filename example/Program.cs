/*
 * Registers the server, then records a client connection and the client startup times for session
 * 4 through the service's per-session objects.
 */
using Obrotro.Euem.Sems.ComLibrary;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            SemsServer.Start();
            ISemsService service = new SemsService();
            service.SessionStatus(4).RecordClientConnection(4, "ICA-TCP#0", 1, "laptop", "127.0.0.1", 0, 0);
            service.ClientStartupMetrics(4).RecordClientStartupTimes(4, 1, "Launch", true, "Notepad", new[] { 1, 250, 2, 400 });
        }
    }
}
