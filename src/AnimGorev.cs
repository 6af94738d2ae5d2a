/*
 * Shows the current mission number and description in the language set on the Diller component of
 * the "Demo" object. Start calls LevelAl once; each later call plays the Animator "Play" trigger
 * and a one-shot sound, advances the counter and rewrites both texts. At 17 the object is
 * deactivated and both texts read "Perfect".
 */
using TMPro;
using UnityEngine;

public class AnimGorev : MonoBehaviour
{
    public Animation Anim;
    public GameObject Kamera;
    ReklamKodu RK;
    Diller DL;
    public int Level;
    public TextMeshProUGUI LevelText;
    public TextMeshProUGUI LevelAciklamaText;
    public string[] TurkceLevelStringler;
    public string[] IngilizceLevelStringler;
    public string[] FransizcaLevelStringler;
    public AudioSource Kaynak;
    public AudioClip SesGorev;
    // Start is called before the first frame update
    void Start()
    {
        Kamera = GameObject.Find("Demo");
        DL = Kamera.GetComponent<Diller>();
        LevelAl();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void LevelAl()
    {
        // While Level is still 0 the animation and sound are skipped, so the first call from Start
        // only sets the texts.
        if (Level > 0)
        {
            PlayVideo();
            Kaynak.PlayOneShot(SesGorev);
        }


        // Incremented before indexing, so each string array needs at least Level entries; e.g.
        // Level 0 becomes 1 and shows entry 0.
        Level++;
        switch (DL.Dil)
        {
            case 0:
                LevelText.text = "Mission " + Level;
                LevelAciklamaText.text = IngilizceLevelStringler[Level - 1];
                break;
            case 1:
                LevelText.text = "Görev " + Level;
                LevelAciklamaText.text = TurkceLevelStringler[Level - 1];
                break;
            case 2:
                LevelText.text = "Aufgabe " + Level;
                LevelAciklamaText.text = IngilizceLevelStringler[Level - 1];
                break;
            case 3:
                LevelText.text = "Tâche " + Level;
                LevelAciklamaText.text = FransizcaLevelStringler[Level - 1];
                break;
        }


        if (Level == 17)
        {
            gameObject.SetActive(false);
            LevelText.text = "Perfect";
            LevelAciklamaText.text = "Perfect";
        }
    }
    public void PlayVideo()
    {
        gameObject.GetComponent<Animator>().SetTrigger("Play");
    }
}
