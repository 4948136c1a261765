/*
 * Awaits a task inside an async void method and swallows any exception, so callers need not await
 * it.
 */
using System.Threading.Tasks;

namespace App
{
    internal static class TaskExtensions
    {
        internal static async void FireAndForget(this Task task)
        {
            try
            {
                await task;
            }
            catch
            {
            }
        }
    }
}
