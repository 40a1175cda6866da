using System;
using System.Collections.Generic;

namespace Dorlevel.Framework.Mail.Common
{
    [Serializable]
    public class AppointmentInfo
    {
        /// <summary>
        /// appointment start date
        /// </summary>
        public DateTime Start { get; set; }

        /// <summary>
        /// appointment end date
        /// </summary>
        public DateTime End { get; set; }

        /// <summary>
        /// appointment subject
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// appointment body
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// appointment location
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// body is html
        /// </summary>
        public bool IsHtml { get; set; }

        /// <summary>
        /// required attendees
        /// </summary>
        public List<string> RequiredAttendees { get; set; }

        /// <summary>
        /// optional attendees
        /// </summary>
        public List<string> OptionalAttendees { get; set; }

        /// <summary>
        /// save copy of message
        /// </summary>
        public bool SaveCopy { get; set; }

        public AppointmentInfo()
        {
            RequiredAttendees = new List<string>();
            OptionalAttendees = new List<string>();
        }
    }

}
