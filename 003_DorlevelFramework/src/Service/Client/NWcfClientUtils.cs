/*
 * Builds net.tcp WCF channels with large message and reader quotas and runs delegate calls on them
 * with retries. SynchCall loops over InternalCall and classifies each exception by type name,
 * looking inside FaultException<ExceptionDetail> for the server-side type, and retries only some
 * transient channel errors, with a growing delay. AsyncCall wraps SynchCall in a task that
 * NServiceScheduler runs on its own background thread. The static token source and task list let
 * AbortAsyncCalls cancel and wait for the pending calls, then start over with a fresh token.
 */
using System;
using System.Xml;
using System.Threading;
using System.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using Dorlevel.Framework.Utils;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.Framework.Service;
using Dorlevel.Framework.Diagnostics.Tracing;
using System.Threading.Tasks;

namespace Dorlevel.Framework.Service.Client
{
    public static class NWcfClientUtils
    {
        public delegate void MessageDelegate(string message);

        public delegate void ErrorDelegate(Exception e);

        public delegate void CallDelegate<T>(T proxy);

        public delegate void NotificationDelegate();


        /// <summary>
        /// The operation timeout is set only when a value is given; otherwise the binding default
        /// stays.
        /// </summary>
        static TSrvIntf GetProxy<TSrvIntf>(ChannelFactory<TSrvIntf> factory, TimeSpan? operationTimeout)
        {
            TSrvIntf channel = factory.CreateChannel();
            if (CommonExtension.Assigned(operationTimeout)) ((IContextChannel)channel).OperationTimeout = operationTimeout.Value;
            return channel;
        }

        public static TSrvIntf GetChannel<TSrvIntf>(string address, TimeSpan? operationTimeout = null, SecurityMode security = SecurityMode.None, bool portSharingEnabled = true)
        {
            // ReceiveTimeout is TimeSpan.MaxValue so an idle channel is not dropped by the receive
            // timeout; every size and reader quota is int.MaxValue, so large messages are not
            // rejected by quota checks.
            var factory = new ChannelFactory<TSrvIntf>(
              new NetTcpBinding(security)
              {
                  ReceiveTimeout = TimeSpan.MaxValue,
                  MaxBufferPoolSize = int.MaxValue,
                  MaxBufferSize = int.MaxValue,
                  MaxReceivedMessageSize = int.MaxValue,
                  PortSharingEnabled = portSharingEnabled,
                  ReaderQuotas = new XmlDictionaryReaderQuotas()
                  {
                      MaxStringContentLength = int.MaxValue,
                      MaxArrayLength = int.MaxValue,
                      MaxBytesPerRead = int.MaxValue,
                      MaxDepth = int.MaxValue,
                      MaxNameTableCharCount = int.MaxValue
                  }
              },
              new EndpointAddress(address));
            return GetProxy(factory, operationTimeout);
        }

        public static TSrvIntf GetChannelForDuplex<TSrvIntf, TCallbackIntf>(TCallbackIntf callback, string address, TimeSpan? operationTimeout = null, SecurityMode security = SecurityMode.None, bool portSharingEnabled = true)
        {
            // The callback is wrapped in an InstanceContext so the service can call back into it.
            // The ordered reliable session with unlimited inactivity timeout keeps the session
            // alive while idle; open and close time out after 20 seconds and sends after 40.
            var factory = new DuplexChannelFactory<TSrvIntf>(
           new InstanceContext(callback),
              new NetTcpBinding(security)
              {
                  OpenTimeout = TimeSpan.FromSeconds(20),
                  CloseTimeout = TimeSpan.FromSeconds(20),
                  SendTimeout = TimeSpan.FromSeconds(40),
                  ReceiveTimeout = TimeSpan.MaxValue,
                  ReliableSession = { Enabled = true, Ordered = true, InactivityTimeout = TimeSpan.MaxValue },
                  MaxBufferPoolSize = int.MaxValue,
                  MaxBufferSize = int.MaxValue,
                  MaxReceivedMessageSize = int.MaxValue,
                  PortSharingEnabled = portSharingEnabled,
                  ReaderQuotas = new XmlDictionaryReaderQuotas()
                  {
                      MaxStringContentLength = int.MaxValue,
                      MaxArrayLength = int.MaxValue,
                      MaxBytesPerRead = int.MaxValue,
                      MaxDepth = int.MaxValue,
                      MaxNameTableCharCount = int.MaxValue
                  }
              },
              new EndpointAddress(address));
            return GetProxy(factory, operationTimeout);
        }

        /// <summary>
        /// Returns the exception instead of throwing so SynchCall can classify it. For a duplex
        /// channel, or when checkProxyBeforeAfterCall is false, the proxy is used in whatever state
        /// it is in and is not closed.
        /// </summary>
        private static Exception InternalCall<ISvcProxy>(ICommunicationObject proxy, CallDelegate<ISvcProxy> codeBlock, bool isDuplex, bool checkProxyBeforeAfterCall)
        {
            Exception error = null;
            try
            {
                if (!isDuplex && checkProxyBeforeAfterCall)
                    if (proxy.State == CommunicationState.Created) proxy.Open();
                codeBlock((ISvcProxy)proxy);
                if (!isDuplex && checkProxyBeforeAfterCall) proxy.Close();
            }
            catch (Exception ex) { error = ex; }
            return error;
        }

