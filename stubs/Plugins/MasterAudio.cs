// Replacement for Dark Tonic's Master Audio and Core GameKit pool: audio is a device, so playing a
// sound only remembers it and starts the variation's AudioSource; PoolBoss copies the prefab the
// host named for each item.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class SoundGroupVariation
    {
        public AudioSource VarAudio;
    }

    public class PlaySoundResult
    {
        public SoundGroupVariation ActingVariation;
    }

    public static class MasterAudio
    {
        /// <summary>Each sound played, as (group, variation), in order.</summary>
        public static readonly List<(string group, string variation)> played = new List<(string, string)>();

        private static readonly Dictionary<(string, string), AudioSource> sources = new Dictionary<(string, string), AudioSource>();

        public static bool PlaySoundAndForget(string sType, float volumePercentage = 1, float? pitch = null, float delaySoundTime = 0, string variationName = null)
        {
            PlaySound(sType, volumePercentage, pitch, delaySoundTime, variationName);
            return true;
        }

        /// <summary>
        /// Volume, pitch and delay are ignored and the sound starts at once; Master Audio applies
        /// them.
        /// </summary>
        public static PlaySoundResult PlaySound(string sType, float volumePercentage = 1, float? pitch = null, float delaySoundTime = 0, string variationName = null)
        {
            played.Add((sType, variationName));
            if (!sources.TryGetValue((sType, variationName), out AudioSource source))
            {
                source = GameObject.Prefab(variationName ?? sType).AddComponent<AudioSource>();
                sources[(sType, variationName)] = source;
            }
            source.Play();
            return new PlaySoundResult { ActingVariation = new SoundGroupVariation { VarAudio = source } };
        }

        public static IEnumerator PlaySoundAndWaitUntilFinished(string sType, float volumePercentage = 1, float? pitch = null, float delaySoundTime = 0, string variationName = null)
        {
            PlaySound(sType, volumePercentage, pitch, delaySoundTime, variationName);
            // Returns at once, unlike Master Audio, which waits until the sound has finished.
            yield break;
        }
    }
}

namespace DarkTonic.CoreGameKit
{
    public static class PoolBoss
    {
        /// <summary>The prefab the host names for each pool item.</summary>
        public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        public static Transform SpawnInPool(string itemName, Vector3 position, Quaternion rotation) =>
            Object.Instantiate(prefabs[itemName], position, rotation).transform;
    }
}
