/*
 * Service behavior, also usable as a configuration behavior extension, that adds itself as an
 * error handler on every channel dispatcher of a host. Unhandled service exceptions are traced and
 * turned into a fault message. Full exception detail is sent only when IncludeExceptionDetails is
 * true; otherwise only the message is sent, with a Sender fault code.
 */
using System;
using Dorlevel.Framework.Utils;
using Dorlevel.Framework.Types;
using System.ServiceModel.Channels;
using Dorlevel.Framework.Diagnostics.Tracing;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Configuration;
using System.Collections.ObjectModel;

namespace Dorlevel.Framework.Service
{
    public class NServiceErrorBehaviour : BehaviorExtensionElement, IErrorHandler, IServiceBehavior
    {
        /// <summary>
        /// CreateBehavior does not copy this, so a behavior created from configuration has it
        /// false.
        /// </summary>
        public bool IncludeExceptionDetails
        { get; set; }

        public override Type BehaviorType
        {
            get { return GetType(); }
        }

        protected override object CreateBehavior()
        {
            return new NServiceErrorBehaviour();
        }

        /// <summary>
        /// Returning true tells WCF the error is handled, so the session and instance context are
        /// not aborted because of it.
        /// </summary>
        public bool HandleError(Exception error)
        {
            NTrace.Instance().Error(string.Format(@"Unhandled exception encountered. Exception is handled and converted into '{0}'. Details are : ", typeof(System.ServiceModel.FaultException).Name), error);
            return true;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            // The detail form carries the server exception type, which NWcfClientUtils.SynchCall
            // reads from Detail.Type to decide whether to retry.
            System.ServiceModel.FaultException exception = IncludeExceptionDetails
                ? new System.ServiceModel.FaultException<System.ServiceModel.ExceptionDetail>(
                    new System.ServiceModel.ExceptionDetail(error), error.Message)
                : new System.ServiceModel.FaultException(error.Message, new System.ServiceModel.FaultCode("Sender")); // Mono leaves a reason-only fault without the "Sender" code and cannot write it
            System.ServiceModel.Channels.MessageFault messageFault = exception.CreateMessageFault();
            // The fault message uses the exception's Action, so it matches the message version of
            // the failing call.
            fault = System.ServiceModel.Channels.Message.CreateMessage(version, messageFault, exception.Action);
        }


        public void AddBindingParameters(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
        {
            // The same instance goes into each dispatcher, so all endpoints share its
            // IncludeExceptionDetails setting.
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
                channelDispatcher.ErrorHandlers.Add(this);
        }

        public void Validate(ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
        {
        }
    }
}