        /// <summary>
        /// Synchronous service call
        /// </summary>
        /// <typeparam name="ISvcProxy">Service Type</typeparam>
        /// <param name="proxy">Connection</param>
        /// <param name="codeBlock">Method to Execute</param>
        /// <param name="messageHandler">Message Handler</param>
        /// <param name="errorHandler">Error Handler</param>
        /// <param name="isDuplex">Is Duplex Channel </param>        
        /// <param name="maxRetryCount">Max retry count</param>
        public static bool SynchCall<ISvcProxy>(this ICommunicationObject proxy, CallDelegate<ISvcProxy> codeBlock, MessageDelegate messageHandler, ErrorDelegate errorHandler, bool isDuplex, byte maxRetryCount = 0, bool checkProxyBeforeAfterCall = true)
        {
            Exception error = null;
            // Makes up to maxRetryCount + 1 attempts; with the default of 0 there is a single
            // attempt.
            for (byte retries = 0; retries <= maxRetryCount; retries++)
            {
                error = InternalCall<ISvcProxy>(proxy, codeBlock, isDuplex, checkProxyBeforeAfterCall);
                if (CommonExtension.NotAssigned(error)) break;

                // Faults built with ExceptionDetail carry the server-side type name, so a timeout
                // or busy error raised on the server is classified like a local one.
                string exType = (error is FaultException<System.ServiceModel.ExceptionDetail>) ? ((FaultException<System.ServiceModel.ExceptionDetail>)error).Detail.Type : error.GetType().FullName;

                // A timeout ends the call at once with false and without calling errorHandler.
                if (exType == typeof(TimeoutException).FullName) return false;

                // Only these three types are retried; any other error is reported once and ends
                // the loop.
                bool reTry = exType == typeof(System.ServiceModel.ServerTooBusyException).FullName ||
                exType == typeof(System.ServiceModel.ChannelTerminatedException).FullName
                || exType == typeof(System.ServiceModel.EndpointNotFoundException).FullName;

                // Runs for every failed attempt, so a retried call can report several errors.
                errorHandler(error);
                if (!reTry) break;
                
                // The delay grows by one second per attempt. Example with maxRetryCount 2: a 1 s
                // wait after the first failure, 2 s after the second, and after the third failure
                // the limit message is sent and the loop ends.
                if (retries < maxRetryCount)
                {
                    messageHandler(string.Format("{0} sn. içerisinde tekrar deneniyor...", (retries + 1)));
                    Thread.Sleep(TimeSpan.FromSeconds(retries + 1));
                }
                else if (retries > 0) messageHandler("Maksimum tekrar deneme sayısı aşıldı. İşlem iptal ediliyor.");
            }
            // True only when the last attempt succeeded.
            return CommonExtension.NotAssigned(error);
        }

        /// <summary>
        /// Shared by all async calls and replaced by AbortAsyncCalls, so calls queued afterwards
        /// use the new token.
        /// </summary>
        static CancellationTokenSource ct = new CancellationTokenSource();
        /// <summary>
        /// Pending async tasks; each one removes itself on completion under taskListObj.
        /// </summary>
        static List<Task> taskList = new List<Task>();
        static object taskListObj = new object();
        static NServiceScheduler scheduler = new NServiceScheduler();

        private static void StoreTask(Task task)
        {
            lock (taskListObj) taskList.Add(task);
            task.ContinueWith(t => { lock (taskListObj) taskList.Remove(t); });
        }

        public static void AsyncCall<ISvcProxy>(this ICommunicationObject proxy, CallDelegate<ISvcProxy> codeBlock, MessageDelegate messageHandler, ErrorDelegate errorHandler, NotificationDelegate connectionErrorHandler, bool isDuplex, byte maxRetryCount = 0, bool closeConAfterCall = true)
        {
            TaskCompletionSource<object> tcs = new TaskCompletionSource<object>();
            // Started with the shared token and LongRunning on NServiceScheduler, which gives each
            // call its own background thread; if the token is cancelled before the task starts,
            // the task is cancelled without running.
            Task task = Task.Factory.StartNew((() =>
            {
                try
                {
                    // Checks the token again when the task starts. While SynchCall runs, the
                    // registration aborts the worker thread on cancellation, and the catch below
                    // turns the ThreadAbortException into a cancelled result.
                    if (ct.IsCancellationRequested) tcs.TrySetCanceled();
                    else using (var ctReg = ct.Token.Register(Thread.CurrentThread.Abort))
                        {
                            // A false result from SynchCall, after a timeout or when retries have
                            // run out, calls connectionErrorHandler once.
                            if (!proxy.SynchCall<ISvcProxy>(codeBlock, messageHandler, errorHandler, isDuplex, maxRetryCount, closeConAfterCall))
                                connectionErrorHandler();
                            tcs.SetResult(null);
                        }
                }
                catch (Exception ex)
                {
                    if (ct.IsCancellationRequested || ex is ThreadAbortException)
                        tcs.TrySetCanceled();
                    else tcs.TrySetException(ex);
                }
            }), ct.Token, TaskCreationOptions.LongRunning, scheduler);
            StoreTask(task);
        }

        /// <summary>
        /// Holds taskListObj for the whole wait, so no task can be added or removed while it runs.
        /// An OperationCanceledException from the wait is reported through successHandler and any
        /// other error through errorHandler. Afterwards the list is cleared and the token source is
        /// replaced, so later calls run normally.
        /// </summary>
        public static void AbortAsyncCalls(NotificationDelegate successHandler, ErrorDelegate errorHandler)
        {
            lock (taskListObj)
                try
                {
                    ct.Cancel(false);
                    Task.WaitAll(taskList.ToArray(), ct.Token);
                }
                catch (Exception ex)
                {
                    if (ex is OperationCanceledException) successHandler(); else errorHandler(ex);
                }
                finally { taskList.Clear(); ct = new CancellationTokenSource(); }
        }


    }
}
