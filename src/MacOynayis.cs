/*
 * Simulates a short football match with a bet on its result. A coroutine rerolls an attack value
 * once a second. Update turns rolls in either team's goal zone into goals, advances the clock at
 * three match minutes per real second, and ends the match after minute 92. When the chosen outcome
 * happened, it enables the payout button. MaciBaslat takes the stake from company money, ParayiAl
 * pays odds times stake, and MaciDegistir resets for a new pair of teams.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MacOynayis : MonoBehaviour
{
    public int ATakimiGol;
    public int BTakimiGol;
    public float ATakimiGuc;
    public float BTakimiGuc;
    public float Kazanc;
    public float Oran;
    public int Tahmin;
    public string TakimA;
    public string TakimB;
    public Text Skor;
    public Text DakikaT;
    public Text KazancT;
    public Text TahminT;
    public Text Atakimi;
    public Text BTakimi;
    public Text BultenTakimA;
    public Text BultenTakimB;
    public float Dakika;
    public GameObject Kamera;
    public GameObject Gol;
    public bool MacBasladi;
    public bool MacBitti;
    public bool ParaCekildi;
    public GameObject MaciBaslatB;
    public GameObject Ses;
    public InputField KuponMiktari;
    public Button TahminButonu;
    public float oran0;
    public float oran1;
    public float oran2;
    public float Atak;
    public Button ParayıCek;
    public string[] takımlara;
    public string[] takımlarb;
    public AudioClip Anases;
    public AudioClip GolSesi;
    public AudioClip Santra;
    public AudioClip ParaSesi;
    public AudioSource Source;
    public float gun;
    public zaman zaman;
    public GameObject Iddaa;
    public Company sirket;
    // Start is called before the first frame update
    void Start()
    {
        zaman = Kamera.GetComponent<zaman>();
        sirket = Kamera.GetComponent<Company>();
        // Integer Range excludes 5, so both name arrays need at least five entries.
        TakimA = takımlara[Random.Range(0, 5)];
        TakimB = takımlarb[Random.Range(0, 5)];
        StartCoroutine("Bekleyis");
    }
    IEnumerator Bekleyis()
    {
        while (true)
        {
            Atak = Random.Range(0f, 100f);
            yield return new WaitForSeconds(1);
            // Hiding the goal banner here means it shows for at most about one second.
            Gol.SetActive(false);

        }
    }
    // Update is called once per frame
    void Update()
    {
        // Iddaa in a condition is Unity's object existence test: while it exists, the zaman
        // component on Kamera is disabled.
        if (Iddaa)
        {
            Kamera.GetComponent<zaman>().enabled = false;
        }
        else
        {
            Kamera.GetComponent<zaman>().enabled = true;

        }


        BultenTakimA.text = TakimA.ToString();
        BultenTakimB.text = TakimB.ToString();

        // 0 bets on a draw, 1 on team A, 2 on team B, matching the payout checks at the end of
        // Update.
        switch (Tahmin)
        {
            case 0: Oran = oran0; TahminT.text = "BET : ES0"; break;
            case 1: Oran = oran1; TahminT.text = "BET : ES1"; break;
            case 2: Oran = oran2; TahminT.text = "BET : ES2"; break;
        }
        Atakimi.text = TakimA;
        BTakimi.text = TakimB;
        // Payout preview = odds × stake; an empty or non-numeric stake counts as 0.
        int.TryParse(KuponMiktari.text, out int kupon);
        Kazanc = Oran * kupon;
        KazancT.text = Kazanc + "$";

        // Forced to 1 every frame while this object is active; MaciKapat sets 0 only as it
        // deactivates the object.
        Time.timeScale = 1;
        Skor.text = ATakimiGol + "-" + BTakimiGol;
        if (MacBasladi)
        {
            // At three match minutes per real second, the match passes minute 92 after about 31
            // seconds.
            Dakika += 3 * Time.deltaTime;
        }

        // A scores when the roll lands in the top ATakimiGuc/20 of the 0..100 range; with strength
        // 200 that means rolls of 90 or more, about 10%.
        if (MacBasladi && Atak >= 100 - ATakimiGuc / 20)
        {
            ATakimiGol += 1;
            Gol.SetActive(true);
            Source.PlayOneShot(GolSesi);
            // Resetting to 40..49 stays outside both goal zones for strengths below 800, so one
            // roll gives at most one goal until the next reroll.
            Atak = Random.Range(40, 50);

        }
        if (MacBasladi && Atak <= BTakimiGuc / 20)
        {
            BTakimiGol += 1;
            Gol.SetActive(true);
            Source.PlayOneShot(GolSesi);
            Atak = Random.Range(40, 50);
        }
        // Ends the match after minute 92 and clamps Dakika, so this block runs once.
        if (Dakika > 92)
        {
            zaman.saat = 25;
            MacBasladi = false;
            MacBitti = true;
            Ses.SetActive(false);
            Source.PlayOneShot(Santra);
            StopCoroutine("Bekleyis");
            DakikaT.text = "FT";
            Dakika = 92;
        }
        if (Dakika > 90)
        {
            DakikaT.text = "FT";
        }
        else
        {
            DakikaT.text = Dakika.ToString();
        }
        // ParaCekildi keeps the button from re-enabling after the winnings were taken.
        if (MacBitti && Tahmin == 0 && ATakimiGol == BTakimiGol && ParaCekildi == false)
        {
            ParayıCek.interactable = true;
        }
        if (MacBitti && Tahmin == 1 && ATakimiGol > BTakimiGol && ParaCekildi == false)
        {
            ParayıCek.interactable = true;
        }
        if (MacBitti && Tahmin == 2 && ATakimiGol < BTakimiGol && ParaCekildi == false)
        {

            ParayıCek.interactable = true;
        }

    }
    public void MaciBaslat()
    {
        MacBitti = false;
        MacBasladi = true;
        ParaCekildi = false;
        MaciBaslatB.SetActive(false);
        KuponMiktari.enabled = false;
        TahminButonu.enabled = false;
        // The stake field stays disabled until the match ends, so ParayiAl reads the same amount
        // back; an empty or non-numeric field stakes 0.
        int.TryParse(KuponMiktari.text, out int kupon);
        Kamera.GetComponent<Company>().Para -= kupon;
        Source.PlayOneShot(Santra);
        Ses.SetActive(true);
    }
    /// <summary>
    /// Cycles the bet 0 → 1 → 2 → 0.
    /// </summary>
    public void TahminDegistir()
    {
        if (Tahmin == 2)
        {
            Tahmin = 0;
            Source.PlayOneShot(Anases);
        }
        else
        {
            Tahmin += 1;
            Source.PlayOneShot(Anases);
        }

    }
    public void ParayiAl()
    {
        int.TryParse(KuponMiktari.text, out int kupon);
        Kamera.GetComponent<Company>().Para += Oran * kupon;
        ParaCekildi = true;
        ParayıCek.interactable = false;
        Source.PlayOneShot(ParaSesi);

    }
    public void MaciKapat()
    {
        if (!MacBasladi)
        {
            Source.PlayOneShot(Anases);
            gameObject.SetActive(false);
            Time.timeScale = 0;
        }
    }
    public void MaciAc()
    {
        gameObject.SetActive(true);
        StartCoroutine("Bekleyis");
        Source.PlayOneShot(Anases);


    }
    /// <summary>
    /// Works only after full time: marks money as collected, reruns Start to pick new teams and
    /// restart the roll coroutine, and clears score and clock.
    /// </summary>
    public void MaciDegistir()
    {
        if (MacBitti)
        {
            ParaCekildi = true;
            Start();
            Dakika = 0;
            MaciBaslatB.SetActive(true);
            ATakimiGol = 0;
            BTakimiGol = 0;
            MacBitti = false;
            TahminButonu.enabled = true;
            KuponMiktari.enabled = true;
            ParayıCek.interactable = false;
        }
    }
}
