/*
 * Tracks a long loop with one progress window shared by all scopes through static fields. The
 * first scope creates the window and the timer and owns them. Nested scopes only add to the
 * maximum, or replace it. Each AdvanceProgress adds one step, pumps Windows messages at most about
 * every 750 ms, and reports whether the user closed the window. Disposing the owning scope closes
 * the window and clears the static reference, so the next outermost scope starts fresh.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using zalrator.WireInConduit.Revit.Views;

namespace App
{
    internal class ProgressScope : IDisposable
    {
        /// <summary>
        /// The interval is in milliseconds. Steps that come within 750 ms of the last refresh only
        /// add to the count and do not pump messages.
        /// </summary>
        private int refreshInterval = 750;

        private bool RefreshPending { get; set; }
        private bool OwnsView { get; set; }
        private string Title { get; set; }
        private static Stopwatch ProgressTimer { get; set; }
        private static UserProgressView View { get; set; }

        public static void RunWithProgress<T>(string title, IEnumerable<T> items, Action<T> action)
        {
            using (ProgressScope scope = new ProgressScope(title, items.Count(), false))
            {
                foreach (T item in items)
                {
                    action(item);
                    // A true result means the window was closed, so the loop stops early; the
                    // using block still disposes the scope.
                    if (scope.AdvanceProgress())
                        return;
                }
            }
        }

        public ProgressScope(string title, int max = 0, bool replaceMax = false)
        {
            this.Title = title;
            // Only the outermost scope finds View null. Later scopes reuse the shared window and
            // timer, and OwnsView stays false for them.
            if (View == null)
            {
                View = new UserProgressView(title, global::Resources.StringTable.GetString9());
                this.OwnsView = true;
                ProgressTimer = Stopwatch.StartNew();
            }
            if (replaceMax)
            {
                View.SetMax(max);
                return;
            }
            View.AddMax(max);
        }

        public void ApplyTitle()
        {
            View.SetTitle(this.Title);
            this.AdvanceProgress();
        }

        public bool AdvanceProgress()
        {
            // Example: after 800 ms the timer restarts and one refresh runs. A call 100 ms later
            // skips the refresh.
            if (ProgressTimer.ElapsedMilliseconds > refreshInterval)
            {
                ProgressTimer.Restart();
                this.RefreshPending = true;
            }
            if (this.RefreshPending)
            {
                // DoEvents processes pending window messages while the loop holds the UI thread,
                // which lets the progress window repaint and register a close.
                System.Windows.Forms.Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                this.RefreshPending = false;
            }
            View.Add(1);
            return this.IsCancelled();
        }

        public bool IsCancelled()
        {
            return View.IsClosed();
        }

        public void Dispose()
        {
            // Non-owning scopes leave the shared window alone. Setting View to null lets the next
            // scope create a new window.
            if (this.OwnsView)
            {
                Cursor.Current = Cursors.Default;
                if (View != null)
                {
                    View.Dispose();
                    View = null;
                }
            }
        }
    }
}
