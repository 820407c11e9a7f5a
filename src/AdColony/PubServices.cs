/*
 * Publisher service values. The two notification enums are bit flags whose values combine with
 * bitwise OR, with None as zero. The status enum lists the connection states.
 */
using System;

namespace AdColony
{
    [Flags]
    public enum PubServicesNotificationType
    {
        None   = 0x00,
        Toast  = 0x01,
        Modal  = 0x02
    }

    [Flags]
    public enum PubServicesPushNotificationType
    {
        None   = 0x00,
        Badge  = 0x01,
        Sound  = 0x02,
        Alert  = 0x04
    }

    public enum PubServicesStatusType
    {
        Unknown,
        Unavailable,
        Connecting,
        Available,
        Invisible,
        Maintenance,
        Disabled,
        Banned
    }
}
