/*
 * Task scheduler that starts a new background thread for each queued task and keeps no queue, so
 * it reports no scheduled tasks; inline execution is always allowed. Because the threads are
 * background threads, pending calls do not keep the process alive.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Dorlevel.Framework.Service
{
    internal class NServiceScheduler : TaskScheduler
    {
        protected override IEnumerable<Task> GetScheduledTasks()
        {
            return Enumerable.Empty<Task>();
        }

        protected override void QueueTask(Task task)
        {
            new Thread(() => TryExecuteTask(task))
            {
                IsBackground = true
            }.Start();
        }

        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            return TryExecuteTask(task);
        }
    }
}
