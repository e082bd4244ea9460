/*
 * Exception subclass that adds no members; its three constructors pass the message and inner
 * exception straight to Exception.
 */
using System;

namespace FmView3 {
    class Exc指手例外 : Exception {
        public Exc指手例外() : base() {
        }
        public Exc指手例外(String msg) : base(msg) {
        }
        public Exc指手例外(String msg, Exception innerException) : base(msg, innerException) {
        }
    }
}
