/*
 * Runs an advertising panel in a Unity game. It rolls a random spokesperson with four 1–5 star
 * ratings and a profession, prices and scores an ad built from that person, and sets up
 * per-country marketing campaigns. Update runs every frame: it clamps the campaign inputs, works
 * out the budget, cost and salary, and redraws the texts in one of three languages from the
 * selected entry of gs.Ulkeler. The button handlers change the fields that Update reads: the roll
 * methods set the ratings, ReklamOlustur and ReklamiSil set and clear the quality score, and
 * ReklamiOnayla writes the campaign into the country object. Start fetches the components that
 * Update reads (gs, ars, DK), so it must run before the first Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReklamKodu : MonoBehaviour
{
    /// <summary>
    /// ReklamKalitesi stays 0 until ReklamOlustur scores an ad, and ReklamiSil sets it back to 0.
    /// ReklamEtkisi is 100 while an ad exists and 0 after removal. Both are shown as percentages.
    /// </summary>
    public int ReklamKalitesi, ReklamEtkisi;
    
    public string KarakterIsmi;
    public string[] KarakterIsimHavuzu, KarakterSoyIsimHavuzu;
    public Image KarakterResmi;
    public Image[] KarakterResimHavuzu;
    public string[] KarakterMeslegi;
    /// <summary>
    /// The four ratings each run 1 to 5, and 0 means no character has been rolled yet. Each Image
    /// array must hold at least five stars, because the roll loops index 0 to 4.
    /// </summary>
    public int KarakterDiksiyonu;
    public Image[] KarakterDiksiyonuImage;
    public int KarakterGorunusu;
    public Image[] KarakterGoruntusuImage;
    public int KarakterUnu;
    public Image[] KarakterUnuImage;
    public int KarakterTecrubesi;
    public Image[] KarakterTecrubesiImage;
    /// <summary>
    /// Sari colours a filled star and Beyaz an empty one.
    /// </summary>
    public Color Sari, Beyaz;
    public int KarakterAlacagiMaas;
    public Text KarakterAlacagiMaasText;
    public Text KarakterIsmiText, KarakterMeslegiText;
    /// <summary>
    /// A coin of 0 or 1 that chooses between "Actor" and "Singer" in the profession rules.
    /// </summary>
    public int Sans;

    public GameObject KarakterDegis;
    //reklam tur 0 film 1 evlen
    public int ReklamTuru;

    public GameObject Kamera, Bir, Iki;
    //saniye
    public int ReklamUzunlugu;
    /// <summary>
    /// Both hold the raw dropdown indices, copied from ReklamSuresiDP and ReklamKalitesiDP every
    /// frame in Update.
    /// </summary>
    public int AnimasyonKalitesi;
    public Image ReklamKalitesiImage, ReklamEtkililigiImage;
    /// <summary>
    /// cmp is assigned only inside the two roll methods. Every click handler plays a sound through
    /// it, so a roll must have run before any of them.
    /// </summary>
    Company cmp;
    public Text ReklamKalitesiText, ReklamEtkisiText;
    public Dropdown ReklamSuresiDP, ReklamKalitesiDP;
    public bool ReklamVar;
    public Button ReklamOlusturB, ReklamSilB, Birr, Ikii;
    /// <summary>
    /// Whole dollars: the formulas in Update work in thousands and multiply by 1000 at the end.
    /// </summary>
    public int TahminiMaliyet;
    public Text TahminiMaliyetText;
    public GameObject ReklamPaneliVol2;
    public Text ReklamFiyatiText, ReklamGunuText, GidecekPazarlamaPuaniText;
    /// <summary>
    /// ReklamFiyati is spend per day in thousands, ReklamGunu is a count of weeks or months picked
    /// by ReklamTuruDD, and GidecekPazarlamaPuani is the campaign total in thousands.
    /// </summary>
    public int ReklamFiyati, ReklamGunu, GidecekPazarlamaPuani, GunCinsindenReklam;
    public Text ReklamButonu;

    public Text UlkeIsmi;
    public Image UlkeBayragi1, UlkeBayragi2;
    /// <summary>
    /// Index into gs.Ulkeler for the country that the campaign half of the panel shows and edits.
    /// </summary>
    public int UlkeValue;
    public Image PrestigeFillAmount;
    public Text PrestigeText;
    public Image PopularityFillAmount;
    public Text PopularityText;
    public Image PurchasingPowerFillAmount;
    public Text PurchasingPowerText;

    public Text GunlukTalepText;

    public GameObject ReklamVarsaYoksa;
    public GameObject Demo;
    public Dropdown ReklamTuruDD;
    public GameObject DropdownTur;
    Outliner outline;
    GameStart gs;
    AylıkRapor AP;
    Arastirma ars;
    Basarimlar Bsr;
    public bool PanelAciksa;
    public Toggle OtomatikOlustur;
    public Diller DK;
    public AnimGorev AG;
    private void Start()
    {
        // All of these components are looked up on the Kamera object once. Update dereferences gs,
        // ars and DK every frame.
        AP= Kamera.GetComponent<AylıkRapor>();
        gs = Kamera.GetComponent<GameStart>();
        ars = Kamera.GetComponent<Arastirma>();
        outline = Kamera.GetComponent<Outliner>();
        AG =GameObject.Find("Görevler"). GetComponent<AnimGorev>();
        DK = Demo.GetComponent<Diller>();
        Bsr = Kamera.GetComponent<Basarimlar>();
        // KarakterDiksiyonu is still 0 only before any roll, since both roll methods set it to at
        // least 1. The first visit therefore gets the one-star starter character.
        if(KarakterDiksiyonu == 0)
        {
            KarakterDegistir2();
        }
    }
    void Update()
    {
        // Auto-create is only offered after the ResearchMarketing5 research. Without it, the
        // toggle is switched off and locked every frame.
        if (!ars.ResearchMarketing5)
        {
            OtomatikOlustur.interactable = false;
            OtomatikOlustur.isOn = false;
        }
        else
        {
            OtomatikOlustur.interactable = true;
        }

        // With both dropdowns at 0, the lowest score ReklamOlustur can produce is 14 for a film
        // and 15 otherwise. A value above 10 therefore means an ad exists, and the type dropdown
        // replaces the empty-state object.
        if(ReklamKalitesi > 10)
        {
            ReklamVarsaYoksa.SetActive(false);
            DropdownTur.SetActive(true);
        }
        else
        {
            ReklamVarsaYoksa.SetActive(true);
            DropdownTur.SetActive(false);
        }

        if(ReklamTuruDD.value == 0)
        {
            //hafta
            if(ReklamGunu == 1)
            {
                ReklamGunuText.text = ReklamGunu + " Week";
            }
            else
            {
                ReklamGunuText.text = ReklamGunu + " Weeks";
            }

        }else
        {
            // Month mode caps the daily spend at 5K before the general cap of 30 below. A month
            // costs about four times a week.
            if(ReklamFiyati > 5)
            {
                ReklamFiyati = 5;
            }
            //ay
            if (ReklamGunu == 1)
            {
                ReklamGunuText.text = ReklamGunu + " Month";
            }
            else
            {
                ReklamGunuText.text = ReklamGunu + " Months";
            }

        }



        // AlimGucu is used as a 0–1 fraction: it feeds fillAmount directly and is multiplied by
        // 100 for the text. Prestij and Popularite are on a 0–100 scale and are divided by 100 for
        // the bars.
        PurchasingPowerText.text = "%" + (gs.Ulkeler[UlkeValue].GetComponent<Ulke>().AlimGucu * 100);
        PrestigeText.text = "%" + gs.Ulkeler[UlkeValue].GetComponent<Ulke>().Prestij.ToString("F0");
        PopularityText.text = "%" + gs.Ulkeler[UlkeValue].GetComponent<Ulke>().Popularite.ToString("F0");

        PurchasingPowerFillAmount.fillAmount = gs.Ulkeler[UlkeValue].GetComponent<Ulke>().AlimGucu;
        PrestigeFillAmount.fillAmount = gs.Ulkeler[UlkeValue].GetComponent<Ulke>().Prestij / 100;
        PopularityFillAmount.fillAmount = gs.Ulkeler[UlkeValue].GetComponent<Ulke>().Popularite / 100;

        // Demand is shortened by size. For example, 45,000 is divided by 1000 and shown as
        // "45K/Day", and 4,000,000 becomes "4M/Day".
        if (gs.Ulkeler[UlkeValue].GetComponent<Ulke>().OrtalamaTalepArtisi > 1000000)
        {
            GunlukTalepText.text = (((gs.Ulkeler[UlkeValue].GetComponent<Ulke>().OrtalamaTalepArtisi) / 1000000).ToString("F0") + "M" + "/Day");
        }
        if(gs.Ulkeler[UlkeValue].GetComponent<Ulke>().OrtalamaTalepArtisi < 1000000 && gs.Ulkeler[UlkeValue].GetComponent<Ulke>().OrtalamaTalepArtisi > 1000)
        {
            GunlukTalepText.text = ((gs.Ulkeler[UlkeValue].GetComponent<Ulke>().OrtalamaTalepArtisi) / 1000).ToString("F0") + "K" + "/Day";
        }
        if(gs.Ulkeler[UlkeValue].GetComponent<Ulke>().OrtalamaTalepArtisi < 1000)
        {
            GunlukTalepText.text = ((gs.Ulkeler[UlkeValue].GetComponent<Ulke>().OrtalamaTalepArtisi).ToString("F0"));
        }



        UlkeIsmi.text = gs.Ulkeler[UlkeValue].GetComponent<Ulke>().UlkeIsmi;

        UlkeBayragi1.sprite = gs.Ulkeler[UlkeValue].GetComponent<Ulke>().Bayrak;
        UlkeBayragi2.sprite = gs.Ulkeler[UlkeValue].GetComponent<Ulke>().Bayrak;

        // The upper caps run every frame, so the +/- handlers can push a value past a limit, but
        // it is pulled back on the next frame before the budget is derived.
        if(ReklamFiyati > 30)
        {
            ReklamFiyati = 30;
        }
        if(ReklamGunu > 12)
        {
            ReklamGunu = 12;
        }
        if (ReklamTuruDD.value == 0)
        {
            // Budget in thousands = periods × daily spend × days per period. For example, 2 weeks
            // at 3K/day gives 2·3·7 = 42, and 2 months at 3K/day gives 2·3·30 = 180.
            GidecekPazarlamaPuani = ReklamGunu * ReklamFiyati * 7;
        }
        else
        {
            GidecekPazarlamaPuani = ReklamGunu * ReklamFiyati * 30;
        }
        

        // Without a running campaign in this country, the panel shows the planned spend and
        // budget. With one, the button shows the days left from the country and the budget line
        // reports that the campaign is active.
        if (!gs.Ulkeler[UlkeValue].GetComponent<Ulke>().ReklamVarMi)
        {
            // Dil 0 selects the English texts, 1 the Turkish and 2 the German.
            if (DK.Dil == 0)
            {
                ReklamFiyatiText.text =  ReklamFiyati + "K" + "/Day";
                ReklamButonu.text = "Start Campaign";
                GidecekPazarlamaPuaniText.text =  GidecekPazarlamaPuani + "k you need for this campaign.";
                ReklamGunuText.text = ReklamGunu + (ReklamTuruDD.value == 0 ? " Weeks" : " Months");
            }

            if (DK.Dil == 1)
            {
                ReklamFiyatiText.text = ReklamFiyati + "K" + "/Gün";
                ReklamButonu.text = "Kampanyayı Başlat";
                GidecekPazarlamaPuaniText.text = "Bu kampanya için " + GidecekPazarlamaPuani + "K'ya ihtiyacın var.";
                ReklamGunuText.text = ReklamGunu + (ReklamTuruDD.value == 0 ? " Hafta" : " Ay");
            }

            if (DK.Dil == 2)
            {
                ReklamFiyatiText.text = ReklamFiyati + "K" + "/Tag";
                ReklamButonu.text = "Kampagne starten";
                GidecekPazarlamaPuaniText.text = "Für diese Kampagne brauchst du " + GidecekPazarlamaPuani + "K.";
                ReklamGunuText.text = ReklamGunu + (ReklamTuruDD.value == 0 ? " Woche" : " Monat");
            }
        }
        else
        {
            if (DK.Dil == 0)
            {
                ReklamFiyatiText.text = ReklamFiyati + "K" + "/Day";
                ReklamButonu.text = "Remain Days: " + gs.Ulkeler[UlkeValue].GetComponent<Ulke>().ReklamGunu + " Days";
                GidecekPazarlamaPuaniText.text = "Campaign have been activated.";
            }
            if (DK.Dil == 1)
            {
                ReklamFiyatiText.text = ReklamFiyati + "K" + "/Gün";
                ReklamButonu.text = "Kalan Günler: " + gs.Ulkeler[UlkeValue].GetComponent<Ulke>().ReklamGunu + " Gün";
                GidecekPazarlamaPuaniText.text = "Kampanya aktif.";
            }
            if (DK.Dil == 2)
            {
                ReklamFiyatiText.text = ReklamFiyati + "K" + "/Tag";
                ReklamButonu.text = "Tage bleiben: " + gs.Ulkeler[UlkeValue].GetComponent<Ulke>().ReklamGunu + " Tage";
                GidecekPazarlamaPuaniText.text = "Die Kampagne ist aktiv.";
            }
        }


        // The lower bounds of 1 come after the texts above, so a value set below 1 is drawn once
        // before it is raised here.
        if (ReklamFiyati < 1)
        {
            ReklamFiyati = 1;
        }
        if (ReklamGunu < 1)
        {
            ReklamGunu = 1;
        }

        TahminiMaliyetText.text = TahminiMaliyet + "$";

        // While an ad exists, the type, length and quality controls and the create button are
        // locked, and only removal is allowed. Without an ad, the reverse holds.
        if(ReklamVar == true)
        {
            Birr.interactable = false;
            Ikii.interactable= false;
            ReklamSilB.interactable = true;
            ReklamOlusturB.interactable = false;
            ReklamSuresiDP.interactable = false;
            ReklamKalitesiDP.interactable= false;
        }
        else
        {
            Birr.interactable = true;
            Ikii.interactable= true;
            ReklamSilB.interactable = false;
            ReklamOlusturB.interactable = true;
            ReklamSuresiDP.interactable = true;
            ReklamKalitesiDP.interactable = true;
        }

        ReklamUzunlugu = ReklamSuresiDP.value;
        AnimasyonKalitesi = ReklamKalitesiDP.value;

        ReklamKalitesiText.text ="%"+ReklamKalitesi;
        ReklamKalitesiImage.fillAmount = (float)ReklamKalitesi/100;
        ReklamEtkisiText.text = "%" + ReklamEtkisi;
        ReklamEtkililigiImage.fillAmount = (float)ReklamEtkisi/100;


        // The cost reads KarakterAlacagiMaas before the next line recomputes it, so it uses the
        // salary as it stood at the end of the previous frame. Worked case: salary 27, quality
        // index 0, length index 0 gives (27 + 9 + 15)·1000 = 51,000$.
        if (ReklamTuru == 0)
        {
            TahminiMaliyet =(KarakterAlacagiMaas + (AnimasyonKalitesi + 1) * 9 + (ReklamUzunlugu + 3) * 5)*1000;
            // Film salary = fame × (diction + looks + experience) × 1.5, rounded by
            // Convert.ToInt32. For example, 2 × (4 + 2 + 3) × 1.5 = 27.
            KarakterAlacagiMaas = System.Convert.ToInt32((KarakterUnu * (KarakterDiksiyonu + KarakterGorunusu + KarakterTecrubesi)*1.5f));
            Bir.SetActive(true);
            Iki.SetActive(false);
        }
        // ReklamTuru 1 weights animation quality more heavily: (index + 2) × 10 instead of (index
        // + 1) × 9. It also shows the Iki object in place of Bir.
        if (ReklamTuru == 1)
        {
            TahminiMaliyet = (KarakterAlacagiMaas + (AnimasyonKalitesi + 2) * 10 + (ReklamUzunlugu + 3) * 5)*1000;
            // Experience is halved with integer division and looks do not count. For example, fame
            // 3, diction 4 and experience 3 give 3·4·1·1.2 = 14.4, which becomes 14. Experience 1
            // makes the salary 0.
            KarakterAlacagiMaas = System.Convert.ToInt32((KarakterUnu * KarakterDiksiyonu * (KarakterTecrubesi / 2)*1.2f));
            Bir.SetActive(false);
            Iki.SetActive(true);
        }
        KarakterAlacagiMaasText.text = KarakterAlacagiMaas + "k/Film";
    }
    /// <summary>
    /// Rerolls the spokesperson. It resets all twenty stars to empty, draws a name and four
    /// ratings, picks a profession, recolours the stars, closes the change panel, and may advance
    /// the mission chain.
    /// </summary>
    public void KarakterDegistir()
    {
        cmp = Kamera.GetComponent<Company>();
        // The int overload excludes the maximum, so Sans is 0 or 1. Each rating below is likewise
        // 1 to 5.
        Sans = Random.Range(0, 2);
        KarakterMeslegiText.text =string.Empty;
        for (int i = 1; i <= 5; i++)
        {
            KarakterDiksiyonuImage[i-1].color =Beyaz;
        }
        for (int i = 1; i <= 5; i++)
        {
            KarakterGoruntusuImage[i-1].color = Beyaz;
        }
        for (int i = 1; i <= 5; i++)
        {
            KarakterUnuImage[i-1].color = Beyaz;
        }
        for (int i = 1; i <= 5; i++)
        {
            KarakterTecrubesiImage[i-1].color =Beyaz;
        }

        //ism 
        KarakterIsmi = KarakterIsimHavuzu[Random.Range(0, KarakterIsimHavuzu.Length)] + " " + KarakterSoyIsimHavuzu[Random.Range(0, KarakterSoyIsimHavuzu.Length)];
        KarakterIsmiText.text = KarakterIsmi;

        //rast kodlar
        KarakterDiksiyonu =Random.Range(1, 6);
        KarakterGorunusu = Random.Range(1, 6);
        KarakterUnu = Random.Range(1, 6);
        KarakterTecrubesi = Random.Range(1, 6);

        // Fame stars are not painted yet, because the fallback profession rule below can still
        // change KarakterUnu.
        for (int i = 1; i <= KarakterDiksiyonu; i++)
        {
            KarakterDiksiyonuImage[i-1].color = Sari;
        }
        for (int i = 1; i <= KarakterGorunusu; i++)
        {
            KarakterGoruntusuImage[i-1].color = Sari;
        }
        
        for (int i = 1; i <= KarakterTecrubesi; i++)
        {
            KarakterTecrubesiImage[i-1].color = Sari;
        }

        // The profession rules are tried in order, and each later rule checks that the text is
        // still empty, so the first match wins. Maximum fame, diction and experience gives Actor
        // for Sans 1; the next tier maps Sans the other way round.
        if (KarakterTecrubesi ==5&&KarakterDiksiyonu ==5&& KarakterUnu ==5)
        {
            if(Sans == 1)
            {
                KarakterMeslegiText.text = "Actor";
            }
            if(Sans ==0)
            {
                KarakterMeslegiText.text = "Singer";
            }
        }

        if(KarakterMeslegiText.text ==string.Empty&&KarakterTecrubesi>2&&KarakterDiksiyonu>3&&KarakterUnu>3)
        {
            if (Sans == 0)
            {
                KarakterMeslegiText.text = "Actor";
            }
            if (Sans == 1)
            {
                KarakterMeslegiText.text = "Singer";
            }
        }

        // For example, diction 5 with experience 2 fails both tiers above and becomes Businessman,
        // even if the other stats would match Athlete.
        if (KarakterMeslegiText.text == string.Empty&&KarakterDiksiyonu ==5)
        {
            KarakterMeslegiText.text =  "Businessman";
        }

        if (KarakterMeslegiText.text == string.Empty&&KarakterGorunusu>3&&KarakterUnu==5)
        {
            KarakterMeslegiText.text =  "Athlete";
        }

        if (KarakterMeslegiText.text == string.Empty&&KarakterGorunusu>4&&KarakterUnu>2)
        {
            KarakterMeslegiText.text =  "Body Builder";
        }

        if (KarakterMeslegiText.text == string.Empty && KarakterDiksiyonu >2 && KarakterUnu >2 && KarakterTecrubesi>2)
        {
            KarakterMeslegiText.text =  "Youtuber";
        }

        //ver bir böleyi cıkmadıysa
        if (KarakterMeslegiText.text == string.Empty)
        {          
            // A character who matches no rule gets a random entry from KarakterMeslegi, and
            // Random.Range(1, 2) sets fame to 1.
            KarakterMeslegiText.text =  KarakterMeslegi[Random.Range(0, KarakterMeslegi.Length)];
            KarakterUnu =Random.Range(1, 2);
        }

        // Painted after the profession rules so that the fame stars match the value those rules
        // may have reset.
        for (int i = 1; i <= KarakterUnu; i++)
        {
            KarakterUnuImage[i-1].color = Sari;
        }
        // Closes the change panel that KarakterDegisPaneli opened.
        KarakterDegis.SetActive(false);


        // The first mission is completed by rolling a character with every rating at least 3 while
        // the mission chain is at level 1. Bsr.Mission1 is called, and then the level advances.
        if (KarakterDiksiyonu >= 3 && KarakterGorunusu >= 3 && KarakterTecrubesi >= 3 && KarakterUnu >= 3 && AG.Level == 1)
        {
            Bsr.Mission1();
            AG.LevelAl();
        }
    }  
    /// <summary>
    /// Builds the starting character used by Start. The sequence matches KarakterDegistir, but
    /// every Random.Range here is (0, 1) or (1, 2), so Sans is 0 and all four ratings come out as
    /// 1.
    /// </summary>
    public void KarakterDegistir2()
    {
        cmp = Kamera.GetComponent<Company>();
        Sans = Random.Range(0, 1);
        KarakterMeslegiText.text =string.Empty;
        for (int i = 1; i <= 5; i++)
        {
            KarakterDiksiyonuImage[i-1].color = Beyaz;
        }
        for (int i = 1; i <= 5; i++)
        {
            KarakterGoruntusuImage[i-1].color = Beyaz;
        }
        for (int i = 1; i <= 5; i++)
        {
            KarakterUnuImage[i-1].color = Beyaz;
        }
        for (int i = 1; i <= 5; i++)
        {
            KarakterTecrubesiImage[i-1].color = Beyaz;
        }

        //ism 
        KarakterIsmi = KarakterIsimHavuzu[Random.Range(0, KarakterIsimHavuzu.Length)] + " " + KarakterSoyIsimHavuzu[Random.Range(0, KarakterSoyIsimHavuzu.Length)];
        KarakterIsmiText.text = KarakterIsmi;

        //rast kodlar
        KarakterDiksiyonu = Random.Range(1, 2);
        KarakterGorunusu = Random.Range(1, 2);
        KarakterUnu = Random.Range(1, 2);
        KarakterTecrubesi = Random.Range(1, 2);

        for (int i = 1; i <= KarakterDiksiyonu; i++)
        {
            KarakterDiksiyonuImage[i-1].color = Sari;
        }
        for (int i = 1; i <= KarakterGorunusu; i++)
        {
            KarakterGoruntusuImage[i-1].color = Sari;
        }

        for (int i = 1; i <= KarakterTecrubesi; i++)
        {
            KarakterTecrubesiImage[i-1].color = Sari;
        }

        if (KarakterTecrubesi == 5 && KarakterDiksiyonu == 5 && KarakterUnu == 5)
        {
            if (Sans == 1)
            {
                KarakterMeslegiText.text = "Actor";
            }
            if (Sans == 0)
            {
                KarakterMeslegiText.text = "Singer";
            }
        }

        if (KarakterMeslegiText.text ==string.Empty&& KarakterTecrubesi > 2 && KarakterDiksiyonu > 3 && KarakterUnu > 3)
        {
            if (Sans == 0)
            {
                KarakterMeslegiText.text = "Actor";
            }
            if (Sans == 1)
            {
                KarakterMeslegiText.text = "Singer";
            }
        }

        if (KarakterMeslegiText.text == string.Empty && KarakterDiksiyonu == 5)
        {
            KarakterMeslegiText.text = "Businessman";
        }

        if (KarakterMeslegiText.text == string.Empty && KarakterGorunusu > 3 && KarakterUnu == 5)
        {
            KarakterMeslegiText.text = "Athlete";
        }

        if (KarakterMeslegiText.text ==string.Empty && KarakterGorunusu > 4 && KarakterUnu > 2)
        {
            KarakterMeslegiText.text = "Body Builder";
        }

        if (KarakterMeslegiText.text == string.Empty&& KarakterDiksiyonu > 2 && KarakterUnu > 2 && KarakterTecrubesi > 2)
        {
            KarakterMeslegiText.text = "Youtuber";
        }

        //ver bir böleyi cıkmadıysa
        if (KarakterMeslegiText.text == string.Empty)
        {
            KarakterMeslegiText.text = KarakterMeslegi[Random.Range(0, KarakterMeslegi.Length)];
            KarakterUnu = Random.Range(1, 2);
        }

        for (int i = 1; i <= KarakterUnu; i++)
        {
            KarakterUnuImage[i-1].color = Sari;
        }
        KarakterDegis.SetActive(false);


        // At level 1 this variant only advances the mission level and does not call Bsr.Mission1.
        if (KarakterDiksiyonu >= 3 && KarakterGorunusu >= 3 && KarakterTecrubesi >= 3 && KarakterUnu >= 3 && AG.Level ==1)
        {
            AG.LevelAl();
        }
    }
    /// <summary>
    /// Charges the estimated cost to the company and books it as an advertising expense. It then
    /// rolls the quality score and marks the ad as existing. It does not check the company's
    /// balance first.
    /// </summary>
    public void ReklamOlustur()
    {
        cmp.Para -= TahminiMaliyet;
        AP.ReklamMasraflari += TahminiMaliyet;
        ReklamVar = true;
        cmp.Source.PlayOneShot(cmp.Tiklama);


        if (ReklamTuru == 0)
        {
            // The int Random.Range excludes the upper end. For example, length 1 rolls 14–24, and
            // all traits at 5 add (9.3) * (9.3) = 86.49.
            ReklamKalitesi = (int)(UnityEngine.Random.Range((ReklamUzunlugu + 1) * 7, 25)
                + UnityEngine.Random.Range((AnimasyonKalitesi + 1) * 6, 25)
                + ((KarakterDiksiyonu + KarakterTecrubesi-0.7f) * (KarakterUnu + KarakterGorunusu- 0.7f)));
            if (ReklamKalitesi >100)
            {
                ReklamKalitesi =Random.Range(95,100);
            }
        }
        if (ReklamTuru == 1)
        {
            // Worked case for type 1: length 0 rolls 4–14, animation quality 0 rolls 10–39, and
            // experience is halved as a float. Diction 5, experience 4 and fame 5 add (5 + 2 −
            // 0.7) × (5 + 5 − 0.7) = 6.3 × 9.3 = 58.59.
            ReklamKalitesi = (int)(UnityEngine.Random.Range((ReklamUzunlugu + 1) * 4, 15)
                + UnityEngine.Random.Range((AnimasyonKalitesi + 1) * 10, 40)
                + ((KarakterDiksiyonu + KarakterTecrubesi/2f-0.7f) * ((float)KarakterUnu + (float)KarakterDiksiyonu- 0.7f)));
            if (ReklamKalitesi > 100)
            {
                // An overflow above 100 is replaced by a roll from 95 to 99, since the maximum is
                // excluded.
                ReklamKalitesi = Random.Range(95, 100);
            }
        }
        ReklamEtkisi = 100;
    }
    /// <summary>
    /// Clears the ad. The zero quality makes Update show the empty-state object again and unlock
    /// the creation controls.
    /// </summary>
    public void ReklamiSil()
    {
        ReklamVar = false;
        cmp.Source.PlayOneShot(cmp.Tiklama);
        ReklamKalitesi = 0;
        ReklamEtkisi = 0;
    }
    /// <summary>
    /// Copies the toggle into the selected country's auto-create flag. Update can force the toggle
    /// off, but only this handler writes the country's flag.
    /// </summary>
    public void OtoReklamKaydet()
    {
       if(OtomatikOlustur.isOn == true)
        {
            gs.Ulkeler[UlkeValue].GetComponent<Ulke>().OtomatikReklamOlustur = true;
        }
       else
        {
            gs.Ulkeler[UlkeValue].GetComponent<Ulke>().OtomatikReklamOlustur = false;
        }
    }

    /// <summary>
    /// Flat 10,000 charge. It is taken from the company's money and also counted in the monthly
    /// advertising expenses.
    /// </summary>
    public void ParaGitsin()
    {
        cmp.Source.PlayOneShot(cmp.Tiklama);
        AP.ReklamMasraflari += 10000;
        cmp.Para -= 10000;
    }
    public void KarakterDegisPaneli(bool x)
    {
        cmp.Source.PlayOneShot(cmp.Tiklama);
        KarakterDegis.SetActive(x);
    }
    /// <summary>
    /// Sets the ad type that Update reads: 0 uses the film formulas and 1 the alternative ones.
    /// </summary>
    public void ReklamTuruDegistir(int x)
    {
        cmp.Source.PlayOneShot(cmp.Tiklama);
        ReklamTuru = x;
    }
    /// <summary>
    /// x is a signed step, for example +1 or −1. Changes are ignored while the selected country
    /// already runs a campaign, and Update clamps the result to 1–30, or 1–5 in month mode.
    /// </summary>
    public void ReklamFiyatiDegistir(int x)
    {
        if(!gs.Ulkeler[UlkeValue].GetComponent<Ulke>().ReklamVarMi)
        {
            cmp.Source.PlayOneShot(cmp.Tiklama);
            ReklamFiyati += x;
        }
        
    }
    /// <summary>
    /// Same guard as ReklamFiyatiDegistir. Update clamps the count to 1–12 weeks or months.
    /// </summary>
    public void ReklamGunuDegistir(int x)
    {
        if (!gs.Ulkeler[UlkeValue].GetComponent<Ulke>().ReklamVarMi)
        {
            cmp.Source.PlayOneShot(cmp.Tiklama);
            ReklamGunu += x;
        }
      
    }


    public void ReklamiOnayla()
    {
       // A country can only hold one campaign, so confirming while one runs does nothing.
       if(!gs.Ulkeler[UlkeValue].GetComponent<Ulke>().ReklamVarMi)
        {
            GameObject.Find("Olaylar").GetComponent<Tutorial>().OhaTutorial(9);
            // The country counts down in days: 7 a week, or 30 a month in month mode, as the
            // budget is computed.
            gs.Ulkeler[UlkeValue].GetComponent<Ulke>().ReklamGunu = ReklamGunu * (ReklamTuruDD.value == 0 ? 7 : 30);
            // The country receives the per-day spend in thousands, and the day count set above
            // decides how long it applies.
            gs.Ulkeler[UlkeValue].GetComponent<Ulke>().GunBoyuPara = ReklamFiyati;

            // The second mission needs a total budget above 100K while the chain is at level 2.
            // For example, 4K/day for one month gives 120 and passes, while 3K/day for one month
            // gives 90 and does not.
            if(ReklamFiyati*ReklamGunu*(ReklamTuruDD.value == 0 ? 7 : 30)>100&&AG.Level==2)
            {
                Bsr.Mission2();
                AG.LevelAl();
            }
            cmp.Source.PlayOneShot(cmp.Tiklama);
            // The outliner keeps six message slots with the newest in slot 0. Copying runs from
            // the bottom up (4→5, 3→4, … 0→1), so each slot is read before it is overwritten and
            // the entry that was in slot 5 is dropped. OutlinerBoxesGJ must hold at least six
            // entries.
            if (outline.DigerBoollar)
            {
                outline.DolulukSayisi++;

                outline.OutlinerBoxesGJ[5].GetComponent<OutlinerBoxes>().Tur = outline.OutlinerBoxesGJ[4].GetComponent<OutlinerBoxes>().Tur;
                outline.OutlinerBoxesGJ[5].GetComponent<OutlinerBoxes>().Yazi = outline.OutlinerBoxesGJ[4].GetComponent<OutlinerBoxes>().Yazi;

                outline.OutlinerBoxesGJ[4].GetComponent<OutlinerBoxes>().Tur = outline.OutlinerBoxesGJ[3].GetComponent<OutlinerBoxes>().Tur;
                outline.OutlinerBoxesGJ[4].GetComponent<OutlinerBoxes>().Yazi = outline.OutlinerBoxesGJ[3].GetComponent<OutlinerBoxes>().Yazi;

                outline.OutlinerBoxesGJ[3].GetComponent<OutlinerBoxes>().Tur = outline.OutlinerBoxesGJ[2].GetComponent<OutlinerBoxes>().Tur;
                outline.OutlinerBoxesGJ[3].GetComponent<OutlinerBoxes>().Yazi = outline.OutlinerBoxesGJ[2].GetComponent<OutlinerBoxes>().Yazi;


                outline.OutlinerBoxesGJ[2].GetComponent<OutlinerBoxes>().Tur = outline.OutlinerBoxesGJ[1].GetComponent<OutlinerBoxes>().Tur;
                outline.OutlinerBoxesGJ[2].GetComponent<OutlinerBoxes>().Yazi = outline.OutlinerBoxesGJ[1].GetComponent<OutlinerBoxes>().Yazi;


                outline.OutlinerBoxesGJ[1].GetComponent<OutlinerBoxes>().Tur =outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Tur;
                outline.OutlinerBoxesGJ[1].GetComponent<OutlinerBoxes>().Yazi =outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Yazi;



                // Type 2 is stored with the new campaign message, which names the selected
                // country.
                outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Tur = 2;
                outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Yazi = 
                    "Your AD campaing has started" +
                    //ulke ismi
                    " in " + gs.Ulkeler[UlkeValue].GetComponent<Ulke>().UlkeIsmi + ".";
            }
        }
    }
}
