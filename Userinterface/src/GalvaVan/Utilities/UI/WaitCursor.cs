namespace GalvaVan.Utilities.UI
{
    using System;
    using System.Windows.Forms;
    using System.Threading;

    public class WaitCursor : IDisposable
    {
        /// <summary>
        /// should always be >= 0
        /// </summary>
        private static int refCount = 0;

        /// <summary>
        /// DO NOT OBTAIN YOUR WAIT CURSOR DIRECTLY!
        /// </summary>
        public WaitCursor()
        {
            Interlocked.Increment(ref WaitCursor.refCount);
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// Use this on a using statement so it will automatically call dispose!
        /// </summary>
        public static IDisposable Create()
        {
            return new WaitCursor();
        }

        ~WaitCursor()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The cursor goes back to default only when the last live instance is released, so
            // nested wait cursors keep it showing.
            if (Interlocked.Decrement(ref WaitCursor.refCount) == 0)
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The count was already released here, so the finalizer is suppressed to keep it from
            // dropping a second time.
            System.GC.SuppressFinalize(this);
        }
    }
}
