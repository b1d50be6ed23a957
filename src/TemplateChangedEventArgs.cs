/*
 * Event data that hands handlers the engine instance whose template changed.
 */
using System;

namespace TicketNumerator
{
    public class TemplateChangedEventArgs : EventArgs
    {
        public engine Engine;
        public TemplateChangedEventArgs(engine eng)
        {
            Engine = eng;
        }
    }
}
