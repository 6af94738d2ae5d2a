// Stand-in for the video player component MovieTexturePlayer: plain state of the clip that it would play.
public class MovieTexturePlayer : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject SorumluOrgan;
    public bool isPlaying;
    public float time;

    public void Play() { isPlaying = true; }
    public void Stop() { isPlaying = false; }
    public void Restart() { time = 0; }
}
