// Stand-in for the ICom messaging library (namespace ICom): the messenger that carries messages between two
// programs of this machine. The Windows original used window messages; this one listens on a loopback TCP
// port (127.0.0.1), and its Hwnd is that port number, which the other side uses as the message's ToAppID.
// A window message names its sender's window and so its process; here each message carries the sender's process id.
// Received messages are handed to the subscribed handlers on the thread that activated the messenger.
namespace ICom
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using ICom.Core;
    using ICom.Defines;
    using TCE.ICore.Interfaces;

    /// <summary>
    /// Sends messages to another messenger and delivers the received ones to the subscribers.
    /// </summary>
    public class Messenger
    {
        /// <summary>
        /// Milliseconds SendMsgTimeOut waits for the receiver.
        /// </summary>
        private const int TimeOutMilliseconds = 5000;

        private readonly Dictionary<int, KeyValuePair<IComMsgHandlerDelegate, Type>> subscriptions = new Dictionary<int, KeyValuePair<IComMsgHandlerDelegate, Type>>();
        private TcpListener listener;
        private SynchronizationContext context;

        /// <summary>
        /// Name given in Activate.
        /// </summary>
        public string AppName { get; private set; } = string.Empty;

        /// <summary>
        /// Address of this messenger (the loopback port it listens on); zero before Activate.
        /// </summary>
        public IntPtr Hwnd { get; private set; } = IntPtr.Zero;

        /// <summary>
        /// Process id of the sender of the last message received.
        /// </summary>
        public int SenderProcessId { get; private set; }

        /// <summary>
        /// Names message IDs for logging.
        /// </summary>
        public ResolveMsgDelegate ResolveMsg { get; set; }

        /// <summary>
        /// Receives the errors of receiving and delivering.
        /// </summary>
        public IComErrorHandlerDelegate MsgrError { get; set; }

        /// <summary>
        /// Folder for data exchanged as files.
        /// </summary>
        public string FileXChangePath { get; set; } = string.Empty;

        /// <summary>
        /// Starts listening for messages under the given application name.
        /// </summary>
        public void Activate(string appName)
        {
            this.AppName = appName;
            this.context = SynchronizationContext.Current;
            this.listener = new TcpListener(IPAddress.Loopback, 0);
            this.listener.Start();
            this.Hwnd = new IntPtr(((IPEndPoint)this.listener.LocalEndpoint).Port);
            Thread thread = new Thread(this.Listen) { IsBackground = true, Name = "ICom " + appName };
            thread.Start();
        }

        /// <summary>
        /// Registers the handler of a message ID; its data is rebuilt as dataType.
        /// </summary>
        public void SubscribeMsg(int msgID, IComMsgHandlerDelegate handler, Type dataType)
        {
            lock (this.subscriptions)
            {
                this.subscriptions[msgID] = new KeyValuePair<IComMsgHandlerDelegate, Type>(handler, dataType);
            }
        }

        /// <summary>
        /// Sends a message and waits until the receiver has handled it.
        /// </summary>
        public void SendMsg(IComMessage msg)
        {
            this.Send(msg, Timeout.Infinite);
        }

        /// <summary>
        /// Sends a message; false when the receiver is not reached or has not answered in time.
        /// </summary>
        public bool SendMsgTimeOut(IComMessage msg)
        {
            try
            {
                return this.Send(msg, TimeOutMilliseconds);
            }
            catch (SocketException)
            {
                // Nothing listens there any more, as for a window that is gone.
                return false;
            }
            catch (Exception ex)
            {
                this.MsgrError?.Invoke(ex);
                return false;
            }
        }

        /// <summary>
        /// Stops listening.
        /// </summary>
        public void Release()
        {
            if (this.listener != null)
            {
                this.listener.Stop();
                this.listener = null;
            }

            this.Hwnd = IntPtr.Zero;
        }

        private bool Send(IComMessage msg, int timeout)
        {
            int port = int.Parse(msg.ToAppID);
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, port);
                client.ReceiveTimeout = timeout == Timeout.Infinite ? 0 : timeout;
                client.SendTimeout = timeout == Timeout.Infinite ? 0 : timeout;
                using (NetworkStream stream = client.GetStream())
                using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8))
                using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8))
                {
                    writer.Write(msg.MsgID);
                    writer.Write(System.Diagnostics.Process.GetCurrentProcess().Id);
                    writer.Write(msg.Data ?? string.Empty);
                    writer.Write(msg.Tag ?? string.Empty);
                    writer.Flush();
                    return reader.ReadBoolean();
                }
            }
        }

        private void Listen()
        {
            TcpListener current = this.listener;
            while (current != null && this.listener == current)
            {
                try
                {
                    using (TcpClient client = current.AcceptTcpClient())
                    using (NetworkStream stream = client.GetStream())
                    using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8))
                    using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8))
                    {
                        int msgID = reader.ReadInt32();
                        this.SenderProcessId = reader.ReadInt32();
                        string data = reader.ReadString();
                        string tag = reader.ReadString();
                        bool handled = false;
                        if (this.context != null)
                        {
                            this.context.Send(state => handled = this.Deliver(msgID, data, tag), null);
                        }
                        else
                        {
                            handled = this.Deliver(msgID, data, tag);
                        }

                        writer.Write(handled);
                        writer.Flush();
                    }
                }
                catch (SocketException)
                {
                    // Release stopped the listener.
                }
                catch (ObjectDisposedException)
                {
                }
                catch (Exception ex)
                {
                    this.MsgrError?.Invoke(ex);
                }
            }
        }

        private bool Deliver(int msgID, string data, string tag)
        {
            KeyValuePair<IComMsgHandlerDelegate, Type> subscription;
            lock (this.subscriptions)
            {
                if (!this.subscriptions.TryGetValue(msgID, out subscription))
                {
                    return false;
                }
            }

            try
            {
                IComSerialize dataObject = Rebuild(data, subscription.Value);
                IComSerialize tagObject = Rebuild(tag, typeof(IComString));
                return subscription.Key(ref dataObject, ref tagObject);
            }
            catch (Exception ex)
            {
                this.MsgrError?.Invoke(ex);
                return false;
            }
        }

        private static IComSerialize Rebuild(string text, Type type)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            IComSerialize result = (IComSerialize)Activator.CreateInstance(type);
            result.DeSerialize(text);
            return result;
        }
    }
}
