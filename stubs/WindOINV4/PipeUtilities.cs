// Stand-in for the WCF pipe utilities of the HMI editor's shared library (namespace
// WindOINV4.WCFNetNamedPipeService). The callers give net.pipe addresses; WCF named pipes do not work under
// Mono, so a net.pipe address is mapped to an HTTP address on the loopback interface (127.0.0.1, a port
// derived from the address text) and served over BasicHttpBinding. Both ends map the same text to the same
// address, so a host and a proxy made from one address meet.
namespace WindOINV4.WCFNetNamedPipeService
{
    using System;
    using System.Reflection;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using System.ServiceModel;
    using System.Threading;

    /// <summary>
    /// Maps the callers' pipe addresses to loopback HTTP addresses.
    /// </summary>
    internal static class LoopbackAddress
    {
        private const int FirstPort = 20000;
        private const int PortCount = 20000;

        /// <summary>
        /// http://127.0.0.1:port/path for the given net.pipe (or other) address.
        /// </summary>
        internal static Uri From(string address)
        {
            uint hash = 2166136261;
            foreach (char c in address)
            {
                hash = (hash ^ c) * 16777619;
            }

            string path = address;
            int slash = address.IndexOf("://", StringComparison.Ordinal);
            if (slash >= 0)
            {
                int start = address.IndexOf('/', slash + 3);
                path = start >= 0 ? address.Substring(start + 1) : string.Empty;
            }

            return new Uri("http://127.0.0.1:" + (FirstPort + (hash % PortCount)) + "/" + Uri.EscapeDataString(path));
        }

        internal static BasicHttpBinding Binding()
        {
            return new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                SendTimeout = TimeSpan.FromMinutes(10),
                ReceiveTimeout = TimeSpan.FromMinutes(10)
            };
        }
    }

    /// <summary>
    /// Makes client proxies of contract T for one address.
    /// </summary>
    public class ClientProxyUtility<T>
    {
        private readonly ChannelFactory<T> factory;
        private T channel;
        private T proxy;

        public ClientProxyUtility(string address)
        {
            this.factory = new ChannelFactory<T>(LoopbackAddress.Binding(), new EndpointAddress(LoopbackAddress.From(address)));
        }

        /// <summary>
        /// Returns the proxy, making a new one when there is none or the last one failed.
        /// </summary>
        public T CreateClientProxy()
        {
            ICommunicationObject current = this.channel as ICommunicationObject;
            if (current == null || current.State == CommunicationState.Faulted || current.State == CommunicationState.Closed)
            {
                if (current != null)
                {
                    current.Abort();
                }

                this.channel = this.factory.CreateChannel();
                this.proxy = (T)new CallWithoutSynchronizationContext(typeof(T), this.channel).GetTransparentProxy();
            }

            return this.proxy;
        }

        /// <summary>
        /// Closes the proxy and the factory.
        /// </summary>
        public void Close()
        {
            ICommunicationObject current = this.channel as ICommunicationObject;
            try
            {
                if (current != null && current.State == CommunicationState.Opened)
                {
                    current.Close();
                }

                this.factory.Close();
            }
            catch (CommunicationException)
            {
                this.factory.Abort();
            }
            catch (TimeoutException)
            {
                this.factory.Abort();
            }
        }
    }

    /// <summary>
    /// Calls a channel with no synchronization context on the calling thread: Mono's HTTP client
    /// continues its own awaits on the caller's context, so a call made from a window's thread
    /// (which waits for the reply) would otherwise now and then never end.
    /// </summary>
    internal sealed class CallWithoutSynchronizationContext : RealProxy
    {
        private readonly object target;

        internal CallWithoutSynchronizationContext(Type contract, object target)
            : base(contract)
        {
            this.target = target;
        }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                object[] arguments = call.Args;
                object result = ((MethodInfo)call.MethodBase).Invoke(this.target, arguments);
                return new ReturnMessage(result, arguments, arguments.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }

    /// <summary>
    /// Makes a service host that serves one object at one address.
    /// </summary>
    public class ServerHostUtility
    {
        private readonly string address;
        private readonly object instance;

        public ServerHostUtility(string address, object instance)
        {
            this.address = address;
            this.instance = instance;
        }

        /// <summary>
        /// A host (not yet open) serving the instance through contract T.
        /// </summary>
        public ServiceHost CreateServerHost<T>()
        {
            ServiceHost host = new ServiceHost(this.instance);
            ServiceBehaviorAttribute behavior = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
            behavior.InstanceContextMode = InstanceContextMode.Single;
            behavior.ConcurrencyMode = ConcurrencyMode.Multiple;
            host.AddServiceEndpoint(typeof(T), LoopbackAddress.Binding(), LoopbackAddress.From(this.address));
            return host;
        }
    }
}
