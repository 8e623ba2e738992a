/*
 * Five 4-byte fields totalling 20 bytes: a timestamp, two mic sensitivities, a seal state and its
 * flags.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public struct PTBInfo_t
    {
        public UInt32 timestamp;//4
        public float certifiedMicSensitivity;//4
        public float actualMicSensitivity;//4
        public UInt32 sealState;//4
        public UInt32 sealStateFlags;//4
    }
}
