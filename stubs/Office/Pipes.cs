// Stand-in for Windows named pipes (the System.IO.Pipes types that renraVo names): Mono can't set
// a Windows PipeSecurity or use message mode, so the pipe is Mono's own NamedPipeServerStream in
// byte mode and the security is held but not applied. renraVo sees System.Core only under its
// alias, so these names bind here.
extern alias SystemCore;

using System;

namespace System.IO.Pipes
{
    public enum PipeDirection { In = 1, Out = 2, InOut = 3 }
    public enum PipeTransmissionMode { Message = 1 }
    [Flags]
    public enum PipeOptions { None = 0, Asynchronous = 0x40000000 }
    [Flags]
    public enum PipeAccessRights { FullControl = 0x1F019F }

    public class PipeAccessRule
    {
        public PipeAccessRule(System.Security.Principal.IdentityReference identity, PipeAccessRights rights, System.Security.AccessControl.AccessControlType type) { }
        public PipeAccessRule(string identity, PipeAccessRights rights, System.Security.AccessControl.AccessControlType type) { }
    }

    public class PipeSecurity
    {
        public void AddAccessRule(PipeAccessRule rule) { }
    }

    public class NamedPipeServerStream : IDisposable
    {
        private readonly SystemCore::System.IO.Pipes.NamedPipeServerStream pipe;

        public NamedPipeServerStream(string pipeName, PipeDirection direction, int maxNumberOfServerInstances, PipeTransmissionMode transmissionMode, PipeOptions options, int inBufferSize, int outBufferSize, PipeSecurity pipeSecurity)
        {
            pipe = new SystemCore::System.IO.Pipes.NamedPipeServerStream(pipeName, (SystemCore::System.IO.Pipes.PipeDirection)direction, maxNumberOfServerInstances,
                SystemCore::System.IO.Pipes.PipeTransmissionMode.Byte, (SystemCore::System.IO.Pipes.PipeOptions)options, inBufferSize, outBufferSize);
        }

        public IAsyncResult BeginWaitForConnection(AsyncCallback callback, object state)
        {
            return pipe.BeginWaitForConnection(callback, state);
        }

        public void EndWaitForConnection(IAsyncResult asyncResult)
        {
            pipe.EndWaitForConnection(asyncResult);
        }

        public void WaitForConnection()
        {
            pipe.WaitForConnection();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return pipe.Read(buffer, offset, count);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            pipe.Write(buffer, offset, count);
        }

        // Mono has no WaitForPipeDrain.
        public void WaitForPipeDrain()
        {
            pipe.Flush();
        }

        public void Close()
        {
            pipe.Close();
        }

        public void Dispose()
        {
            pipe.Dispose();
        }
    }
}
