/*
 * Runs an advertising settings panel. Button handlers set the ad type (ReklamTipi 1–4) and the
 * goal (Hedef 1–2), and Update copies both into the toggles every frame. Update also prices the
 * campaign as budget factor × type price × frequency factor. Choosing goal 1 forces the poster
 * type, locks the television toggle and hides TelevizyonReklami. Each handler plays the same click
 * sound through Source.
 */
using UnityEngine.UI;
using UnityEngine;
using TMPro;

public class ReklamPaneli : MonoBehaviour
{
    public Toggle PosterB, GazeteB, InternetB, TelevizyonB, IsciReklamiB, BilinirlikReklamiB;
    public GameObject ReklamlariBaslat, ReklamlariBitir;
    public bool ReklarlarVarMi;
    public int ReklamTipi, Hedef, maliyet, iscigelmehizi, populariteartisi;
    public AudioClip Anases;
    public AudioSource Source;
    public Dropdown Butce, Frekans, Ulke;
    public int frekansmaliyet, butcemaliyet, reklamtipimaliyet;
    public Text maliyetyazisi;
    public GameObject reklampaneli;
    public Image ReklamKalitePaneli;
    public Color Yesil, Kahverengi;
    public GameObject TelevizyonReklami;

    public GameObject Kamera;
    public Gorevler Gorevler; // Gorevler scriptine erişim

    void Start()
    {
        // Kamera must carry a Gorevler component; the reference is fetched once here.
        Gorevler = Kamera.GetComponent<Gorevler>();

        // Starts on the newspaper type, priced at 300.
        ReklamTipi = 2;
        // The goal starts at popularity; IsilaniT and BilinirlikilaniT switch it.
        Hedef = 2;
    }

    void Update()
    {

        // Runs before the factors below are refreshed, so it uses the previous frame's values; on
        // the first frame all three are 0, giving 0. Example: budget index 1, frequency index 2,
        // internet gives 2 × 750 × 3 = 4500.
        maliyet = butcemaliyet * reklamtipimaliyet * frekansmaliyet;


        #region Butçe Frekans Maliyetleri
        // Butçe
        if (Butce.value == 0)
        {
            // Dropdown indexes 0–2 map to factors 1–3; any other index keeps the last factor.
            butcemaliyet = 1;
        }

        if (Butce.value == 1)
        {
            butcemaliyet = 2;
        }

        if (Butce.value == 2)
        {
            butcemaliyet = 3;
        }

        // Frekans
        if (Frekans.value == 0)
        {
            frekansmaliyet = 1;
        }

        if (Frekans.value == 1)
        {
            frekansmaliyet = 2;
        }

        if (Frekans.value == 2)
        {
            frekansmaliyet = 3;
        }
        #endregion

        #region ReklamTipi

        // Poster
        if (ReklamTipi == 1)
        {
            // Setting isOn every frame keeps the toggles showing only the current type. A
            // ReklamTipi outside 1–4 clears all four toggles and keeps the old price.
            PosterB.isOn = true;

            reklamtipimaliyet = 500;
        }
        else
        {
            PosterB.isOn = false;
        }

        // Gazete
        if (ReklamTipi == 2)
        {
            GazeteB.isOn = true;

            reklamtipimaliyet = 300;
        }
        else
        {
            GazeteB.isOn = false;
        }

        // İnternet
        if (ReklamTipi == 3)
        {
            InternetB.isOn = true;

            reklamtipimaliyet = 750;

        }
        else
        {
            InternetB.isOn = false;
        }

        // Televizyon
        if (ReklamTipi == 4)
        {
            TelevizyonB.isOn = true;

            reklamtipimaliyet = 2500;
        }
        else
        {
            TelevizyonB.isOn = false;
        }
        #endregion

        #region HEDEF

        // İşcigelmehızını arttır
        if (Hedef == 1)
        {
            // Any Hedef other than 1, including 2, shows TelevizyonReklami.
            IsciReklamiB.isOn = true;
            TelevizyonReklami.SetActive(false);
        }
        else
        {
            IsciReklamiB.isOn = false;
            TelevizyonReklami.SetActive(true);
        }

        // Popülariteyi arttır
        if (Hedef == 2)
        {
            BilinirlikReklamiB.isOn = true;
        }
        else
        {
            BilinirlikReklamiB.isOn = false;
        }
        #endregion

    }


    public void PosterT()
    {
        ReklamTipi = 1;

        Source.PlayOneShot(Anases);
    }

    public void GazeteT()
    {
        ReklamTipi = 2;

        Source.PlayOneShot(Anases);
    }

    public void InternetT()
    {
        ReklamTipi = 3;

        Source.PlayOneShot(Anases);
    }

    public void TelevizyonT()
    {
        ReklamTipi = 4;

        Source.PlayOneShot(Anases);
    }

    public void IsilaniT()
    {
        Hedef = 1;

        Source.PlayOneShot(Anases);

        ReklamKalitePaneli.color = Kahverengi;

        // This goal also switches the type to poster and makes the television toggle unclickable.
        ReklamTipi = 1;

        TelevizyonB.interactable = false;
    }

    public void BilinirlikilaniT()
    {
        Hedef = 2;

        Source.PlayOneShot(Anases);

        ReklamKalitePaneli.color = Yesil;

        // Re-enables the television toggle but leaves ReklamTipi as it was.
        TelevizyonB.interactable = true;
    }

    public void ReklamPaneliAc()
    {
        reklampaneli.SetActive(true);

        Source.PlayOneShot(Anases);

    }

    public void ReklamPaneliKapat()
    {
        reklampaneli.SetActive(false);

        Source.PlayOneShot(Anases);
    }

    public void ReklamlarBaslasin()
    {
        // The start and stop buttons swap visibility, so only one is shown at a time.
        ReklarlarVarMi = true;

        ReklamlariBaslat.SetActive(false);

        ReklamlariBitir.SetActive(true);

        Source.PlayOneShot(Anases);
    }

    public void ReklamlarBitsin()
    {
        ReklarlarVarMi = false;

        ReklamlariBaslat.SetActive(true);

        ReklamlariBitir.SetActive(false);

        Source.PlayOneShot(Anases);
    }
}
