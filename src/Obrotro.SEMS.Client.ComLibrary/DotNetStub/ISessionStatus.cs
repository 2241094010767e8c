/*
 * A COM interface for reporting session lifecycle events: client connection and disconnection,
 * session disconnection and termination, and the shell process id. Each call passes the session id
 * explicitly.
 */
using System;
using System.Runtime.InteropServices;


namespace Obrotro.Euem.Sems.ComLibrary
{
    [Guid("75F6056B-49F5-4B96-B730-9539F341A5B2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISessionStatus
    {
        /// <summary>
        /// The string parameters use default COM interface marshalling, which passes them as BSTRs,
        /// and the arguments must keep this exact order and type.
        /// </summary>
        void RecordClientConnection(Int32 sessionId, string winStationId, Int32 euemVersion, string clientMachineName, string clientMachineAddress, Int32 passthroughClientSessionId, Int32 passthroughClientSessionIdTimestamp);

        void RecordClientDisconnection(Int32 sessionId, string winStationId);

        void RecordSessionDisconnection(Int32 sessionId);

        void RecordSessionTermination(Int32 sessionId);

        void RecordWfShellProcess(Int32 sessionId, UInt32 processId);


    }
}
