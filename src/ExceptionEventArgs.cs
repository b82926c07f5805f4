/*
 * Wraps one exception in event arguments so event handlers can read it through a read-only
 * property.
 */
using System;

namespace de.talvitra.ixsaria.GarroRix
{
    public class ExceptionEventArgs : EventArgs
    {
        private Exception ex;

        public ExceptionEventArgs(Exception ex)
            : base()
        {
            // Stored as given, with no null check; nothing here can replace it after construction.
            this.ex = ex;
        }

        public Exception RaisedException
        {
            get
            {
                return this.ex;
            }
        }
    }
}
