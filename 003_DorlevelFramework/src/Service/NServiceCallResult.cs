using System;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.Service
{
    /// <summary>
    /// NServiceCallResult Class. Data structure which will be return by the wcf services.
    /// </summary>
    [Serializable]
    [DataContract]
    public class NServiceCallResult
    {
        /// <summary>
        /// NServiceCallResult Constructor
        /// </summary>
        public NServiceCallResult() : this(NServiceCallStatus.OK, string.Empty) { }

        /// <summary>
        /// NServiceCallResult Constructor
        /// </summary>
        /// <param name="status">return value of the NServiceCallStatus</param>
        /// <param name="statusText">return value of the NServiceCallStatus description</param>
        public NServiceCallResult(NServiceCallStatus status, string statusText)
        {
            CallStatus = status;
            CallStatusText = statusText;
        }

        [DataMember] public NServiceCallStatus CallStatus { get; set; }

        /// <summary>
        /// The description of the CallStatus
        /// </summary>
        [DataMember] public string CallStatusText { get; set; }
    }
}
