/*
 * The root COM interface of the service. Each method takes a session id and returns a metrics or
 * status interface for that session, and PerformanceMetrics also takes the caller's performance
 * callback.
 */
using System;
using System.Runtime.InteropServices;


namespace Obrotro.Euem.Sems.ComLibrary
{
    [Guid("F23FE0D4-2B68-445E-B862-16BB85568133")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]

    public interface ISemsService
    {
        IPerformanceMetrics PerformanceMetrics(Int32 sessionId, ISemsPerformanceCallback callback);

        IClientStartupMetrics ClientStartupMetrics(Int32 sessionId);

        IServerStartupMetrics ServerStartupMetrics(Int32 sessionId, string winstationName);

        ISessionStatus SessionStatus(Int32 sessionId);
    }
}
