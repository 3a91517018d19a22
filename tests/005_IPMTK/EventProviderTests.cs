/*
 * Checks the providers for the Fourier transform and spatial filter events. A progress call raised
 * on the container reaches the handler, and the handler's bool answer and any write to the ref
 * argument travel back to the raiser. After the provider is disposed, raised calls reach no
 * handler.
 */
using System;
using System.Collections.Generic;
using ComConnectionPoint;
using IPMTK;
using Xunit;

namespace Tests.IPMTKTests
{
    public class EventProviderTests
    {
        [Fact]
        public void FftProgressReachesTheHandlerAndItsAnswerGoesBackUntilDisposed()
        {
            var server = new ConnectionPointContainer();
            var events = server.Events<_IFourierTransformEvents_Event>();
            var received = new List<double>();
            // The handler records the progress and overwrites the ref argument, so the test can
            // see the write arrive in userParam.
            events.FftProgress += (double progress, ref object argument) => { received.Add(progress); argument = "seen"; return true; };

            object userParam = "job";
            var answer = false;
            server.Raise<_IFourierTransformEvents>(sink => answer = sink.FftProgress(0.25, ref userParam));
            ((IDisposable)events).Dispose();
            // Raised after disposal, so received must keep only 0.25.
            server.Raise<_IFourierTransformEvents>(sink => sink.FftProgress(0.5, ref userParam));

            Assert.True(answer);
            Assert.Equal("seen", userParam);
            Assert.Equal(new[] { 0.25 }, received);
        }

        [Fact]
        public void FilterProgressReachesTheHandlerAndItsAnswerGoesBackUntilDisposed()
        {
            var server = new ConnectionPointContainer();
            var events = server.Events<_ISpatialFilterEvents_Event>();
            var received = new List<int>();
            // The handler answers false once progress reaches 100. The two raises therefore give
            // one true answer and one false answer.
            events.FilterProgress += (int progress, ref object argument) => { received.Add(progress); return progress < 100; };

            object userParam = null;
            var answers = new List<bool>();
            server.Raise<_ISpatialFilterEvents>(sink => answers.Add(sink.FilterProgress(40, ref userParam)));
            server.Raise<_ISpatialFilterEvents>(sink => answers.Add(sink.FilterProgress(100, ref userParam)));
            ((IDisposable)events).Dispose();
            // After disposal no sink is called, so the lambda never runs and both lists keep two
            // entries.
            server.Raise<_ISpatialFilterEvents>(sink => answers.Add(sink.FilterProgress(100, ref userParam)));

            Assert.Equal(new[] { 40, 100 }, received);
            Assert.Equal(new[] { true, false }, answers);
        }
    }
}
