/*
 * A COM callback interface that the caller implements and passes to
 * ISemsService.PerformanceMetrics. Through it the service pushes measurement periods, the
 * idle-measurement setting and a shutdown notice.
 */
using System;
using System.Runtime.InteropServices;


namespace Obrotro.Euem.Sems.ComLibrary
{
    [Guid("1EEA76BA-D451-4a7f-9211-61D2B1361981")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISemsPerformanceCallback
    {
        void SetIcaRoundtripPeriod(UInt32 periodInSeconds);

        void SetIcaRoundtripMeasureWhenIdle(Boolean measureWhenIdle);

        void SetUnresponsiveApplicationCheckPeriod(UInt32 periodInSeconds);
        
        void SemsShutdownNotification();
    }
}
