/*
 * A COM interface for the server-side startup metrics of one session. It records metric values,
 * application launch starts and input-idle times. It also registers and deregisters an
 * ISemsServerStartupCallback, and its member order fixes the vtable layout.
 */
using System;
using System.Runtime.InteropServices;

namespace Obrotro.Euem.Sems.ComLibrary
{
    [Guid("DB183020-2E32-4350-BCD3-BA5E5B654185")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]

    public interface IServerStartupMetrics
    {
        void RecordStartupMetric(Int32 metricId, UInt32 metricValue);

        void RecordApplicationLaunchStart(UInt32 processId, string appName, UInt32 creationStartTime);

        void RegisterStartupCallback(ISemsServerStartupCallback callback);

        void DeregisterStartupCallback(ISemsServerStartupCallback callback);

        void RecordProcessInputIdle(UInt32 cookie, UInt32 processId, UInt32 inputIdleTime);
    }
}
