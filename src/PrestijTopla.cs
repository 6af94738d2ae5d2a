/*
 * A clickable token that adds prestige to one country and then destroys itself. Update scales it
 * by Boyut, which hovering raises by 0.2, and drains its life Can by Arastirma's eksi each second,
 * destroying it once Can drops below zero. A click, or ResearchMarketing1 being set, runs
 * OnMouseUp: it plays Arastirma's sound, adds prestige to the country that anadil indexes in
 * GS.Ulkeler, and destroys the token.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class PrestijTopla : MonoBehaviour
{
    public float Boyut;
    public GameObject Kamera;
    public Arastirma Arastirmaq;
    public GameStart GS;
    public float Can;
    public int bonus;
    public int anadil;

    ReklamPaneli Reklam;

    public bool ResearchMarketing1;

    
    void Start()
    {
        // With eksi 0.5, a life of 1 lasts 2 seconds.
        Can = 1;
        Kamera = GameObject.Find("Olaylar");
        GS = Kamera.GetComponent<GameStart>();
        Arastirmaq = Kamera.GetComponent<Arastirma>();
        Reklam = Kamera.GetComponent<ReklamPaneli>();
    }
    void Update()
    {       
        if(name == "PazarPayi(Clone)")
        {
            // For a clone with this name, Can is reset every frame, so it expires only if one
            // frame's drain exceeds 10.
            Can = 10;
        }

        transform.localScale = new Vector3(Boyut, Boyut, Boyut);
        Kamera = GameObject.Find("Olaylar");
        Arastirmaq = Kamera.GetComponent<Arastirma>();

        Can -= Arastirmaq.eksi * Time.deltaTime;
        if (Can < 0)
        {
            Destroy(gameObject);
        }

        if (ResearchMarketing1)
        {
            OnMouseUp();
        }
    }
    void OnMouseEnter()
    {
        Boyut = Boyut + 0.2f;
    }
    void OnMouseExit()
    {
        Boyut = Boyut - 0.2f;
    }
    public void OnMouseUp()
    {
        Arastirmaq.SesCikarUlan();
        // Gain is 0.42/Nufus*100 of country anadil; a Nufus of 50 gives 0.84. Zero Nufus divides
        // by zero.
        GS.Ulkeler[anadil].GetComponent<Ulke>().Prestij = GS.Ulkeler[anadil].GetComponent<Ulke>().Prestij + 0.42f / (GS.Ulkeler[anadil].GetComponent<Ulke>().Nufus) * 100;
        Destroy(gameObject);
    }
}
