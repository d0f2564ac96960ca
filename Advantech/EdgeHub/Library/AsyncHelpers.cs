/*
 * Runs an async delegate to completion from synchronous code, blocking the caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Advantech.EdgeHub.Library
{
    public static class AsyncHelpers
    {
        /// <summary>
        /// The default scheduler starts the delegate on a thread-pool thread. Its awaits therefore
        /// do not capture the caller's synchronization context.
        /// </summary>
        private static readonly TaskFactory taskFactory = new
            TaskFactory(CancellationToken.None,
                        TaskCreationOptions.None,
                        TaskContinuationOptions.None,
                        TaskScheduler.Default);

        /// <summary>
        /// Unwrap yields the inner task. GetResult rethrows its exception without wrapping it in
        /// AggregateException.
        /// </summary>
        public static void RunSync(Func<Task> task)
            => taskFactory.StartNew(task).Unwrap().GetAwaiter().GetResult();

        public static TResult RunSync<TResult>(Func<Task<TResult>> task)
            => taskFactory.StartNew(task).Unwrap().GetAwaiter().GetResult();
    }
}
