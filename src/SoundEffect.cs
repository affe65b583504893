/*
 * Wraps one pooled AudioSource: the pool calls obtain to take it, play assigns a clip and mutes it
 * according to the saved music or sound toggle, and release frees it again. Non-looping clips
 * release themselves after the clip's length; looping clips stay taken until release is called.
 */
using UnityEngine;

public class SoundEffect : MonoBehaviour
{
    [Header("Dùng để optimize code.")]
    public Transform myTransform;
    [Header("Dùng để optimize code.")]
    public AudioSource audioSource;
    [Header("Chỉ dùng cho object pooling.")]
    [SerializeField]
    private bool available = true;
    public bool isBackgroundMusic;

    /// <summary>
    /// Called automaticly by object pooling.
    /// </summary>
    public void obtain()
    {
        this.available = false;
        // Filled lazily so pooled copies work even when the prefab leaves myTransform empty.
        if (myTransform == null)
        {
            myTransform = this.transform;
        }
    }

    /// <summary>
    /// Called manualy, when you want to play audio clip.
    /// </summary>
    /// <param name="clip">Clip.</param>
    /// <param name="loop">If set to <c>true</c> loop.</param>
    public void play(AudioClip clip, bool loop = false, bool _isBackgroundMusic = false)
    {
        this.isBackgroundMusic = _isBackgroundMusic;
        audioSource.clip = clip;
        // A saved toggle of 0 means off, as written by SoundEffectController.muteSound0 and
        // muteMusic0.
        if (PreferenceManager.getMusicToggle() == 0 && _isBackgroundMusic){
            mute(true);
        }else if (PreferenceManager.getSoundToggle() == 0 && !_isBackgroundMusic){
            mute(true);
        }else{
            mute(false);
        }

        if (loop)
        {
            // Looping sounds play through the source's own clip so the loop flag applies; one-shot
            // sounds use PlayOneShot.
            if (!audioSource.isPlaying)
            {
                audioSource.Play();
            }
            audioSource.loop = true;
        }
        else
        {
            audioSource.PlayOneShot(clip);
        }
        if (!loop)
        {
            // Release sound after done, fore safety.
            CancelInvoke("release");
            // Any earlier release timer is cancelled first so a reused source is not freed by a
            // timer left over from its previous clip.
            Invoke("release", clip.length);
        }
    }

    public void release()
    {
        this.available = true;
        audioSource.clip = null;
        audioSource.loop = false;
    }

    public bool isAvailable()
    {
        return this.available;
    }

    public void mute(bool enable){
        audioSource.mute = enable;
    }
}
