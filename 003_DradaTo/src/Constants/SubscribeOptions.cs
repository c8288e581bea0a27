/*
 * Combinable bit flags choosing whether all parameters, all alerts, or both get published.
 */
using System;

namespace DradaTo.Constants {
    [Flags]
    public enum SubscribeOptions {
        None = 0,
        PublishAllParameters = 0x0001,
        PublishAllAlerts = 0x0002
    }
}
