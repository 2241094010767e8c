/*
 * A managed coclass for the service's COM object. ComImport with this CLSID makes new
 * SemsService() create the COM object through the runtime, which then hands each extern method to
 * the matching ISemsService member of that object. Because of ClassInterfaceType.None, the class
 * exposes no class interface of its own, so callers use it through ISemsService.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace Obrotro.Euem.Sems.ComLibrary
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2F059C35-77F9-4FB0-868E-A184C7750CD3")]
    public class SemsService : ISemsService
    {
        /// <summary>
        /// The extern methods marked InternalCall have no managed body, so the runtime routes every
        /// call to the underlying COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPerformanceMetrics PerformanceMetrics(Int32 sessionId, ISemsPerformanceCallback callback);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IClientStartupMetrics ClientStartupMetrics(Int32 sessionId);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IServerStartupMetrics ServerStartupMetrics(Int32 sessionId, string winstationName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ISessionStatus SessionStatus(Int32 sessionId);
    }
}
