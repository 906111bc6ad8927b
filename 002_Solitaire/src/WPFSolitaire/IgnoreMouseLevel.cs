/*
 * Counts nested requests to ignore the mouse. Increment and Decrement adjust the counter with
 * Interlocked, and Decrement never takes it below zero. Ignore is true while the count is above
 * zero, and Reset decrements until it reaches zero.
 */
namespace WPFSolitaire
{
    using System.Threading;

    internal class IgnoreMouseLevel
    {
        private long _ignoreMouse = 0;
        internal bool Ignore
        {
            get { return Interlocked.Read(ref _ignoreMouse) != 0; }
        }

        internal void Increment()
        {
            Interlocked.Increment(ref _ignoreMouse);
        }

        internal void Decrement()
        {
            if (this._ignoreMouse > 0)
                Interlocked.Decrement(ref _ignoreMouse);
        }

        internal void Reset()
        {
            while (_ignoreMouse > 0)
                Decrement();
        }
    }
}
