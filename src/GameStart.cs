/*
 * Runs the new-company setup screen and then acts as the hub that opens and closes the game's
 * panels. Start freezes time, hides the in-game UI and shows the creation screen. Every frame,
 * Update copies the chosen name, logo, portrait and flag onto the business card and in-game
 * images, maps the flag selector to a starting country, runs the scripted first days of January
 * 1970, and recomputes the factory and known-population figures. OyunaBasla confirms the setup: on
 * a fresh game (SaveLoadBool2 equal to 0) it seeds the starting factory and optional random
 * country stats, then reveals the game UI. During play, PanelAc, UlkeAc, UlkeAcmayiAc and
 * SirketObjeAc each call Close first, which resets every panel, and then turn the factory icon
 * colliders off while AcikMi marks a panel as open. All of these rely on the components that Start
 * fetches from Kamera, so Start has to run before any UI callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameStart : MonoBehaviour {

    public GameObject CreateCompany;
    public GameObject SelectFlag;
    public GameObject CreateLogo;
    public GameObject Logoluk;
    public GameObject Ustmenu;
    public GameObject Zaman;
    public InputField sirketismigir;
    public Text sirketismitext;
    /// <summary>
    /// Overwritten every frame in Update from sirketismigir, so setting it directly has no lasting
    /// effect; the card's link texts are built from it.
    /// </summary>
    public string sirketismi;

    public bool Dondurdun;

    public AudioClip Tiklama;
    public AudioClip Hata;
    public AudioSource Source;

    public GameObject ArastirmaP;
    public GameObject FabrikaP;
    public GameObject ReklamP;
    public GameObject icecekuretmeP;
    public GameObject icecekdetayP;
    public GameObject BankaP;
    public GameObject DepoP;
    public GameObject IddaaP;

    /// <summary>
    /// Sum of every country's Nufus, set by UlkelerDunyaNufusu; it is the divisor for the
    /// known-population, market-share and image percentages.
    /// </summary>
    public float DunyaNufusu;
    /// <summary>
    /// Percentage recomputed at the end of each Update; read by the mission 15 check and the
    /// world-percentage label.
    /// </summary>
    public float DunyaNufusuBilinen;
    public Text DunyaYuzdesiText;
    public bool YuzdeHigh;
    public Image DunyaYuzdesiImage;

    public GameObject YokOlacaklar;
    public GameObject YokOlacaklar2;
    public GameObject StaticsP;

    public GameObject MainCamera;
    public GameObject Kamera;
    public Company Sirket;
    public GameObject GozlereInenPerde;

    public GameObject UlkeUlkeReklam;
    public InputField OyuncuIsmi;
    public GameObject SirketObje;
    public Text OyuncuIsmiVol123;
    public GameObject[] Ulkeler;
    public GameObject[] Fabrikalar;
    /// <summary>
    /// Country index read by UlkeAc and UlkeAcmayiAc; this class never writes it.
    /// </summary>
    public int SeciliUlkeNo;
    /// <summary>
    /// FabrikaPuani and FabrikaSayisi are reset and rebuilt every frame by FabrikaPuaniHesaplama.
    /// </summary>
    public int FabrikaPuani;
    public int FabrikaSayisi;
    public Text FabrikaSayisiText;
    public float BilinenNufus;

    /// <summary>
    /// Cycles through 0–7 via FotoArtir and FotoAzalt and indexes whichever portrait array Cinsiyet
    /// selects, so both arrays need at least 8 sprites.
    /// </summary>
    public int PatronResmiInt;
    public Image PatronResmi;
    /// <summary>
    /// 1 selects PatronResimleriErkek and any other value selects PatronResimleriKadin; Erkek
    /// writes 1 and Kadin writes 2.
    /// </summary>
    public int Cinsiyet = 1;
    public Sprite[] PatronResimleriErkek;
    public Sprite[] PatronResimleriKadin;

    /// <summary>
    /// Wraps through 0–23 via LogoArtir and LogoAzalt, so Logolar needs at least 24 sprites.
    /// </summary>
    public int LogoInt;
    public Image LogoSec;
    public Sprite[] Logolar;

    /// <summary>
    /// Flag selector index, kept within 0–28 with 21 skipped by UlkeArtir and UlkeAzalt; Start sets
    /// it to 26.
    /// </summary>
    public int BayrakInt;
    public Image BayrakSec;
    public Image OyunIcıLogo;
    private zaman zamankodu;
    public Sprite[] Bayraklar;
    public Text UlkeText;
    public Text UlkeText2;

    public Text KartSirketIsmi;
    public Image KartLogo;
    public Image OyuncuResmiKart;
    public Text KartLink1;
    public Text KartLink2;
    public Text OyuncuKartIsmi;

    /// <summary>
    /// The BoxColliders on these icons are turned off whenever a panel opens and back on when Close
    /// finds no country sub-panel open.
    /// </summary>
    public GameObject[] FabrikaIkonlari;

    public Toggle GercekciEkonomi;

    public GameObject UlkelerGO;
    public GameObject[] TarimSec;
    public GameObject[] TarimGO;
    public GameObject[] MeyveGO;
    public GameObject TarimPanelleriObje;

    public GameObject FabrikalarTekG;
    /// <summary>
    /// Map mode: UlkelerVoid writes 0, TarimVoid writes 1 and ReklamlarVoid writes 2; keys 8 and 9
    /// set 0 and 1 without changing the button sprites.
    /// </summary>
    public int haritamodu;
    void Start()
    {
        // ES VERSİYON TESPİT
        if (PlayerPrefs.GetInt("YeniSaveSistemi") < 500)
        {
        }
        else
        {
            PlayerPrefs.SetInt("YeniSaveSistemi", 700);
        }

        // Every later method uses these component references, so each of them must exist on
        // Kamera.
        EK = Kamera.GetComponent<EkonomikKriz>();
        BS = Kamera.GetComponent<Basarimlar>();
        YeniBasliyor = true;
        OD = Kamera.GetComponent<OyunuDurdur>();
        // Restores the saved volume sliders; a missing key gives 0.
        OD.SliderMuzik.value = PlayerPrefs.GetFloat("Müzik");
        OD.SliderSes.value = PlayerPrefs.GetFloat("Ses");
        AR = Kamera.GetComponent<AylıkRapor>();
        upk = Kamera.GetComponent<UlkePaneliKodu>();
        zamankodu = Kamera.GetComponent<zaman>();
        FabrikalarVoid();
        arastirma = Kamera.GetComponent<Arastirma>();
        TarimPanelleriObje.SetActive(false);

        YokOlacaklar.SetActive(false);
        YokOlacaklar2.SetActive(false);

        CreateCompany.SetActive(true);
        Ustmenu.SetActive(false);
        Zaman.SetActive(false);

        Sirket = Kamera.GetComponent<Company>();

        // Turning off camera movement and setting the time speed to 0 keep the world frozen while
        // the creation screen is shown.
        MainCamera.GetComponent<CameraMovement>().enabled = false;
        Sirket.ZamanHizi = 0;

        UlkelerGO.SetActive(true);
        // Default flag 26, which the switch in Update maps to the USA label and StartingCountry
        // 29.
        BayrakInt = 26;

        FabrikalarTekG.SetActive(true);

        // On a fresh game the icon colliders stay off until OyunaBasla turns them back on.
        if (PlayerPrefs.GetInt("SaveLoadBool2") == 0)
        {
            for (int i = 0; i < FabrikaIkonlari.Length; i++)
            {
                FabrikaIkonlari[i].GetComponent<BoxCollider>().enabled = false;
            }
        }
        // OyunaBasla, RaporuKapat and the day-5 block in Update write the same saat value of 25.
        zamankodu.saat = 25;

    }

    /// <summary>
    /// This class only ever writes 0 to Yaa, and FabrikalarVoid restores the blue sprite only when
    /// it reads 1.
    /// </summary>
    public int Yaa;

    void Update()
    {
        // While the advertising panel is active, the country management panel is forced off every
        // frame.
        if (ReklamP.activeSelf == true)
        {
            UlkePaneliYonetimi.SetActive(false);
        }

        // AG is looked up again every frame from the first country's X object before the mission
        // checks.
        AG = Ulkeler[0].GetComponent<Ulke>().X.GetComponent<AnimGorev>();

        // PazarpayiYuzde comes from UlkelerPazarPayi. Once it reaches 10, Mission13 is called
        // every frame, and the level advances only while AG sits at level 13.
        if (AG.Level == 13 && PazarpayiYuzde >= 10)
        {
            AG.LevelAl();
            BS.Mission13();
        } else if (PazarpayiYuzde >= 10)
        {
            BS.Mission13();
        }

        // As above: Mission15 is called every frame while the known population is at or above 50
        // percent, and the level advances only from level 15.
        if (DunyaNufusuBilinen >= 50)
        {
            if (AG.Level == 15)
            {
                AG.LevelAl();
            }
            
            BS.Mission15();
        }

        // The load button is enabled as soon as any one of the three year keys holds a nonzero
        // value.
        if (PlayerPrefs.GetInt("Yil1") == 0 && PlayerPrefs.GetInt("Yil2") == 0 && PlayerPrefs.GetInt("Yil3") == 0)
        {
            LoadButton.interactable = false;
        }
        else
        {
            LoadButton.interactable = true;
        }

        // ZorlukTipi follows the dropdown index every frame, so OyunaBasla reads the current
        // choice.
        ZorlukTipi = ZTDD.value;

        // On days 1–4 of January 1970 the time speed is 5. Day 5 matches both blocks below, which
        // set the speed back to 0 and reset saat.
        if (zamankodu.gun == 1 && zamankodu.yil == 1970 && zamankodu.ay == 1 || zamankodu.gun == 2 && zamankodu.yil == 1970 && zamankodu.ay == 1 || zamankodu.gun == 3 && zamankodu.yil == 1970 && zamankodu.ay == 1 || zamankodu.gun == 4 && zamankodu.yil == 1970 && zamankodu.ay == 1)
        {
            Sirket.ZamanHizi = 5;
        }

        if (zamankodu.gun == 5 && zamankodu.yil == 1970 && zamankodu.ay == 1)
        {
            Sirket.ZamanHizi = 0;
            zamankodu.saat = 25;
        }

        // These assignments repeat on every frame that the date stays at day 5: money is set to
        // 400 and each country's demand to 1.
        if (zamankodu.gun == 5 && zamankodu.yil == 1970 && zamankodu.ay == 1)
        {
            Sirket.Para = 400;

            for (int i = 0; i < Ulkeler.Length; i++)
            {
                // Index 25 is skipped by jumping straight to 26. This means Ulkeler must have more
                // than 26 entries, or Ulkeler[26] is read out of range.
                if (i == 25)
                {
                    i = 26;
                }
                Ulkeler[i].GetComponent<Ulke>().UlkeninTalebi = 1;
            }
        }

        // Unlike UlkelerVoid and TarimVoid, these keys change the mode without updating the button
        // sprites.
        if (Input.GetKeyDown(KeyCode.Alpha8))
        {
            haritamodu = 0;
        }
        if (Input.GetKeyDown(KeyCode.Alpha9))
        {
            haritamodu = 1;
        }

        if (ArastirmaP.activeSelf == true)
        {
            YokOlacaklar2.SetActive(false);
        }

        // Values above 10 show no decimals, so 37.6 displays as "%38". Values of 10 or below keep
        // one decimal: 4.26 shows "%4.3" and exactly 10 shows "%10.0". The separator follows the
        // current culture.
        if (DunyaNufusuBilinen > 10)
        {
            DunyaYuzdesiText.text = "%" + DunyaNufusuBilinen.ToString("F0");
        }
        else
        {
            DunyaYuzdesiText.text = "%" + DunyaNufusuBilinen.ToString("F1");
        }

        sirketismi = sirketismigir.text;
        sirketismitext.text = sirketismi;

        OyunIcıLogo.sprite = KartLogo.sprite;

        OyuncuKartIsmi.text = OyuncuIsmi.text;
        // PatronResmi is assigned near the end of Update, so the card portrait shows the previous
        // frame's choice.
        OyuncuResmiKart.sprite = PatronResmi.sprite;

        KartLogo.sprite = LogoSec.sprite;
        KartSirketIsmi.text = sirketismigir.text;

        // UlkeText is copied before the switch below rewrites it, so UlkeText2 lags the selector
        // by one frame.
        UlkeText2.text = UlkeText.text;

        KartLink1.text = "www." + sirketismi.ToLower() + ".com";
        KartLink2.text = "contact@" + sirketismi.ToLower() + ".com";

        // BayrakInt is the flag index and EK.StartingCountry is the country's index in a separate
        // ordering, so the two numbers differ. Case 21 sets nothing, and case 25 is Germany again.
        // This switch runs every frame, so the label follows the selector live.
        switch (BayrakInt)
        {
            case 0: 
                UlkeText.text = "Austria";
                EK.StartingCountry = 11;
                break;
            case 1:
                UlkeText.text = "Belgium";
                EK.StartingCountry = 19;
                break;
            case 2:
                UlkeText.text = "Bulgaria";
                EK.StartingCountry = 1;
                break;
            case 3:
                UlkeText.text = "Czechoslovakia";
                EK.StartingCountry = 12;
                break;
            case 4:
                UlkeText.text = "Denmark";
                EK.StartingCountry = 15;
                break;
            case 5:
                UlkeText.text = "France";
                EK.StartingCountry = 20;
                break;
            case 6:
                UlkeText.text = "Germany";
                EK.StartingCountry = 14;
                break;
            case 7:
                UlkeText.text = "Greece";
                EK.StartingCountry = 2;
                break;
            case 8:
                UlkeText.text = "Hungary";
                EK.StartingCountry = 10;
                break;
            case 9:
                UlkeText.text = "Ireland";
                EK.StartingCountry = 24;
                break;
            case 10:
                UlkeText.text = "Italy";
                EK.StartingCountry = 17;
                break;
            case 11:
                UlkeText.text = "Netherlands";
                EK.StartingCountry = 18;
                break;
            case 12:
                UlkeText.text = "Norway";
                EK.StartingCountry = 8;
                break;
            case 13:
                UlkeText.text = "Poland";
                EK.StartingCountry = 13;
                break;
            case 14:
                UlkeText.text = "Portugal";
                EK.StartingCountry = 21;
                break;
            case 15:
                UlkeText.text = "Romania";
                EK.StartingCountry = 5;
                break;
            case 16:
                UlkeText.text = "USSR";
                EK.StartingCountry = 6;
                break;
            case 17:
                UlkeText.text = "Spain";
                EK.StartingCountry = 22;
                break;
            case 18:
                UlkeText.text = "Sweden";
                EK.StartingCountry = 9;
                break;
            case 19:
                UlkeText.text = "Switzerland";
                EK.StartingCountry = 16;
                break;
            case 20:
                UlkeText.text = "Turkey";
                EK.StartingCountry = 0;
                break;
            case 21:
                break;
            case 22:
                UlkeText.text = "United Kingdom";
                EK.StartingCountry = 23;
                break;
            case 23:
                UlkeText.text = "Yugoslavia";
                EK.StartingCountry = 4;
                break;
            case 24:
                UlkeText.text = "Finland";
                EK.StartingCountry = 7;
                break;
            case 25:
                UlkeText.text = "Germany";
                EK.StartingCountry = 14;
                break;
            case 26:
                UlkeText.text = "USA";
                EK.StartingCountry = 29;
                break;
            case 27:
                UlkeText.text = "Canada";
                EK.StartingCountry = 30;
                break;
            case 28:
                UlkeText.text = "Mexico";
                EK.StartingCountry = 31;
                break;

        }

        // The selectors keep BayrakInt within 0–28, so Bayraklar needs at least 29 sprites; 45 is
        // the single value that leaves BayrakSec unchanged.
        if (BayrakInt != 45)
        {
            BayrakSec.sprite = Bayraklar[BayrakInt];
        }

        LogoSec.sprite = Logolar[LogoInt];
        if (Cinsiyet == 1)
        {
            PatronResmi.sprite = PatronResimleriErkek[PatronResmiInt];
        }
        else
        {
            PatronResmi.sprite = PatronResimleriKadin[PatronResmiInt];
        }

        // Recomputed every frame, so the label below shows live totals, for example "3/61" with
        // three counted factories out of 61 entries.
        FabrikaPuaniHesaplama();

        FabrikaSayisiText.text = FabrikaSayisi + "/" + Fabrikalar.Length;

        // BilinenNufus is used here as a percentage of world population. For example, a known
        // population of 30 out of 120 gives 25. With DunyaNufusu still 0 the result is NaN, and
        // the threshold checks above then fail silently.
        DunyaNufusuBilinen = BilinenNufus / DunyaNufusu * 100;
    }

    public GameObject Sirket2;
    public GameObject Sirket3;
    public GameObject Sirket4;

    public int ZorlukTipi = 0;
    public Dropdown ZTDD;
    public Toggle Helper;
    
    public void OyunaBasla()
    {
       

        // Same saat value that Start writes; see the note there.
        zamankodu.saat = 25;

        // The tutorial appears only on a fresh game with its toggle on; a loaded game always hides
        // it.
        if (PlayerPrefs.GetInt("SaveLoadBool2") == 0)
        {
            TutorialGO.SetActive(TutorialT.isOn);
        }
        else
        {
            TutorialGO.SetActive(false);
        }

        if (PlayerPrefs.GetInt("SaveLoadBool2") == 0)
        {
            if (TutorialT.isOn)
            {
                // GameObject.Find returns null when no active object named "Olaylar" exists; this
                // call and the other lookups by that name need it in the scene.
                GameObject.Find("Olaylar").GetComponent<Tutorial>().TutorialInt = 0;
            }

            // Each country except index 25 is refreshed before the starting factory is chosen,
            // using the same skip rule as in Update.
            for (int i = 0; i < Ulkeler.Length; i++)
            {
                if (i == 25)
                {
                    i = 26;
                }
                Ulkeler[i].GetComponent<Ulke>().KesinlikleOyledir();

            }

            // The chosen flag's starting factory gets level 3 − ZorlukTipi, so dropdown index 0
            // gives 3, 1 gives 2 and 2 gives 1. Factory indices follow their own order: flag 20
            // uses Fabrikalar[1], and flags 6 and 25 use different factories (18 and 17). Flags
            // outside 0–28 set no factory. Case 21 is never reached from the selectors, which skip
            // it.
            switch (BayrakInt)
            {
                // AVUSTURYA
                case 0:
                    Fabrikalar[8].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // BELÇİKA
                case 1:
                    Fabrikalar[16].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;

                // BULGARİSTAN
                case 2:
                    Fabrikalar[4].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;

                // CEKOSLOVAKYA
                case 3:
                    Fabrikalar[10].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;

                // DANİMARKA
                case 4:
                    Fabrikalar[44].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;

                // FRANSA
                case 5:
                    Fabrikalar[21].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                //ALMANYA
                case 6:
                    Fabrikalar[18].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // YUNANİSTAN
                case 7:
                    Fabrikalar[5].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // MACARİSTAN
                case 8:
                    Fabrikalar[24].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // İRLANDA
                case 9:
                    Fabrikalar[31].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // İTALYA
                case 10:
                    Fabrikalar[39].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;

                // HOLLANDA
                case 11:
                    Fabrikalar[15].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;

                // NORVEÇ
                case 12:
                    Fabrikalar[45].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // POLONYA
                case 13:
                    Fabrikalar[9].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // PORTEKİZ
                case 14:
                    Fabrikalar[27].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // ROMANYA
                case 15:
                    Fabrikalar[6].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // SOVYETLER
                case 16:
                    Fabrikalar[32].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // İSPANYA
                case 17:
                    Fabrikalar[25].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // İSVEÇ
                case 18:
                    Fabrikalar[14].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;

                // İSVİÇRE
                case 19:
                    Fabrikalar[43].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // TÜRKİYE
                case 20:
                    Fabrikalar[1].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                case 21:
                    Fabrikalar[11].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // İNGİLTERE
                case 22:
                    Fabrikalar[28].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // YUGOSLAVYA
                case 23:
                    Fabrikalar[7].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;


                // FİNLANDİYA
                case 24:
                    Fabrikalar[46].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;

                // ALMANYA
                case 25:
                    Fabrikalar[17].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    break;

                // ABD
                case 26:
                    // The three North American flags also call KitaDegistir(1), which moves the
                    // camera and runs Close.
                    Fabrikalar[47].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    KitaDegistir(1);
                    break;

                //KANADA
                case 27:
                    Fabrikalar[58].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    KitaDegistir(1);
                    break;

                //MEKSİKA
                case 28:
                    Fabrikalar[60].GetComponent<Fabrika>().FabrikaSeviyesi = 3 - ZorlukTipi;
                    KitaDegistir(1);

                    break;
            }
            
            // With realistic economy off, each country, index 25 included here, gets four random
            // stats. Random.Range with integers excludes the maximum, so each value falls in 7–19.
            if (GercekciEkonomi.isOn == false)
            {
                for (int i = 0 ; i < Ulkeler.Length; i++)
                {
                Ulkeler[i].GetComponent<Ulke>().SanayiGucu = Random.Range(7, 20);
                Ulkeler[i].GetComponent<Ulke>().TarimGucu = Random.Range(7, 20);
                Ulkeler[i].GetComponent<Ulke>().KisiGucu = Random.Range(7, 20);
                Ulkeler[i].GetComponent<Ulke>().TurizmGucu = Random.Range(7, 20);
                }

            }
        }

        // The icon colliders that Start disabled on a fresh game are turned on here in every case.
        for (int i = 0; i < FabrikaIkonlari.Length; i++)
        {
            FabrikaIkonlari[i].GetComponent<BoxCollider>().enabled = true;
        }

        OD.Helper.isOn = Helper.isOn;
            UlkelerGO.SetActive(true);

        // Swaps the creation screen for the in-game UI and lets the camera move again below.
        YokOlacaklar2.SetActive(true);
        YokOlacaklar.SetActive(true);
        CreateCompany.SetActive(false);
        Ustmenu.SetActive(true);
        Zaman.SetActive(true);

        Source.PlayOneShot(Tiklama);


        MainCamera.GetComponent<CameraMovement>().enabled = true;
    }

    public bool AcikMi;
    public bool Tutorial;

    public void PanelAc(GameObject AcilacakSey)
    {
        // Nothing happens while the game is paused.
        if (OD.Durduruldumu == false)
        {
            // Close runs twice, the second time with Source muted, and the volume is then restored
            // from the sound slider.
            Close();
            Source.volume = 0;

            Close();

            Source.volume = OD.SliderSes.value;
            AcikMi = true;
            AcilacakSey.SetActive(true);
            // Close moves some panels off to the side instead of hiding them, so the opened panel
            // is reset to its local origin here.
            AcilacakSey.transform.localPosition = new Vector3(0, 0, 0);
            
            for (int i = 0; i < FabrikaIkonlari.Length; i++)
            {
                FabrikaIkonlari[i].GetComponent<BoxCollider>().enabled = false;
            }

            // Countries are refreshed once, on the first panel opened, and UlkelerYenilendi then stays
            // true.
            if (UlkelerYenilendi == false)
            {
                for (int i = 0; i < Ulkeler.Length; i++)
                {
                    if (i == 25)
                    {
                        i = 26;
                    }
                    Ulkeler[i].GetComponent<Ulke>().KesinlikleOyledir();
                }

                UlkelerYenilendi = true;
            }
        }
    }

    private Arastirma arastirma;
    public Image FabrikalarResim;
    public Image TarimlarResim;
    public Image UlkelerResim;
    public Image ReklamlarResim;

    public Sprite Mavi;
    public Sprite Kirmizi;

    public GameObject UlkePaneliYeni;

    public GameObject DigerSirketler;

    public bool UlkelerYenilendi;

    public GameObject[] Sirketler;

    /// <summary>
    /// Integer Random.Range excludes its maximum: (1,2) and (3,4) always give 1 and 3, (1,3) gives
    /// 1 or 2, (3,5) gives 3 or 4, and (4,6) gives 4 or 5. On level 2 each company gets exactly one
    /// slot that can reach 4, a different slot per company. ZorlukTipi 3 or any other value leaves
    /// the points unchanged. Sirketler needs four entries, each with at least five focus slots.
    /// </summary>
    public void ZorlukAyari()
    {
        if (ZorlukTipi == 0)
        {
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(1, 2);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(1, 2);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(1, 2);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(1, 2);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(1, 2);

            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(1, 2);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(1, 2);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(1, 2);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(1, 2);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(1, 2);

            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(1, 2);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(1, 2);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(1, 2);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(1, 2);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(1, 2);

            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(1, 2);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(1, 2);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(1, 2);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(1, 2);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(1, 2);

        }
        if (ZorlukTipi == 1)
        {
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(1, 3);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(1, 3);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(1, 3);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(1, 3);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(1, 3);

            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(1, 3);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(1, 3);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(1, 3);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(1, 3);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(1, 3);

            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(1, 3);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(1, 3);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(1, 3);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(1, 3);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(1, 3);

            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(1, 3);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(1, 3);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(1, 3);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(1, 3);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(1, 3);
        }
        if (ZorlukTipi == 2)
        {
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(3, 4);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(3, 4);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(3, 4);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(3, 4);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(3, 5);

            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(3, 4);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(3, 4);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(3, 4);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(3, 5);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(3, 4);

            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(3, 4);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(3, 4);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(3, 5);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(3, 4);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(3, 4);

            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(3, 4);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(3, 5);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(3, 4);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(3, 4);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(3, 4);
        }
        if (ZorlukTipi == 4)
        {
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(4, 6);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(4, 6);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(4, 6);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(4, 6);
            Sirketler[0].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(4, 6);

            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(4, 6);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(4, 6);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(4, 6);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(4, 6);
            Sirketler[1].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(4, 6);

            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(4, 6);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(4, 6);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(4, 6);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(4, 6);
            Sirketler[2].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(4, 6);

            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[0] = Random.Range(4, 6);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[1] = Random.Range(4, 6);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[2] = Random.Range(4, 6);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[3] = Random.Range(4, 6);
            Sirketler[3].GetComponent<Sirketler>().OdakPuanlari[4] = Random.Range(4, 6);
        }

    }

    // PAZAR PAYI

    public float PazarpayiToplam;
    /// <summary>
    /// Market share weighted by population: Σ(share × Nufus) / DunyaNufusu, worked out in
    /// UlkelerPazarPayi.
    /// </summary>
    public float PazarPayiNufusToplami;
    public float PazarpayiYuzde;

    /// <summary>
    /// Company image percentage weighted by population, worked out in UlkelerCompanyImage.
    /// </summary>
    public float CompanyImageYuzde;

    public float CompanyImageToplam;
    public float ImajNufusToplami;

    public string[] FabrikaNumaralari;
    public GameObject FabrikaPaneli;

    public GameObject AylikRapor;
    private UlkePaneliKodu upk;
    private AylıkRapor AR;
    private OyunuDurdur OD;

    public void RaporuKapat()
    {
        AcikMi = false;

        // The report totals are zeroed when it is closed, so the next report counts from 0.
        AR.ReklamMasraflari = 0;
        AR.FabrikaMasraflari = 0;
        AR.Sales = 0;
        AR.Malzemeler = 0;
        AR.Maaslar = 0;
        AR.Other = 0;



        Source.PlayOneShot(Tiklama);
        AylikRapor.SetActive(false);
        zamankodu.saat = 25;

        // Time speed returns to the saved "Zaman" preference, which is 0 if it was never stored.
        Sirket.ZamanHizi = PlayerPrefs.GetInt("Zaman");
    }

    /// <summary>
    /// Only 0 and 1 have fixed camera positions and fields of view; any other value just runs
    /// Close.
    /// </summary>
    public void KitaDegistir(int i)
    {
        if (i == 0)
        {
            MainCameraC.transform.localPosition = new Vector3(565.238f, 60f, 372.2714f);
            MainCameraC.fieldOfView = 82.72725f;
        }

        if (i == 1)
        {
            MainCameraC.transform.localPosition = new Vector3(503.3f, 60f, 370.4f);
            MainCameraC.fieldOfView = 120f;


        }

        Close();
	}

	public void Close()
	{
        // Clearing these PanelAciksa flags first means the advertising and factory panel scripts
        // see their panels as closed.
        GameObject.Find("Olaylar").GetComponent<ReklamKodu>().PanelAciksa = false;
        Kamera.GetComponent<FabrikaPaneli>().PanelAciksa = false;
        AcikMi = false;

        // Ticaret is deactivated here, so the check below uses whether it was open before.
        bool TicaretAcikti = Ticaret.activeSelf;
        Ticaret.SetActive(false);

        SaveGJ.SetActive(false);

        // Whatever is typed in the open country panel is saved back to that country before the
        // panel is hidden.
        if (UlkePaneliYeni.activeSelf == true)
        {
            UlkeKapatirkenTetikle();
        }

        // Closing a panel while the pause panel is showing also resumes the game.
        if (OD.DurdurmaPaneli.activeSelf == true)
        {
            OD.ResumeGame();
        }
       this.FabrikaPaneli.SetActive(false);
        YokOlacaklar2.SetActive(true);

		Source.PlayOneShot(Tiklama);
		ArastirmaP.SetActive(false);
		FabrikaP.SetActive(false);
		ReklamP.SetActive(false);
		icecekuretmeP.SetActive(false);
		BankaP.SetActive(false);
		DepoP.SetActive(false);
		IddaaP.SetActive(false);
        StaticsP.SetActive(false);
        DigerSirketler.SetActive(false);
        // SirketObje is parked at x = 4000 rather than deactivated; SirketObjeAc moves it back to
        // the origin.
        SirketObje.transform.localPosition = new Vector3(4000, 0, 0);
        YokOlacaklar2.SetActive(true);

        // The loop bound comes from Fabrikalar while the index goes into FabrikaIkonlari, so the
        // icon array must hold at least as many entries as Fabrikalar.
        for (int i = 0; i < Fabrikalar.Length; i++)
        {
            FabrikaIkonlari[i].GetComponent<BoxCollider>().enabled = true;
        }

        // Agriculture panels are parked at x = 5000 and deactivated; UlkeAc brings one back to the
        // origin.
        for (int i = 0; i < TarimGO.Length; i++)
        {
            TarimGO[i].transform.localPosition = new Vector3(5000, 0, 0);
            TarimGO[i].SetActive(false);
        }

        MainCamera.GetComponent<CameraMovement>().enabled = true;

        // Closing a country, advertising or trade sub-panel returns to the country management
        // panel, with the icon colliders kept off and AcikMi still true. Any other close hides all
        // the country panels, agriculture included.
        if (UlkePaneliYeni.activeSelf == true || UlkeUlkeReklam.activeSelf == true || TicaretAcikti == true)
        {
            UlkePaneliYeni.SetActive(false);
            UlkeUlkeReklam.SetActive(false);
            Ticaret.SetActive(false);
            UlkePaneliYonetimi.SetActive(true);

            for (int i = 0; i < Fabrikalar.Length; i++)
            {
                FabrikaIkonlari[i].GetComponent<BoxCollider>().enabled = false;
            }

            AcikMi = true;
        } else
        {
            UlkePaneliYeni.SetActive(false);
            UlkeUlkeReklam.SetActive(false);
            TarimPanelleriObje.SetActive(false);
            UlkePaneliYonetimi.SetActive(false);
        }
    }

    public GameObject UlkePaneliYonetimi;
    /// <summary>
    /// Unlike PanelAc and UlkeAc, this runs even while the game is paused. It points the country
    /// panel at SeciliUlkeNo.
    /// </summary>
    public void UlkeAcmayiAc()
    {
        Close();

        Kamera.GetComponent<UlkePaneliKodu>().Value = SeciliUlkeNo;
        UlkePaneliYonetimi.SetActive(true);
        AcikMi = true;
        for (int i = 0; i < FabrikaIkonlari.Length; i++)
        {
            FabrikaIkonlari[i].GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// a = 0 opens the country sales panel, 1 the agriculture panel and 2 the advertising panel;
    /// any other value only closes the open panels and disables the icon colliders.
    /// </summary>
    public void UlkeAc(int a)
    {
        if (OD.Durduruldumu == false)
        {
            Close();
            AcikMi = true;

            for (int i = 0; i < FabrikaIkonlari.Length; i++)
            {
                FabrikaIkonlari[i].GetComponent<BoxCollider>().enabled = false;
            }

            if (a == 0)
            {
                // The first lines read the country at upk.Value, while AutoSellToggle and
                // SalesManagerToggle read SeciliUlkeNo. The two match once UlkeAcmayiAc has copied
                // SeciliUlkeNo into Value.
                Kamera.GetComponent<UlkePaneliKodu>().Autosell.isOn = Ulkeler[Kamera.GetComponent<UlkePaneliKodu>().Value].GetComponent<Ulke>().Autosell;
                Kamera.GetComponent<UlkePaneliKodu>().PanelAciksa = true;
                GameObject.Find("Olaylar").GetComponent<Tutorial>().OhaTutorial(10);

                UlkePaneliYeni.SetActive(true);
                // The fields are filled from the country's stored values; UlkeKapatirkenTetikle
                // writes them back when Close runs.
                upk.SiseSayisiGir.text = Ulkeler[upk.Value].GetComponent<Ulke>().SiseSayisiGirilen.ToString();
                upk.SiseFiyatiGir.text = Ulkeler[upk.Value].GetComponent<Ulke>().SiseFiyatiGirilen.ToString();

                Kamera.GetComponent<UlkePaneliKodu>().MakeGraph();

                Kamera.GetComponent<UlkePaneliKodu>().AutoSellToggle.isOn = Ulkeler[SeciliUlkeNo].GetComponent<Ulke>().IndirimVarMi;
                Kamera.GetComponent<UlkePaneliKodu>().SalesManagerToggle.isOn = Ulkeler[SeciliUlkeNo].GetComponent<Ulke>().SatisMenajeri;
            }
            if (a == 1)
            {
                TarimPanelleriObje.SetActive(true);

                // Country 25 shares TarimGO[14]; every other country uses its own index, so
                // TarimGO needs an entry for each index that can be selected.
                if (SeciliUlkeNo == 25)
                {
                    TarimGO[14].SetActive(true);
                    TarimGO[14].transform.localPosition = new Vector3(0, 0, 0);
                }
                else
                {
                    TarimGO[SeciliUlkeNo].SetActive(true);
                    TarimGO[SeciliUlkeNo].transform.localPosition = new Vector3(0, 0, 0);
                }
            }
            if (a == 2)
            {
                // The advertising script is pointed at the selected country and takes its
                // auto-create flag and price from that country.
                GameObject.Find("Olaylar").GetComponent<ReklamKodu>().UlkeValue = Kamera.GetComponent<UlkePaneliKodu>().Value;
                GameObject.Find("Olaylar").GetComponent<ReklamKodu>().OtomatikOlustur.isOn = Ulkeler[Kamera.GetComponent<UlkePaneliKodu>().Value].GetComponent<Ulke>().OtomatikReklamOlustur;
                GameObject.Find("Olaylar").GetComponent<Tutorial>().OhaTutorial(8);
                UlkeUlkeReklam.SetActive(true);
                GameObject.Find("Olaylar").GetComponent<ReklamKodu>().ReklamPaneliVol2.SetActive(true);
                GameObject.Find("Olaylar").GetComponent<ReklamKodu>().PanelAciksa = true;
                GameObject.Find("Olaylar").GetComponent<ReklamKodu>().ReklamFiyati = Ulkeler[Kamera.GetComponent<UlkePaneliKodu>().Value].GetComponent<Ulke>().GunBoyuPara;

            }
        }
    }

    public void SirketObjeAc()
    {
        Close();
        AcikMi = true;
        SirketObje.transform.localPosition = new Vector3(0, 0, 0);
        MainCamera.GetComponent<CameraMovement>().enabled = false;
    }

    /// <summary>
    /// UlkelerPazarPayi, UlkelerCompanyImage and Update divide by the DunyaNufusu set here, so this
    /// must run first. Before then a zero divisor gives NaN or infinity. This loop includes index
    /// 25.
    /// </summary>
    public void UlkelerDunyaNufusu()
    {
        BilinenNufus = 0;
        DunyaNufusu = 0;

        for (int i = 0; i < Ulkeler.Length; i++)
        {
            BilinenNufus += Ulkeler[i].GetComponent<Ulke>().BilinenUlke;
            DunyaNufusu += Ulkeler[i].GetComponent<Ulke>().Nufus;
        }
    }

    public void UlkelerPazarPayi()
    {
        PazarpayiToplam = 0;
        PazarPayiNufusToplami = 0;

        for (int i = 0; i < Ulkeler.Length; i++)
        {
            if (i == 25)
            {
                i = 26;
            }

            // Index 25 is left out of the numerator but counted in DunyaNufusu. For example,
            // populations 100 and 300 with shares 20 and 0 give 2000 / 400 = 5.
            PazarPayiNufusToplami += Ulkeler[i].GetComponent<Ulke>().BizimSirketPazarPayiYuzde * Ulkeler[i].GetComponent<Ulke>().Nufus;
        }

        PazarpayiYuzde = PazarPayiNufusToplami / DunyaNufusu;
    }

    public void UlkelerCompanyImage()
    {

        CompanyImageToplam = 0;
        ImajNufusToplami = 0;

        for (int i = 0; i < Ulkeler.Length; i++)
        {
            if (i == 25)
            {
                i = 26;
            }

            // Aktiflik is scaled by 100 first. Populations 100 and 100 with Aktiflik 0.5 and 0
            // give 5000 / 200 = 25.
            ImajNufusToplami += Ulkeler[i].GetComponent<Ulke>().Aktiflik * 100 * Ulkeler[i].GetComponent<Ulke>().Nufus;
        }

        CompanyImageYuzde = ImajNufusToplami / DunyaNufusu;
    }

    public void FabrikaPuaniHesaplama()
    {
        FabrikaSayisi = 0;
        FabrikaPuani = 0;

        for (int i = 0; i < Fabrikalar.Length; i++)
        {
            // Lalala is added to the count and multiplied by the level for the score. Factories
            // with Lalala 1 at levels 3 and 2, plus one with Lalala 0, give a count of 2 and a
            // score of 5.
            FabrikaSayisi += Fabrikalar[i].GetComponent<Fabrika>().Lalala;
            FabrikaPuani += Fabrikalar[i].GetComponent<Fabrika>().Lalala * Fabrikalar[i].GetComponent<Fabrika>().FabrikaSeviyesi;
        }
    }

    public void Erkek()
    {
        Source.PlayOneShot(Tiklama);
        Cinsiyet = 1;
    }

    public void Kadin()
    {
        Source.PlayOneShot(Tiklama);
        Cinsiyet = 2;
    }

    public void FotoArtir()
    {
        Source.PlayOneShot(Tiklama);
        // Steps forward through 0–7 and wraps from 7 back to 0.
        if (PatronResmiInt < 7)
        {
            PatronResmiInt += 1;
        }
        else
        {
            PatronResmiInt = 0;
        }
    }

    public void FotoAzalt()
    {
        Source.PlayOneShot(Tiklama);
        // Steps back and wraps from 0 to 7.
        if (PatronResmiInt > 0)
        {
            PatronResmiInt -= 1;
        }
        else
        {
            PatronResmiInt = 7;
        }
    }

    public void LogoArtir()
    {
        Source.PlayOneShot(Tiklama);
        // Wraps from 23 back to 0.
        if (LogoInt < 23)
        {
            LogoInt += 1;
        }
        else
        {
            LogoInt = 0;
        }
    }

    public void LogoAzalt()
    {
        Source.PlayOneShot(Tiklama);
        // Wraps from 0 to 23.
        if (LogoInt > 0)
        {
            LogoInt -= 1;
        }
        else
        {
            LogoInt = 23;
        }
    }

    public void UlkeArtir()
    {
        Source.PlayOneShot(Tiklama);
        // Index 21 is skipped, so 20 moves to 22 and 28 wraps to 0.
        if (BayrakInt < 28)
        {
            BayrakInt += 1;
            if (BayrakInt == 21)
            {
                BayrakInt = 22;
            }
        }
        else
        {
            BayrakInt = 0;
        }
    }

    public void UlkeAzalt()
    {
        Source.PlayOneShot(Tiklama);
        // Index 21 is skipped going down as well, so 22 moves to 20 and 0 wraps to 28.
        if (BayrakInt > 0)
        {
            BayrakInt -= 1;
            if (BayrakInt == 21)
            {
                BayrakInt = 20;
            }
        }
        else
        {
            BayrakInt = 28;
        }
    }
    
    public void FabrikalarVoid()
    {
        Source.PlayOneShot(Tiklama);
        // Shows or hides the factory markers each call. If the call starts on Mavi the sprite
        // becomes Kirmizi; it goes back to Mavi only when the call starts on Kirmizi with Yaa
        // equal to 1. Yaa is 0 after every call.
        FabrikalarTekG.SetActive(!FabrikalarTekG.activeSelf);
        if (FabrikalarResim.sprite == Mavi)
        {
            FabrikalarResim.sprite = Kirmizi;
            Yaa = 0;
        }
        if (FabrikalarResim.sprite == Kirmizi && Yaa == 1)
        {
            FabrikalarResim.sprite = Mavi;
        }
        Yaa = 0;

    }

    public GameObject TutorialGO;
    public Toggle TutorialT;
    public void TutorialKapat()
    {
        TutorialGO.SetActive(false);
        Source.PlayOneShot(Tiklama);
    }

    public void ReklamlarVoid()
    {
        Source.PlayOneShot(Tiklama);
        // Each of these three buttons sets its map mode and marks itself Kirmizi, with the other
        // two set to Mavi.
        haritamodu = 2;
        ReklamlarResim.sprite = Kirmizi;
        TarimlarResim.sprite = Mavi;
        UlkelerResim.sprite = Mavi;
    }

    public void TarimVoid()
    {
        Source.PlayOneShot(Tiklama);
        haritamodu = 1;
        ReklamlarResim.sprite = Mavi;
        TarimlarResim.sprite = Kirmizi;
        UlkelerResim.sprite = Mavi;

    }

    public void UlkelerVoid()
    {
        Source.PlayOneShot(Tiklama);
        haritamodu = 0;
        ReklamlarResim.sprite = Mavi;
        TarimlarResim.sprite = Mavi;
        UlkelerResim.sprite = Kirmizi;

    }

    public bool YeniBasliyor;

    public Button LoadButton;

    public GameObject[] Arastirmalar;

    public int YuklenecekLevel;



    public void EnterResearch(GameObject b)
    {
        // Every research page is hidden first, so only b stays visible even when b is one of them.
        for (int i = 0; i < Arastirmalar.Length; i++)
        {
            Arastirmalar[i].SetActive(false);
        }

        b.SetActive(true);
        arastirma.doubledouble = true;
    }
    public void QuitResearch()
    {
        // Clears the state that EnterResearch set and resets the click counter to 0.
        arastirma.doubledouble = false;
        arastirma.doubleclick = 0;
    }

    public Camera MainCameraC;
    public GameObject SaveGJ;
    public GameObject Ticaret;

    /// <summary>
    /// Empty or non-numeric input is stored as 0, and the price follows the current culture's
    /// decimal separator.
    /// </summary>
    public void UlkeKapatirkenTetikle()
    {
        // Called from Close before the country panel is hidden, this writes into the country at
        // upk.Value.
        int.TryParse(upk.SiseSayisiGir.text, out Ulkeler[upk.Value].GetComponent<Ulke>().SiseSayisiGirilen);
        float.TryParse(upk.SiseFiyatiGir.text, out Ulkeler[upk.Value].GetComponent<Ulke>().SiseFiyatiGirilen);
        Ulkeler[upk.Value].GetComponent<Ulke>().Autosell = upk.Autosell.isOn;

    }

    /// <summary>
    /// Reassigned at the start of each Update, so a value set in the Inspector is replaced after
    /// the first frame.
    /// </summary>
    public AnimGorev AG;

    private Basarimlar BS;

    private EkonomikKriz EK;
}
