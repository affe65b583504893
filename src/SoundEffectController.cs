/*
 * Plays sounds by SoundType through a pool of SoundEffect instances parented under one persistent
 * GameObject. spawn reuses the last free pooled instance, pruning destroyed entries as it goes, or
 * instantiates the Sound prefab loaded in getIns. changeClip looks for the clip by name in a
 * cache, or else loads it from Resources under a BackgroundMusic or SoundEffect folder and adds it
 * to the cache. One instance is kept as background music, and the mute helpers save the toggles
 * and apply them to pooled sounds of the matching kind.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundEffectController : MonoBehaviour
{
    [Header("Đây là object pooling, Các GD không đụng vào biến này.")]
    public List<SoundEffect> soundPool = new List<SoundEffect>();

    [Header("Hiển thị thi barrior block magic damage.")]
    public GameObject prefab;
    public List<AudioClip> clips = new List<AudioClip>();
    private SoundEffect backgroundMusic;
    /// <summary>
    /// Shared loop counters and scratch fields, reused by several methods.
    /// </summary>
    int i;
    int y;
    GameObject go;
    private SoundEffect baseSound;
    static SoundEffectController ins;
    private Transform _mTransform;
    private Transform myTransform
    {
        get
        {
            if (_mTransform == null)
            {
                _mTransform = this.transform;
            }
            return _mTransform;
        }
    }

    public static SoundEffectController getIns()
    {
        if (ins == null)
        {
            GameObject go = new GameObject("SoundEffectController");
            DontDestroyOnLoad(go);
            ins = go.AddComponent<SoundEffectController>();
            // Loaded from a Resources folder; when this prefab is missing and no pooled sound is
            // free, spawn returns null.
            ins.prefab = Resources.Load<GameObject>("Prefabs/Sound/Sound");
        }
        return ins;
    }

    public static void play(SoundType soundType)
    {
        spawn0(soundType);
    }

    public static SoundEffect spawn0(SoundType soundType, bool loop = false)
    {
        return getIns().spawn(soundType, loop);
    }

    public SoundEffect spawn(SoundType soundType, bool loop = false, bool isBackgroundMusic = false)
    {
        // Walks backward so RemoveAt on destroyed entries does not skip items, and the most
        // recently added free instance is taken first.
        for (i = soundPool.Count - 1; i >= 0; i--)
        {
            if (soundPool[i] != null)
            {
                if (soundPool[i].isAvailable())
                {
                    soundPool[i].obtain();
                    changeClip(soundPool[i], soundType, loop, isBackgroundMusic);
                    return soundPool[i];
                }
            }
            else
            {
                soundPool.RemoveAt(i);
            }
        }
        if (prefab != null)
        {
            go = GameObject.Instantiate(prefab);
            baseSound = go.GetComponent<SoundEffect>();
            baseSound.obtain();
            // New instances are parented under this persistent object so they survive scene loads
            // with it.
            baseSound.myTransform.parent = myTransform;
            changeClip(baseSound, soundType, loop, isBackgroundMusic);
            soundPool.Add(baseSound);
            return baseSound;
        }
        return null;
    }

    private void changeClip(SoundEffect sound, SoundType soundType, bool loop = false, bool isBackgroundMusic = false)
    {
        bool founded = false;
        for (y = 0; y < clips.Count; y++)
        {
            // A cached clip matches when its asset name equals the SoundType name.
            if (clips[y] != null && clips[y].name.Equals(soundType.ToString()))
            {
                sound.play(clips[y], loop, isBackgroundMusic);
                founded = true;
                break;
            }
        }
        if (!founded)
        {
            string path = string.Empty;
            switch (soundType)
            {
                // These types are music and load from BackgroundMusic; every other type loads from
                // SoundEffect, for example Battle_0 becomes BackgroundMusic/Battle_0.
                case SoundType.Battle_0:
                case SoundType.Battle_1a:
                case SoundType.Battle_1b:
                case SoundType.Battle_Loosing:
                case SoundType.Battle_Winning:
                case SoundType.city_loop:
				case SoundType.LoseShort:
                case SoundType.TutorialLoop:
				case SoundType.WinShort:
                    path = string.Format("BackgroundMusic/{0}", soundType.ToString());
                    break;
                default:
                    path = string.Format("SoundEffect/{0}", soundType.ToString());
                    break;
            }

            AudioClip ac = Resources.Load<AudioClip>(path);
            if (ac == null)
            {
                Debug.LogErrorFormat("Cannot found audio clip for {0}", soundType.ToString());
            }
            else
            {
                // Caching the loaded clip lets later calls find it in the name loop without
                // touching Resources.
                clips.Add(ac);
                sound.play(ac, loop, isBackgroundMusic);
            }
        }
    }

    public static void playBackgroundMusic(SoundType soundType)
    {
        getIns()._playBackgroundMusic(soundType);
    }

    public static void stopBackgroundMusic()
    {
        getIns()._topBackgroundMusic();
    }

    private void _playBackgroundMusic(SoundType soundType)
    {
        if (backgroundMusic == null)
        {
            // The first call spawns a looping, music-flagged instance and keeps it; later calls
            // only swap its clip.
            backgroundMusic = spawn(soundType, true, true);
        }
        else
        {
            changeClip(backgroundMusic, soundType, true, true);
        }
    }

    private void _topBackgroundMusic()
    {
        if (backgroundMusic != null)
        {
            // Stop leaves the instance marked as taken, so the next playBackgroundMusic reuses it.
            backgroundMusic.audioSource.Stop();
        }
    }

    private void muteSound(bool enable){
        // Only non-music sounds are changed; music follows muteMusic.
        for (i = soundPool.Count - 1; i >= 0; i--) {
            if (!soundPool[i].isBackgroundMusic)
            {
                soundPool[i].mute(enable);
            }
        }
    }

    private void muteMusic(bool enable){
        for (i = soundPool.Count - 1; i >= 0; i--) {
            if (soundPool[i].isBackgroundMusic)
            {
                soundPool[i].mute(enable);
            }
        }
    }

    public static void muteSound0(bool enable){
        // The saved toggle is inverted: muting stores 0 and unmuting stores 1, which
        // SoundEffect.play reads for each new sound.
        PreferenceManager.saveSoundToggle(enable == true ? 0 : 1);
        getIns().muteSound(enable);
    }

    public static void muteMusic0(bool enable){
        PreferenceManager.saveMusicToggle(enable == true ? 0 : 1);
        getIns().muteMusic(enable);
    }
}
