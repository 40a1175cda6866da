/*
 * Keeps one lazily opened net.tcp WCF channel of service type T per client object and runs calls
 * on it, reconnecting when needed. Connect, CheckIfConnected, Call and AsyncCall go through
 * ConnectToService, which resolves the address, builds the channel through the overridable
 * CreateChannel, wires state-event handlers and opens it under a lock. The wcfService and
 * curAddress fields are the shared state: a channel that is not assigned means "not connected",
 * and the close path resets both. Call runs the delegate through NWcfClientUtils.SynchCall and
 * repeats once after a communication exception. Dispose and the finalizer both close the channel.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.ServiceModel;
using Dorlevel.Framework.Utils;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.Framework.Types;
using Dorlevel.Framework.Diagnostics.Tracing;

namespace Dorlevel.Framework.Service.Client
{
    /// <summary>
    /// Base class for client connection
    /// </summary>
    /// <typeparam name="T">T is Service type</typeparam>
    /// <typeparam name="instanceType">instanceType is singleton class</typeparam>
    public abstract class NWcfClientConnectBase<T, instanceType> : IDisposable where instanceType : new()
    {
        /// <summary>
        /// IsReady reads only this field, so clearing it is what marks the connection as closed.
        /// </summary>
        private T wcfService = default(T);
        /// <summary>
        /// Address the current channel was built for; the Faulted handler reconnects with it.
        /// </summary>
        private string curAddress = String.Empty;
        /// <summary>
        /// Guards connect and close so two threads cannot build or tear down the channel at the
        /// same time; the state is checked both before and after taking it.
        /// </summary>
        private object ConnectLock = new object();

        class InstanceClass : NSingleton<instanceType>
        {

            public InstanceClass() { }
        }


        /// <summary>
        /// Returns connection address from config file.
        /// ConnectionStringName is required in config element
        /// </summary>
        /// <returns>Returns <c>AddressKey</c></returns>
        protected abstract string GetClientConnAddrKey();

        /// <summary>
        /// Returns <see cref="NConstants.Msg_EndPointNotFoundException"/>
        /// </summary>
        /// <returns></returns>
        protected abstract string Msg_EndPointNotFoundException();

        /// <summary>
        /// Returns <see cref="NConstants.Msg_ServiceClosing"/>
        /// </summary>
        /// <returns></returns>
        protected abstract string Msg_ServiceClosing();

        /// <summary>
        /// Returns <see cref="NConstants.Msg_ServiceClosed"/>
        /// </summary>
        /// <returns></returns>
        protected abstract string Msg_ServiceClosed();

        /// <summary>
        /// Returns <see cref="NConstants.Msg_ServiceFaulted"/>
        /// </summary>
        /// <returns></returns>
        protected abstract string Msg_ServiceFaulted();

        /// <summary>
        /// Takes no lock itself; both callers hold ConnectLock around it. BeforeDisconnect runs
        /// while the channel is still assigned. If CloseConnection throws, the fields keep their
        /// old values and the error is traced and rethrown wrapped.
        /// </summary>
        private void Internal_TryCloseConnection()
        {
            try
            {
                if (CommonExtension.NotAssigned(wcfService)) return;
                BeforeDisconnect();
                NWcfServiceUtils.CloseConnection((ICommunicationObject)wcfService);
                wcfService = default(T);
                curAddress = string.Empty;
            }
            catch (Exception ex)
            {
                NTrace.Instance().Error("Bağlantı kapatılırken hata oluştu.", ex);
                throw new Exception("Bağlantı kapatılırken hata oluştu.", ex);
            }
        }

        /// <summary>
        /// The unlocked IsReady check skips the lock when nothing is open; the second check under
        /// the lock avoids closing a channel that another thread has just closed.
        /// </summary>
        private void TryCloseConnection()
        {
            if (IsReady())
            {
                lock (ConnectLock)
                    if (IsReady()) Internal_TryCloseConnection();
            }
        }


        private string TryReadEndpointAddress(string endPointAddr)
        {
            try
            {
                string connAddr = CommonExtension.Assigned(endPointAddr) ? endPointAddr : GetEndPointAddress();
                if (CommonExtension.NotAssigned(connAddr)) throw new OperationCanceledException();
                if (!connAddr.StartsWith("net.tcp:")) connAddr = "net.tcp:" + connAddr;
                return connAddr;
            }
            catch
            {
                NTrace.Instance().Error(Msg_EndPointNotFoundException());
                return string.Empty;
            }
        }

        /// <summary>
        /// Connect to specified service
        /// </summary>
        /// <param name="endPointAddr">endpoint address.If <c>empty </c> reads from the config file key specified with <see cref="GetEndPointAddress()"/></param>
        /// <returns>returns <c>true</c> if connected successfully</returns>
        private bool ConnectToService(string endPointAddr = "")
        {
            // Fast path without the lock; the check is repeated inside it so a thread that waited
            // on the lock does not open a second channel.
            if (IsReady()) return true;
            lock (ConnectLock)
            {
                if (IsReady()) return true;
                // Clears any leftover channel before a new one is built; with no channel it
                // returns at once.
                Internal_TryCloseConnection();
                string connAddr;
                try
                {
                    connAddr = TryReadEndpointAddress(endPointAddr);
                    // An address that cannot be resolved gives false instead of an exception, so
                    // CheckIfConnected fails and Call and AsyncCall skip the call quietly.
                    if (CommonExtension.NotAssigned(connAddr)) return false;
                    // Set by Opened, Closed or Faulted; the wait after Open keeps the method from
                    // returning until the channel has left the opening state.
                    AutoResetEvent InstanceUnloaded = new AutoResetEvent(false);
                    // Set before the channel is created, so the Faulted handler can reconnect to
                    // the same address.
                    curAddress = connAddr;
                    // With a debugger attached, the operation timeout is TimeSpan.MaxValue so that
                    // stepping through code does not time calls out; otherwise null is passed and
                    // GetProxy sets no operation timeout.
                    wcfService = CreateChannel(connAddr, Debugger.IsAttached ? (TimeSpan?)TimeSpan.MaxValue : null);
                    ((ICommunicationObject)wcfService).Closing += delegate { NTrace.Instance().Warn(Msg_ServiceClosing()); };
                    ((ICommunicationObject)wcfService).Closed += delegate
                    {
                        InstanceUnloaded.Set();
                        NTrace.Instance().Warn(Msg_ServiceClosed());
                    };
                    ((ICommunicationObject)wcfService).Faulted += delegate
                    {
                        // Releases the wait in case the fault comes during opening, then tries to
                        // connect again to the saved address.
                        InstanceUnloaded.Set();
                        NTrace.Instance().Warn(Msg_ServiceFaulted());
                        string lastAddr = curAddress;
                        ConnectToService(lastAddr);
                    };
                    ((ICommunicationObject)wcfService).Opened += delegate { InstanceUnloaded.Set(); };
                    ((ICommunicationObject)wcfService).Open();
                    // Blocks until one of the handlers above sets the event.
                    InstanceUnloaded.WaitOne();
                }
                catch (Exception ex)
                {
                    // Any failure while opening closes the partly built channel and is rethrown
                    // wrapped; Call and AsyncCall catch it and pass it to errorDlg.
                    NTrace.Instance().Error(ex);
                    Internal_TryCloseConnection();
                    throw new Exception("Error on connecting to service", ex);
                }
                // True only if a channel is still assigned after opening.
                return IsReady();
            }
        }

        /// <summary>
        /// Calls service synchronously and returns the last error
        /// </summary>
        /// <param name="callDelegate">Call method to be delegated upon service connection</param>
        private Exception Internal_SynchCall(NWcfClientUtils.CallDelegate<T> callDelegate, NWcfClientUtils.ErrorDelegate errorDlg, bool isDuplex, byte maxRetries, bool closeConnectionAfterCall)
        {
            // Stays null when the call succeeds. It also stays null on a timeout, because
            // SynchCall then returns false without calling the error callback, so Call does not
            // retry.
            Exception lastError = null;

            // closeConnectionAfterCall is passed on as checkProxyBeforeAfterCall; for a non-duplex
            // channel, a proxy still in the Created state is then opened before the delegate runs
            // and closed after it.
            bool succeeded = NWcfClientUtils.SynchCall<T>((ICommunicationObject)wcfService,
                proxy => callDelegate(proxy),
                message => NTrace.Instance().Info(message),
                error =>
                {
                    lastError = error;
                    NTrace.Instance().Error(error);
                    errorDlg(error);
                },
                    isDuplex: isDuplex,
                    maxRetryCount: maxRetries, checkProxyBeforeAfterCall: closeConnectionAfterCall);

            // A failed call drops the channel, so the next CheckIfConnected builds a new one.
            if (!succeeded) Disconnect();
            return lastError;
        }

        /// <summary>
        /// Compares exact types, so subclasses of CommunicationException such as
        /// EndpointNotFoundException do not count; a null ex gives false.
        /// </summary>
        private bool IsCommunicationException(Exception ex)
        {
            return CommonExtension.Assigned(ex) &&
                (ex.GetType() == typeof(CommunicationException)
                || ex.GetType() == typeof(CommunicationObjectFaultedException));
        }

        /// <summary>
        /// The base builds a plain net.tcp channel, using the security mode and port-sharing
        /// setting from the virtual hooks below.
        /// </summary>
        protected virtual T CreateChannel(string addr, TimeSpan? operationTimeout)
        {
            return NWcfClientUtils.GetChannel<T>(addr, operationTimeout, WcfSecurityMode(), PortSharingEnabled());
        }

        /// <summary>
        /// Get end point address string
        /// </summary>
        /// <returns></returns>
        protected virtual string GetEndPointAddress()
        {
            // Reads the address through the config key supplied by the subclass.
            return NWcfServiceUtils.GetEndpointAddress(GetClientConnAddrKey());
        }

        /// <summary>
        /// Hook that runs just before the channel is closed, while it is still assigned.
        /// </summary>
        protected virtual void BeforeDisconnect() { }

        /// <summary>
        /// Defaults are port sharing on and SecurityMode.None; override these hooks to change the
        /// binding built by CreateChannel.
        /// </summary>
        protected virtual bool PortSharingEnabled()
        {
            return true;
        }

        protected virtual SecurityMode WcfSecurityMode()
        {
            return SecurityMode.None;
        }


        public static instanceType Instance()
        {
            return NSingleton<instanceType>.Instance();
        }

        #region ========== External access to public methods ==========
        /// <summary>
        /// Connects to the service
        /// </summary>
        /// <param name="address">Bağlantı kurulacak web servis adresi</param>
        public void Connect(string address = "")
        {
            // The result of ConnectToService is discarded; use IsReady to learn whether it
            // connected. Exceptions from a failed open are passed on to the caller.
            ConnectToService(address);
        }

        /// <summary>
        /// Closes the connection
        /// </summary>
        public void Disconnect()
        {
            TryCloseConnection();
        }

        /// <summary>
        /// Returns current end point address
        /// </summary>
        /// <returns></returns>
        public string EndPointAddress()
        {
            // Empty after Disconnect, since the close path resets it together with the channel.
            return curAddress;
        }

        /// <summary>
        /// Returns if connection is ready
        /// </summary>
        /// <returns></returns>
        public bool IsReady()
        {
            return CommonExtension.Assigned(wcfService);
        }

        /// <summary>
        /// Checks if connected. Tries connecting if needed
        /// </summary>
        /// <returns></returns>
        public bool CheckIfConnected()
        {
            // Short-circuits, so an open channel is reused; otherwise it connects, and the empty
            // string makes it read the configured address.
            return IsReady() || ConnectToService("");
        }

        /// <summary>
        /// Call for server sync
        /// </summary>
        /// <param name="callDelegate">Call delegated</param>
        /// <param name="errorDlg">Error handler</param>
        /// <param name="isDuplex">Is Duplex Channel </param>
        /// <param name="maxRetries">Max retry count</param>
        public void Call(NWcfClientUtils.CallDelegate<T> callDelegate, NWcfClientUtils.ErrorDelegate errorDlg, bool isDuplex = false, byte maxRetries = 0, bool closeConnectionAfterCall = false)
        {
            try
            {
                // Returns without calling errorDlg when no channel can be opened because no
                // address was found.
                if (!CheckIfConnected()) return;
                Exception ex = Internal_SynchCall(callDelegate, errorDlg, isDuplex, maxRetries, closeConnectionAfterCall);
                // One extra attempt, made only for an exact CommunicationException or
                // CommunicationObjectFaultedException. The failed first call has already
                // disconnected, so CheckIfConnected opens a new channel. Example: a faulted
                // channel gives CommunicationObjectFaultedException, the channel is dropped and
                // rebuilt, and the delegate runs a second time.
                if (IsCommunicationException(ex) && CheckIfConnected()) Internal_SynchCall(callDelegate, errorDlg, isDuplex, maxRetries, closeConnectionAfterCall);
            }
            catch (Exception ex)
            {
                // Reached by connect failures and by exceptions thrown from the callbacks; the
                // channel is dropped after the error is reported.
                errorDlg(ex);
                Disconnect();
            }
        }

        /// <summary>
        /// Call server Async
        /// </summary>
        /// <param name="callDelegate">Call delegated</param>
        /// <param name="errorDlg">Error handler</param>
        /// <param name="ntfDlg">Notification Callback</param>
        /// <param name="isDuplex">Is Duplex Channel</param>
        /// <param name="maxRetries">Max retry count</param>
        public void AsyncCall(NWcfClientUtils.CallDelegate<T> callDelegate,
        NWcfClientUtils.ErrorDelegate errorDlg, NWcfClientUtils.NotificationDelegate ntfDlg, bool isDuplex = false, byte maxRetries = 0, bool closeConnectionAfterCall = false)
        {
            try
            {
                if (!CheckIfConnected()) return;
                // Queues the work and returns at once. The channel is passed as it is now, so a
                // later reconnect does not change the queued call. ntfDlg runs when SynchCall
                // reports failure. Unlike Call, there is no extra attempt and no disconnect here.
                NWcfClientUtils.AsyncCall<T>((ICommunicationObject)wcfService, proxy => callDelegate(proxy),
                    message => NTrace.Instance().Info(message), error =>
                    {
                        NTrace.Instance().Error(error);
                        errorDlg(error);
                    }, ntfDlg, isDuplex, maxRetries, closeConnectionAfterCall);
            }
            catch (Exception ex)
            {
                // Only errors raised while connecting or queueing reach this handler; errors
                // during the call itself go through the error callback above.
                errorDlg(ex);
            }
        }
        #endregion ========== Extrenal access to public methods ==========

        #region IDisposable Members

        public void Dispose()
        {
            Disconnect();
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Destructor
        // Use C# destructor syntax for finalization code.
        ~NWcfClientConnectBase()
        {
            // Closes the channel if Dispose was never called; Dispose suppresses this so the close
            // is not repeated.
            Disconnect();
        }
        #endregion Destructor
    }
}
