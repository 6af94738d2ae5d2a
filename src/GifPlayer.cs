/*
 * Cycles a UI Image through GifImages: a coroutine steps GifInt every 0.3 real-time seconds, and
 * Update shows that sprite.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class GifPlayer : MonoBehaviour
{
    public int GifInt;
    public Sprite[] GifImages;
    public Image Image;
    void Start()
    {
        StartCoroutine(GifYolla());
    }

    // Update is called once per frame
    void Update()
    {
        Image.sprite = GifImages[GifInt];
    }

    IEnumerator GifYolla()
    {
        GifInt++;
        // Wraps to 0 after the last frame; the first step runs in Start, so frame 1 shows first.
        if(GifInt >= GifImages.Length)
        {
            GifInt = 0;
        }
        yield return new WaitForSecondsRealtime(0.3f);
        StartCoroutine(GifYolla());
    }
}
