/*
 * Serializable data holder for a task sent through mail code: subject and body, start and due
 * dates, priority, reminder settings and the recipients it is assigned to.
 */
using System;
using System.Collections.Generic;

namespace Dorlevel.Framework.Mail.Common
{
    [Serializable]
    public class TaskInfo
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsHtml { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public TaskPriority Priority { get; set; }
        public bool IsReminderSet { get; set; }
        public DateTime RemindeDueBy { get; set; }
        public int RemindeMinutesBeforeStart { get; set; }
        public List<string> AssignTo { get; set; }

        public TaskInfo()
        {
            // AssignTo starts as an empty list, so callers can add recipients without a null
            // check.
            AssignTo = new List<string>();
        }
    }
}
