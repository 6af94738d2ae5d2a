/*
 * Starts an economic crisis in a country from the GameStart list on "Olaylar" and shows a popup
 * about it. Each frame Update rewrites the popup for the country at CountryValue. Belirleyici at
 * 100 picks a random country. StartingCountryBelirleyici at 50 targets StartingCountry once. Okey
 * hides the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class EkonomikKriz : MonoBehaviour
{
    public Text Baslik;
    public Text Yazi;
    public int CountryValue;
    GameStart GS;
    public int Belirleyici;
    public GameObject EkonomikKrizObje;

    [Header("BENZIZLIK FIX - STARTING COUNTRY")]
    public int StartingCountry;
    public int StartingCountryBelirleyici;
    public bool StartingCountryEffected;
    void Start()
    {
        GS = GameObject.Find("Olaylar").GetComponent<GameStart>();
    }

    // Update is called once per frame
    void Update()
    {
        Baslik.text = "Economic Crisis in " + GS.Ulkeler[CountryValue].GetComponent<Ulke>().UlkeIsmi;
        Yazi.text = GS.Ulkeler[CountryValue].GetComponent<Ulke>().UlkeIsmi + "'s economy is suffering badly amid the country's political uncertainty. Investors have lost confidence, tourists are staying away and the lira is rapidly losing value. President hasn't grasped the severity of the situation.";

        if (Belirleyici == 100)
        {
            // Integer Random.Range excludes 31, giving 0 to 30; 25 gets up to two rerolls, so it
            // can still be picked on the third draw.
            CountryValue = Random.Range(0, 31);
            if (CountryValue == 25)
            {
                CountryValue = Random.Range(0, 31);
                if (CountryValue == 25)
                {
                    CountryValue = Random.Range(0, 31);
                }
            }
            // Moving off 100 makes the random crisis fire once, until something sets Belirleyici
            // back to 100.
            Belirleyici = 1111;
            KrizPatlakVerir();
        }
        if( (StartingCountryBelirleyici == 50) && (StartingCountryEffected == false))
        {
            CountryValue = StartingCountry;
            KrizPatlakVerir();
            StartingCountryEffected = true;
            StartingCountryBelirleyici = 1111;
        }
    }
    public void KrizPatlakVerir()
    {
        GS.Ulkeler[CountryValue].GetComponent<Ulke>().EkonomikKrizBool = true;
        // The crisis is stored on the country as the EkonomikKrizBool flag together with an
        // EkonomikKriz value of -0.1.
        GS.Ulkeler[CountryValue].GetComponent<Ulke>().EkonomikKriz = -0.1f;
        EkonomikKrizObje.SetActive(true);
    }
    public void Okey()
    {
        EkonomikKrizObje.SetActive(false);
        GS.Source.PlayOneShot(GS.Tiklama);
    }
}
