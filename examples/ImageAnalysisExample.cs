using System;
using ComConnectionPoint;
using IPMTK;

namespace Examples
{
    /// <summary>
    /// 005: the image analysis server's FFT progress reaches a handler through its event provider,
    /// here over the connection-point stand-in that plays the server; the handler's answer goes back.
    /// </summary>
    public static class ImageAnalysisExample
    {
        public static void Run()
        {
            var server = new ConnectionPointContainer();
            var events = server.Events<_IFourierTransformEvents_Event>();
            events.FftProgress += (double progress, ref object argument) =>
            {
                Console.WriteLine("FftProgress: " + progress.ToString("P0") + " " + argument);
                return progress < 1.0;
            };
            foreach (var progress in new[] { 0.25, 1.0 })
            {
                object argument = "fft-1";
                var answer = false;
                server.Raise<_IFourierTransformEvents>(sink => answer = sink.FftProgress(progress, ref argument));
                Console.WriteLine("  handler answered " + answer);
            }
            ((IDisposable)events).Dispose();
        }
    }
}
