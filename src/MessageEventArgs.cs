/*
 * Event argument that carries one read-only message string, set in the constructor and exposed
 * through Message.
 */
using System;

namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Klasse zu Bereitstellung von Nachricht bei Events.
    /// </summary>
    public class MessageEventArgs : System.EventArgs
    {
        /// <summary>
        /// Set only by the constructor; it holds null if null is passed.
        /// </summary>
        private string m;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="message">Nachricht.</param>
        public MessageEventArgs(string message)
        {
            this.m = message;
        }

        /// <summary>
        /// Nachricht.
        /// </summary>
        public string Message
        {
            get
            {
                return m;
            }
        }
    }
}
