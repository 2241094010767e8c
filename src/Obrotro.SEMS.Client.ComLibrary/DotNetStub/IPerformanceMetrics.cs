/*
 * Declares the IUnknown-based COM interface for reporting per-session performance data: round-trip
 * notifications and results, reconnect counts and unresponsive-application events. The declaration
 * order fixes the vtable layout, so reordering or inserting members breaks calls to the native
 * object.
 */
using System;
using System.Runtime.InteropServices;


namespace Obrotro.Euem.Sems.ComLibrary
{
    [Guid("E7802C03-E144-4B5A-8D42-EC9CC1A0FF5D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPerformanceMetrics
    {
        void NotifyIcaRoundtripMeasurement(Int32 sessionId, Int32 sequenceId);

        void RecordIcaRoundtripResult(Int32 sessionId, Int32 roundtripTimeInMs, Int32 sequenceId, Int32[] elementValuePairs);

        void RecordAutoreconnects(Int32 sessionId, Int32 reconnectCount, EUEMVDReconnectType reconnectType);

        void RecordUnresponsiveApplication(Int32 sessionId, Int32 cookie, string windowTitle, UInt32 processId, Int32 unresponsiveState);
       
        void UnregisterSessionCallback();
    }
}
