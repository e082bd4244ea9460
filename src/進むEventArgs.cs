/*
 * Event arguments carrying an optional 発行元 object, which is null when omitted.
 */
using System;

namespace FmView3
{
    public class 進むEventArgs: EventArgs {
        /// <summary>
        /// Only the constructor assigns it.
        /// </summary>
        public object 発行元 { get; private set; }
        public 進むEventArgs(object a発行元 = null) {
            this.発行元 = a発行元;
        }
    }
}
