using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;

namespace AltaNex.SingleInstancing
{
    /// <summary>
    /// Tells whether this is the first instance of the application named by name, and links a later
    /// instance to the first one's enforcer through .NET remoting over an IPC channel of that name.
    /// The channel itself decides which instance is first (a named Mutex is not shared between
    /// processes on Mono): whoever takes it serves a SingleInstanceProxy on it. The enforcer's methods
    /// run on a remoting thread of the first instance.
    /// </summary>
    public class SingleInstanceTracker : IDisposable
    {
        private const string ProxyObjectName = "SingleInstanceProxy";

        private IpcChannel ipcChannel;
        private SingleInstanceProxy proxy;
        private bool isFirstInstance;

        public SingleInstanceTracker(string name, SingleInstanceEnforcerRetriever enforcerRetriever)
        {
            try
            {
                IpcChannel channel = null;
                try
                {
                    // Fails while another instance listens on the channel.
                    channel = new IpcChannel(name);
                }
                catch (Exception)
                {
                }
                isFirstInstance = channel != null;

                if (isFirstInstance)
                {
                    ChannelServices.RegisterChannel(channel, false);
                    ipcChannel = channel;
                    // The enforcer is asked for only in the first instance.
                    proxy = new SingleInstanceProxy(enforcerRetriever());
                    RemotingServices.Marshal(proxy, ProxyObjectName, typeof(SingleInstanceProxy));
                }
                else
                {
                    proxy = (SingleInstanceProxy)Activator.GetObject(typeof(SingleInstanceProxy), "ipc://" + name + "/" + ProxyObjectName);
                    proxy.Enforcer.OnNewInstanceCreated(EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Dispose();
                throw new SingleInstancingException("Failed to create the single instance tracker " + name + ".", ex);
            }
        }

        public bool IsFirstInstance
        {
            get { return isFirstInstance; }
        }

        /// <summary>
        /// The first instance's enforcer (a remote reference in a later instance).
        /// </summary>
        public ISingleInstanceEnforcer Enforcer
        {
            get { return proxy.Enforcer; }
        }

        /// <summary>
        /// Hands message to the first instance's enforcer as OnMessageReceived.
        /// </summary>
        public void SendMessageToFirstInstance(object message)
        {
            try
            {
                proxy.Enforcer.OnMessageReceived(new MessageEventArgs(message));
            }
            catch (Exception ex)
            {
                throw new SingleInstancingException("Failed to send a message to the first instance.", ex);
            }
        }

        /// <summary>
        /// Releases the channel, so a later start becomes the first instance.
        /// </summary>
        public void Dispose()
        {
            if (proxy != null && isFirstInstance)
                RemotingServices.Disconnect(proxy);
            if (ipcChannel != null)
                ChannelServices.UnregisterChannel(ipcChannel);
            ipcChannel = null;
            proxy = null;
        }
    }
}
