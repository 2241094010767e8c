/*
 * Checks that calls made through SemsService reach the registered server by capturing console
 * output and comparing each logged call line. The test class also implements both callback
 * interfaces, so it passes itself to the service as the startup and performance callback. xUnit
 * builds a fresh instance, and so a fresh capture, for each test.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

namespace Obrotro.Euem.Sems.ComLibrary.Tests
{
    public class SemsServiceTests : ISemsServerStartupCallback, ISemsPerformanceCallback, IDisposable
    {
        readonly StringWriter output = new StringWriter();
        readonly ISemsService service;
        /// <summary>
        /// Must be set before RegisterStartupCallback, because ProcessStarted uses it to reply on
        /// the same session object.
        /// </summary>
        IServerStartupMetrics startup;
        UInt32 roundtripPeriod;

        public SemsServiceTests()
        {
            SemsServer.Start();
            // Redirected before any call so that every logged line lands in output.
            Console.SetOut(output);
            service = new SemsService();
        }

        public void Dispose()
        {
            Marshal.FinalReleaseComObject(service);
        }

        /// <summary>
        /// Empty entries are dropped so that a trailing newline does not add a line.
        /// </summary>
        string[] Lines => output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

        [Fact]
        public void SessionStatusReachesService()
        {
            service.SessionStatus(1).RecordClientDisconnection(1, "ICA-TCP#0");
            Assert.Equal(new[] { "session 1 RecordClientDisconnection(1, ICA-TCP#0)" }, Lines);
        }

        [Fact]
        public void ClientStartupTimesReachService()
        {
            service.ClientStartupMetrics(2).RecordClientStartupTimes(2, 1, "Launch", true, "Notepad", new[] { 1, 250, 2, 400 });
            Assert.Equal(new[] { "session 2 RecordClientStartupTimes(2, 1, Launch, True, Notepad, 1,250,2,400)" }, Lines);
        }

        [Fact]
        public void LaunchComesBackUntilDeregistered()
        {
            startup = service.ServerStartupMetrics(3, "ICA-TCP#1");
            startup.RegisterStartupCallback(this);
            startup.RecordApplicationLaunchStart(77, "notepad.exe", 100);
            startup.DeregisterStartupCallback(this);
            startup.RecordApplicationLaunchStart(78, "calc.exe", 200);
            // Index 2 expects the reply from ProcessStarted, with cookie 1 and process id 77,
            // between the first launch line and the deregister line. After deregistering, the
            // second launch gets no reply, which leaves five lines.
            Assert.Equal("session 3 RecordProcessInputIdle(1, 77, 5)", Lines[2]);
            Assert.Equal("session 3 RecordApplicationLaunchStart(78, calc.exe, 200)", Lines[4]);
            Assert.Equal(5, Lines.Length);
        }

        [Fact]
        public void PerformanceCallbackGetsRoundtripPeriod()
        {
            service.PerformanceMetrics(5, this).RecordIcaRoundtripResult(5, 120, 9, new[] { 3, 40 });
            // Set through SetIcaRoundtripPeriod during the PerformanceMetrics call, before any
            // metric is recorded.
            Assert.Equal(15u, roundtripPeriod);
            Assert.Equal(new[] { "session 5 RecordIcaRoundtripResult(5, 120, 9, 3,40)" }, Lines);
        }

        void ISemsServerStartupCallback.ProcessStarted(UInt32 cookie, UInt32 processId)
        {
            startup.RecordProcessInputIdle(cookie, processId, 5);
        }

        void ISemsServerStartupCallback.SetApplicationLaunchTimeLimit(UInt32 waitLimitInSeconds)
        {
        }

        void ISemsPerformanceCallback.SetIcaRoundtripPeriod(UInt32 periodInSeconds)
        {
            roundtripPeriod = periodInSeconds;
        }

        void ISemsPerformanceCallback.SetIcaRoundtripMeasureWhenIdle(Boolean measureWhenIdle)
        {
        }

        void ISemsPerformanceCallback.SetUnresponsiveApplicationCheckPeriod(UInt32 periodInSeconds)
        {
        }

        void ISemsPerformanceCallback.SemsShutdownNotification()
        {
        }
    }
}
