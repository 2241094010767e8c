/*
 * A callback interface implemented by the caller and registered through IServerStartupMetrics. It
 * receives process-start notices and an application launch time limit.
 */
using System;
using System.Runtime.InteropServices;

namespace Obrotro.Euem.Sems.ComLibrary
{
    [Guid("C332B496-451A-489c-B882-266C87866680")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISemsServerStartupCallback
    {

        void ProcessStarted(UInt32 cookie, UInt32 processId);
        
        void SetApplicationLaunchTimeLimit(UInt32 waitLimitInSeconds);
    }
}
