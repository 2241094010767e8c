/*
 * Declares a COM interface, bound to its fixed IID, that records the client startup times for one
 * session in a single call.
 */
using System;
using System.Runtime.InteropServices;

namespace Obrotro.Euem.Sems.ComLibrary
{
    [Guid("FE35D877-70D5-40c8-9A7B-822146018D50")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IClientStartupMetrics
    {
        void RecordClientStartupTimes(Int32 sessionId, Int32 launchType, string launchTypeName, Boolean isSharedSession, string applicationName, Int32[] valuePairs);
    }
}
