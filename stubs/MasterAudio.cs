// Stand-in for Master Audio (DarkTonic.MasterAudio), which no registry here serves. There is no audio
// device: it keeps the list of sounds playing, with their source, for a host or a test to read.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public static class MasterAudio
    {
        public static readonly List<(string sound, Transform source)> playing = new List<(string, Transform)>();

        public static void PlaySound(string sType) => playing.Add((sType, null));
        public static void PlaySound3DAndForget(string sType, Transform sourceTrans) => playing.Add((sType, sourceTrans));
        public static void StopSoundGroupOfTransform(Transform trans, string sType) => playing.RemoveAll(p => p.sound == sType && ReferenceEquals(p.source, trans));
    }

    /// <summary>Saved volumes, kept for the run; null until set.</summary>
    public static class PersistentAudioSettings
    {
        public static float? MixerVolume { get; set; }
        public static float? MusicVolume { get; set; }
    }
}
