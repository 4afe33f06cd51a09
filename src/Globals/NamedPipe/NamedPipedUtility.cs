using System.Collections.Generic;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace Globals.NamedPipe
{
    /// <summary>
    /// Server side of the named pipes the simulated controller shares with the HMI simulator
    /// program: each call opens the named pipe, waits for the client to connect, and reads or
    /// writes one message.
    /// </summary>
    public static class NamedPipedUtility
    {
        private const int BufferSize = 4096;

        /// <summary>
        /// Waits for a client on pipe pipeName and appends the bytes it sends to data, up to the
        /// end of its message (or until it closes its end).
        /// </summary>
        public static async Task ReadMessageFromClient(string pipeName, List<byte> data, CancellationToken token)
        {
            using (NamedPipeServerStream server = new NamedPipeServerStream(pipeName, PipeDirection.In, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
            using (token.Register(server.Dispose))
            {
                await WaitForConnectionAsync(server, token);
                byte[] buffer = new byte[BufferSize];
                int count;
                while ((count = await server.ReadAsync(buffer, 0, buffer.Length, token)) > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        data.Add(buffer[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Waits for a client on pipe pipeName and sends it data as one message.
        /// </summary>
        public static async Task WriteMessageToClient(string pipeName, List<byte> data, CancellationToken token)
        {
            using (NamedPipeServerStream server = new NamedPipeServerStream(pipeName, PipeDirection.Out, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
            using (token.Register(server.Dispose))
            {
                await WaitForConnectionAsync(server, token);
                byte[] bytes = data.ToArray();
                await server.WriteAsync(bytes, 0, bytes.Length, token);
                await server.FlushAsync(token);
                // Only Windows pipes can be drained (elsewhere the call throws); on Windows, closing
                // the pipe would drop what the client has not read yet.
                if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
                {
                    server.WaitForPipeDrain();
                }
            }
        }

        /// <summary>
        /// Waits for the client. The pipe's own wait does not end when the token is cancelled (Mono), so the
        /// callers dispose the stream on cancellation, which frees the pipe's name for the next run; the wait
        /// then ends as cancelled.
        /// </summary>
        private static async Task WaitForConnectionAsync(NamedPipeServerStream server, CancellationToken token)
        {
            try
            {
                await server.WaitForConnectionAsync(token);
            }
            catch (System.Exception) when (token.IsCancellationRequested)
            {
                token.ThrowIfCancellationRequested();
            }
        }
    }
}
