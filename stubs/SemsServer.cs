// Stand-in for the SEMS service, the COM server behind SemsService: it writes each call
// on a session's object to the console.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Obrotro.Euem.Sems.ComLibrary
{
    public class SemsServer : ISemsService
    {
        readonly Dictionary<string, object> sessions = new Dictionary<string, object>();

        [DllImport("ole32.dll")]
        static extern void RegisterServer(byte[] clsid, [MarshalAs(UnmanagedType.IUnknown)] object server);

        public static void Start()
        {
            RegisterServer(typeof(SemsService).GUID.ToByteArray(), new SemsServer());
        }

        T Session<T>(Int32 sessionId)
        {
            string key = typeof(T).Name + sessionId;
            if (!sessions.ContainsKey(key))
            {
                sessions[key] = new SessionProxy(sessionId, typeof(T)).GetTransparentProxy();
            }
            return (T)sessions[key];
        }

        public IPerformanceMetrics PerformanceMetrics(Int32 sessionId, ISemsPerformanceCallback callback)
        {
            callback.SetIcaRoundtripPeriod(15);
            callback.SetIcaRoundtripMeasureWhenIdle(false);
            callback.SetUnresponsiveApplicationCheckPeriod(30);
            return Session<IPerformanceMetrics>(sessionId);
        }

        public IClientStartupMetrics ClientStartupMetrics(Int32 sessionId)
        {
            return Session<IClientStartupMetrics>(sessionId);
        }

        public IServerStartupMetrics ServerStartupMetrics(Int32 sessionId, string winstationName)
        {
            return Session<IServerStartupMetrics>(sessionId);
        }

        public ISessionStatus SessionStatus(Int32 sessionId)
        {
            return Session<ISessionStatus>(sessionId);
        }

        class SessionProxy : RealProxy
        {
            readonly Int32 sessionId;
            readonly List<ISemsServerStartupCallback> callbacks = new List<ISemsServerStartupCallback>();
            UInt32 cookie;

            public SessionProxy(Int32 sessionId, Type type) : base(type)
            {
                this.sessionId = sessionId;
            }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                var arguments = call.Args.Select(a => a is Int32[] values ? string.Join(",", values) : a);
                Console.WriteLine("session {0} {1}({2})", sessionId, call.MethodName, string.Join(", ", arguments));
                var callback = call.Args.FirstOrDefault() as ISemsServerStartupCallback;
                switch (call.MethodName)
                {
                    case "RegisterStartupCallback":
                        callback.SetApplicationLaunchTimeLimit(60);
                        callbacks.Add(callback);
                        break;
                    case "DeregisterStartupCallback":
                        callbacks.Remove(callback);
                        break;
                    case "RecordApplicationLaunchStart":
                        cookie++;
                        foreach (var kept in callbacks.ToArray())
                        {
                            kept.ProcessStarted(cookie, (UInt32)call.Args[0]);
                        }
                        break;
                }
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
