using System;
using Dorlevel.Framework.Utils;

namespace Dorlevel.Framework.Service.Client
{
    /// <summary>
    /// NWcfClientConnectDuplexBase Class. This class is the base class for duplex client communication channels.
    /// </summary>
    /// <typeparam name="T">T is Service type</typeparam>
    /// <typeparam name="instanceType">instanceType is singleton class</typeparam>
    public abstract class NWcfClientConnectDuplexBase<T, TCallbackIntf, instanceType> : NWcfClientConnectBase<T, instanceType> where TCallbackIntf : class where instanceType : new()
    {
        private TCallbackIntf callback = default(TCallbackIntf);

        /// <summary>
        /// This method must be implemented by child classes in order to create Callback instance
        /// </summary>
        /// <returns></returns>
        protected abstract TCallbackIntf CreateCallback();

        protected TCallbackIntf CallbackRef()
        {
            return callback;
        }

        protected override T CreateChannel(string addr, TimeSpan? operationTimeout)
        {
            return NWcfClientUtils.GetChannelForDuplex<T, TCallbackIntf>(callback = CreateCallback(), addr, operationTimeout, WcfSecurityMode(), PortSharingEnabled());
        }
    }
}
