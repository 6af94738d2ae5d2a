using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MusicPlayer : MonoBehaviour
{
    public AudioSource MpPlayer;
    public AudioClip[] Clips;
    public int ClipInt;
    public AudioClip MainTheme;
    // Start is called before the first frame update
    void Start()
    {
        MpPlayer = gameObject.GetComponent<AudioSource>();
        MpPlayer.clip = Clips[ClipInt];
        MpPlayer.Play();
        MpPlayer.loop = false;
        StartCoroutine(WaitForTrackToEnd());
    }

    // Update is called once per frame
    void Update()
    {
        MpPlayer = gameObject.GetComponent<AudioSource>();
        MpPlayer.clip = Clips[ClipInt];
    }

    /// <summary>
    /// Polls every 2 seconds, so a stopped track is noticed up to 2 seconds late; then plays the
    /// next clip and waits for it in turn.
    /// </summary>
    IEnumerator WaitForTrackToEnd()
    {
        while (MpPlayer.isPlaying)
        {
            yield return new WaitForSeconds(2f);
        }
        // Wraps to the first clip after the last. With 3 clips the order is 0, 1, 2, 0.
        if (ClipInt < Clips.Length - 1)
        {
            ClipInt++;
        }
        else
        {
            ClipInt = 0;
        }
        MpPlayer.loop = false;
        MpPlayer.clip = Clips[ClipInt];
        MpPlayer.Play();
        StartCoroutine(WaitForTrackToEnd());
    }
}
