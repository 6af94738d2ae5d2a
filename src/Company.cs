/*
 * Holds the company's money and value and drives game speed. Each frame it checks for bankruptcy
 * and formats value and money as K, M or B text. It recomputes SirketDegeri from GameStart's
 * market share, image score and factory count. It maps ZamanHizi 0 to 5 onto Time.timeScale and
 * lights five indicator lamps. Durdur, Yavaslat and Hizlandir change ZamanHizi from buttons or F1
 * to F3, and Banking sets it to 0 to pause. Start must resolve the Kamera components before Update
 * reads them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Company : MonoBehaviour {

    public float SirketDegeri;
    public float Para;
    public Text ParaYazisi;

    public Button Pause;
    public Button Resume;
    public Button DResume;
    public Image ddresume;
    public Color Seffaf;
    public Color Siyah;

    public GameObject EkstraZaman;
    public GameObject yukariok;
    public GameObject asagiok;

    public AudioClip Tiklama;
    public AudioSource Source;

    public GameObject Kamera;
    public IcecekUretme icecek;
    public Banka banka;

    public int ParaInt;

    public int ZamanHizi;
    public Color Beyaz;
    public Color Sari;

    public Image O1;
    public Image O2;
    public Image O3;
    public Image O4;
    public Image O5;
    public Text T1;
    public Text T2;
    public Text T3;
    public Text T4;
    public Text T5;

    public Sprite ON1;
    public Sprite ON2;

    public float MarketingReputation;

    Arastirma arstrm;
    GameStart gs;
    FactoryInfo fi;

    public Text CompanyValue;
    void Start () {
        BS = Kamera.GetComponent<Basarimlar>();
        fi = Kamera.GetComponent<FactoryInfo>();
        gs = Kamera.GetComponent<GameStart>();
        arstrm = Kamera.GetComponent<Arastirma>();
        MarketingReputation = 1;
        icecek = Kamera.GetComponent<IcecekUretme>();
        banka = Kamera.GetComponent<Banka>();
    }
    public GameObject SirketBatti;

    public AnimGorev AG;
    Basarimlar BS;
    void Update () {

        // AG is fetched every frame from the first entry of GameStart.Ulkeler, so a changed X
        // object is picked up without a restart.
        AG = gs.Ulkeler[0].GetComponent<Ulke>().X.GetComponent<AnimGorev>();

        // The company is bankrupt when its debt exceeds its value, for example Para -150,000
        // against a value of 120,000. The panel hides again as soon as that stops holding.
        if (-Para > SirketDegeri && Para < 0)
        {
            ZamanHizi = 0;
            SirketBatti.SetActive(true);
        }
        else
        {
            SirketBatti.SetActive(false);
        }

        // The text uses last frame's SirketDegeri, because the new value is computed after this
        // block.
        if (SirketDegeri < 1000000)
        {
            CompanyValue.text = (SirketDegeri / 1000f).ToString("F0") + "K";
        }
        else if (SirketDegeri > 1000000000)
        {
            CompanyValue.text = (SirketDegeri / 1000000000).ToString("F1") + "B";
            // Mission 16 is only checked while the value is above one billion.
            if (AG.Level == 16)
            {
                BS.Mission16();
                AG.LevelAl();
            }
        }
        else
        {
            CompanyValue.text = (SirketDegeri / 1000000f).ToString("F1") + "M";
        }
        // Example: no market share, no image score and one factory give (0 × 1.5 + 1) × 2 × 3 × 5
        // × 4000 = 120,000, shown next frame as 120K.
        SirketDegeri = ((gs.PazarpayiYuzde * 1.5f) + 1) * 2 * (gs.CompanyImageYuzde + 3) * (gs.FabrikaSayisi + 4) * 4000;

        // Lamp n lights yellow when ZamanHizi is at least n, so speed 3 lights O1 to O3 and leaves
        // O4 and O5 white.
        if(ZamanHizi > 0)
        {
            O1.sprite = ON1;
            T1.color = Sari;
        }
        else
        {
            O1.sprite = ON2;
            T1.color = Beyaz;
        }

        if (ZamanHizi > 1)
        {
            O2.sprite = ON1;
            T2.color = Sari;
        }
        else
        {
            O2.sprite = ON2;
            T2.color = Beyaz;
        }

        if (ZamanHizi > 2)
        {
            O3.sprite = ON1;
            T3.color = Sari;
        }
        else
        {
            O3.sprite = ON2;
            T3.color = Beyaz;
        }

        if (ZamanHizi > 3)
        {
            O4.sprite = ON1;
            T4.color = Sari;
        }
        else
        {
            O4.sprite = ON2;
            T4.color = Beyaz;
        }

        if (ZamanHizi > 4)
        {
            O5.sprite = ON1;
            T5.color = Sari;
        }
        else
        {
            O5.sprite = ON2;
            T5.color = Beyaz;
        }

        // Speed rises by 0.2 per level, from 0 (frozen) to 1 (normal). Values outside 0 to 5 leave
        // Time.timeScale as it was.
        switch (ZamanHizi)
        {
            case 0:
                Time.timeScale = 0;
                break;
            
            case 1:
                Time.timeScale = 0.2f;
                break;
            
            case 2:
                Time.timeScale = 0.4f;
                break;

            case 3:
                Time.timeScale = 0.6f;
                break;

            case 4:
                Time.timeScale = 0.8f;
                break;

            case 5:
                Time.timeScale = 1;
                break;
        }
        

        if (Input.GetKeyDown(KeyCode.F1))
        {
            Durdur();
        }
        if (Input.GetKeyDown(KeyCode.F2))
        {
            Yavaslat();
        }
        if (Input.GetKeyDown(KeyCode.F3))
        {
            Hizlandir();
        }

        // The cast truncates toward zero, so 1234.9 gives 1234 and -1234.9 gives -1234.
        ParaInt = (int)Para;

        Kamera.GetComponent<zaman>().enabled = true;

        ddresume.color = DResume.image.color;

        // Examples: 250,000 shows as 250K, 2,345,678 as 2.35M and 12,345,678 as 12.3M.
        if(Para < 999999)
        {
            ParaYazisi.text = (Para / 1000f).ToString("F0") + "K"; 
        }

        if (Para > 999999 && Para < 9999999)
        {
            ParaYazisi.text = (Para / 1000000f).ToString("F2") + "M"; 
        }

        if (Para > 9999999)
        {
            ParaYazisi.text = (Para / 1000000f).ToString("F1") + "M"; 
        }
    }


    public void Durdur()
    {
        ZamanHizi = 0;
        Source.PlayOneShot(Tiklama);
    }

    public void Hizlandir()
    {
        // ZamanHizi is capped at 5, and the click still plays at the cap.
        if(ZamanHizi < 5)
        {
            ZamanHizi++;
        }
        Source.PlayOneShot(Tiklama);
    }

    public void Yavaslat()
    {
        // ZamanHizi is floored at 0, which is a full pause; the click still plays.
        if (ZamanHizi > 0)
        {
            ZamanHizi--;
        }
        Source.PlayOneShot(Tiklama);
    }
}
