// Stands in for the UniGif library's UniGifTexture: plays an animated GIF on the object's
// texture. No GIF is decoded or drawn here; Play only records that it plays.
using UnityEngine;

public class UniGifTexture : MonoBehaviour
{
    public bool isPlaying;

    public void Play()
    {
        isPlaying = true;
    }
}
