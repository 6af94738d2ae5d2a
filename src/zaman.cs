/*
 * Runs the game clock: each frame saat grows, and when it reaches 24 one day passes and drives the
 * daily work of the game's other components. A day step updates factory mood, banks, country
 * demand and market share, rival companies, outliner notices, spying and research points, fruit,
 * bank slot timers and the wholesale contract, then rolls gun, ay and yil over 30-day months and
 * 12-month years. Start caches the components on kamera and sets the date to 1.1.1970, so Update
 * depends on them, on GS.Ulkeler and GS.Fabrikalar, and on Bankalar holding at least three
 * objects. Month end can autosave, pays wages and grows debt; year end shifts purchasing power and
 * stores the yearly market share.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class zaman : MonoBehaviour {
	/// <summary>
	/// Hours of the current day, from 0 up to 24; reset to 0 when a day passes.
	/// </summary>
	public float saat;
	/// <summary>
	/// Day of the month, 1 to 30; every month has 30 days here.
	/// </summary>
	public int gun;
	public int ay;
	public int yil;
	/// <summary>
	/// Grows by 0.15 each passing day.
	/// </summary>
	public float hafta;
	/// <summary>
	/// Season index 0 to 5 from pairs of months (1-2 gives 0, 11-12 gives 5), set on each day step.
	/// </summary>
	public int mevsim;
	public GameObject kamera;
	public Arastirma arastirma;
	public FactoryInfo fabrika;
	public IcecekUretme icecek;
	public ReklamPaneli Reklam;
	public Company Sirket;
	public Istanbul Market;
	public PrestijSpawn PrestijKopyala;
	public Banka Banka;
	public GameStart GS;
	public int SansReklam;
	public Text TarihText;
	/// <summary>
	/// Multiplier on the daily random spying gain; Start sets it to 1.
	/// </summary>
	public float casusluk;
	/// <summary>
	/// Count of day steps, used with % 7, % 4 and % 6 to space the outliner notices.
	/// </summary>
	public int ciftsayiteksayi;
	/// <summary>
	/// Rival company objects; how many of the four get a daily update depends on GS.ZorlukTipi.
	/// </summary>
	public GameObject SirketGO;
	public GameObject SirketGOO;
	public GameObject SirketGOOO;
	public GameObject SirketGOOOO;
	NeededMaterials NM;
	MarketingReputation MR;
	Outliner outline;
	Statistics sts;
	AylıkRapor AP;
	SaveLoad SL;
	public bool RaporYolla;
	public Toggle OtomatikKaydetToggle;
	public bool OtomatikKaydet;
	/// <summary>
	/// Three banks; Start hides the second and third until the first day of 1971 ends.
	/// </summary>
	public GameObject[] Bankalar;
	FocusedCountry FC;
	public UlkePaneliKodu UPK;
	/// <summary>
	/// Total days passed; nothing in this class resets it.
	/// </summary>
	public int GecenGunler;
	/// <summary>
	/// Recounted each day as the number of countries whose MaksimumSise is at least 100.
	/// </summary>
	public int YayilinanUlkeSayisi;
	public AnimGorev AG;
    Basarimlar BS;
    /// <summary>
    /// Weekday 1 to 7, starting at 4 and wrapping after 7.
    /// </summary>
    public int Gun = 4;
    // Use this for initialization
    void Start () {
        BS = kamera.GetComponent<Basarimlar>();
        FC = kamera.GetComponent<FocusedCountry>();
        SL = kamera.GetComponent<SaveLoad>();
        AP = kamera.GetComponent<AylıkRapor>();
        casusluk = 1;
		sts = kamera.GetComponent<Statistics>();
        MR = kamera.GetComponent<MarketingReputation>();
        PrestijKopyala = kamera.GetComponent<PrestijSpawn>();
        arastirma = kamera.GetComponent<Arastirma>();
        fabrika = kamera.GetComponent<FactoryInfo>();
        icecek = kamera.GetComponent<IcecekUretme>();
        Reklam = kamera.GetComponent<ReklamPaneli>();
        Market = kamera.GetComponent<Istanbul>();
        Sirket = kamera.GetComponent<Company>();
        UPK = kamera.GetComponent<UlkePaneliKodu>();
        GS = kamera.GetComponent<GameStart>();
        NM = kamera.GetComponent<NeededMaterials>();
        Banka = kamera.GetComponent<Banka>();
        outline = kamera.GetComponent<Outliner>();
        saat = 0;
        gun = 1;
        ay = 1;
        yil = 1970;
        // Only banks 1 and 2 are hidden; bank 0 stays as the scene has it.
        Bankalar[1].SetActive(false);
        Bankalar[2].SetActive(false);
    }
    // Update is called once per frame


    void Update()  //  SAAT HESAPLAMA KISMI TAMAMEN BU UPDATEDE
    {
        // Read every frame, so the month-end autosave follows the toggle's current state.
        OtomatikKaydet = OtomatikKaydetToggle.isOn;
        AG = GS.Ulkeler[0].GetComponent<Ulke>().X.GetComponent<AnimGorev>();

        // The quarterly report opens on day 30 of months 3, 6, 9 and 12, in the last hours of the
        // day, and only while RaporYolla is set. Setting saat to 24 ends the day below in this
        // same frame, even at a low speed. gun leaves 30, and the check stops matching on later
        // frames.
        if ((gun == 30) && (saat > 20) && (saat < 24) && ((ay == 3) || (ay == 6) || (ay == 9) || (ay == 12)) && RaporYolla)
        {
            // The speed is stored under the PlayerPrefs key Zaman before it is set to 0 below.
            PlayerPrefs.SetInt("Zaman", Sirket.ZamanHizi);
            GS.Close();
            GS.Source.volume = 0f;
            GS.Close();
            // The volume is muted across the second Close call, then set to the pause menu
            // slider's value.
            GS.Source.volume = gameObject.GetComponent<OyunuDurdur>().SliderSes.value;
            GS.AylikRapor.SetActive(true);
            Sirket.ZamanHizi = 0;
            saat = 24;
        }
        // While the report panel is open, speed is forced to 0 every frame, whatever else set it.
        if (GS.AylikRapor.activeSelf == true)
        {
            Sirket.ZamanHizi = 0;
        }
        // One day is 2 seconds of Time.deltaTime: at 60 fps, saat grows about 0.2 per frame, so a
        // day lasts about 120 frames.
        saat += Time.deltaTime * 12;
        // At most one day passes per frame; any part of saat above 24 is dropped when saat is
        // reset to 0 further down.
        if (saat >= 24)
        {
            // Random.Range with ints excludes the maximum, so these are 0 to 499 and, from 1971
            // on, 0 to 139.
            kamera.GetComponent<EkonomikKriz>().Belirleyici = Random.Range(0, 500);
            if (yil >= 1971)
            {
                kamera.GetComponent<EkonomikKriz>().StartingCountryBelirleyici = Random.Range(0, 140);
            }
            GecenGunler++;
            Gun++;
            if (Gun > 7)
            {
                Gun = 1;
            }
            // Moves MutlulukDiger a sixtieth of the way toward 10 + MutlulukKatSayi/4, then clamps
            // it to 0..30. With MutlulukDiger 4 and MutlulukKatSayi 8, the target is 12, and it
            // rises by 8/60 to about 4.13.
            fabrika.MutlulukDiger += (10 - fabrika.MutlulukDiger + fabrika.MutlulukKatSayi / 4f) / 60;
            if (fabrika.MutlulukDiger > 30)
            {
                fabrika.MutlulukDiger = 30;
            }
            if (fabrika.MutlulukDiger < 0)
            {
                fabrika.MutlulukDiger = 0;
            }
            // gun has not been advanced yet, so this matches on the day 1.1.1971 that is now
            // ending, the first day step after the year rolls over.
            if (gun==1 && ay==1 && yil == 1971)
            {
                Bankalar[1].SetActive(true);
                Bankalar[2].SetActive(true);
            }
            // The day flag is raised on all three banks, including hidden ones.
            Bankalar[0].GetComponent<Banking>().GunGecti = true;
            Bankalar[1].GetComponent<Banking>().GunGecti = true;
            Bankalar[2].GetComponent<Banking>().GunGecti = true;
            kamera.GetComponent<UlkePaneliKodu>().MakeGraph();
            FC.FocusedCountryYuzde += Random.Range(0.2f, 0.6f);
            AvrupaUrunSayisiHesapla();
            // Pauses the game once, when the 5th of January 1970 ends.
            if (gun==5 && yil==1970 && ay==1)
            {
                Sirket.ZamanHizi = 0;
            }
            

            GS.UlkelerDunyaNufusu();
            GS.UlkelerPazarPayi();
            GS.UlkelerCompanyImage();
            MR.GunGecti();
            YayilinanUlkeSayisi = 0;
            for (int i = 0; i < GS.Ulkeler.Length; i++)
            {
                GS.Ulkeler[i].GetComponent<Ulke>().DepoHesaplama();
                GS.Ulkeler[i].GetComponent<Ulke>().GunSizeGunaydi = true;
                GS.Ulkeler[i].GetComponent<Ulke>().Talep();
                // Checked for every country every day, so OhaTutorial(11) can be called many
                // times.
                if (GS.Ulkeler[i].GetComponent<Ulke>().MevcutSise>= 1000 && GS.Ulkeler[i].GetComponent<Ulke>().UlkeninTalebi >= 1000)
                {
                    GameObject.Find("Olaylar").GetComponent<Tutorial>().OhaTutorial(11);
                }
                if (GS.Ulkeler[i].GetComponent<Ulke>().MaksimumSise >= 100)
                {
                    YayilinanUlkeSayisi++;
                }
                // Checked inside the loop while the count is still growing, so once three
                // countries are counted, Mission11 runs again for each later country in the same
                // day; LevelAl runs only when AG's level matches the mission.
                if (YayilinanUlkeSayisi>= 3)
                {
                    BS.Mission11();
                    if (AG.Level == 11)
                    {
                        AG.LevelAl();
                    }
                    if (YayilinanUlkeSayisi >= 20)
                    {
                        BS.Mission14();
                        if (AG.Level == 14)
                        {
                            AG.LevelAl();
                        }
                    }
                }
                if (GS.Ulkeler[i].GetComponent<Ulke>().BizimSirketPazarPayiYuzde >= 20)
                {
                    BS.Mission9();
                    if (AG.Level == 9)
                    {
                        AG.LevelAl();
                    }
                }
            }
            // A factory with a positive Repair value gets that many workers, truncated to an int,
            // and Repair is cleared.
            for (int i = 0; i < GS.Fabrikalar.Length; i++)
            {
                if (GS.Fabrikalar[i].GetComponent<Fabrika>().Repair>0)
                {
                    GS.Fabrikalar[i].GetComponent<Fabrika>().IsciSayisi = (int)GS.Fabrikalar[i].GetComponent<Fabrika>().Repair;
                    GS.Fabrikalar[i].GetComponent<Fabrika>().Repair = 0;
                }
            }

            // ZorlukTipi 0 updates two rivals, 1 updates three, and 2 or more updates all four; a
            // negative value updates none.
            if (GS.ZorlukTipi == 0)
            {
                SirketGO.GetComponent<Sirketler>().GunGectiSirkette();
                SirketGOO.GetComponent<Sirketler>().GunGectiSirkette();
            }
            if (GS.ZorlukTipi == 1)
            {
                SirketGO.GetComponent<Sirketler>().GunGectiSirkette();
                SirketGOO.GetComponent<Sirketler>().GunGectiSirkette();
                SirketGOOO.GetComponent<Sirketler>().GunGectiSirkette();
            }
            if (GS.ZorlukTipi == 2)
            {
                SirketGO.GetComponent<Sirketler>().GunGectiSirkette();
                SirketGOO.GetComponent<Sirketler>().GunGectiSirkette();
                SirketGOOO.GetComponent<Sirketler>().GunGectiSirkette();
                SirketGOOOO.GetComponent<Sirketler>().GunGectiSirkette();
            }
            if (GS.ZorlukTipi >2)
            {
                SirketGO.GetComponent<Sirketler>().GunGectiSirkette();
                SirketGOO.GetComponent<Sirketler>().GunGectiSirkette();
                SirketGOOO.GetComponent<Sirketler>().GunGectiSirkette();
                SirketGOOOO.GetComponent<Sirketler>().GunGectiSirkette();
            }
            

            // Incremented before the checks, so the first notice checks match on day steps 4, 6
            // and 7.
            ciftsayiteksayi++;



            // Each notice shifts the six outliner boxes down by one (box 5 takes box 4, and so
            // on), which drops box 5's old entry and puts the new one in box 0. Tur 1 marks an
            // idle factory.
            if (ciftsayiteksayi % 7 == 0)
            {
                if (outline.FabrikaBoolu == true && NM.UretimBasladi == false)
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
                    outline.OutlinerBoxesGJ[1].GetComponent<OutlinerBoxes>().Tur = outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Tur;
                    outline.OutlinerBoxesGJ[1].GetComponent<OutlinerBoxes>().Yazi = outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Yazi;
                    outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Tur = 1;
                    outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Yazi = "Your factory isn't working.";

                }

            }
            // Every fourth day step; Tur 3 marks a research notice. On a step that is a multiple
            // of both 4 and 7, such as 28, two notices are pushed in one day.
            if (ciftsayiteksayi % 4 == 0)
            {
                if ((outline.DigerBoollar == true) && (arastirma.arastirmapuani >= 100))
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
                    outline.OutlinerBoxesGJ[1].GetComponent<OutlinerBoxes>().Tur = outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Tur;
                    outline.OutlinerBoxesGJ[1].GetComponent<OutlinerBoxes>().Yazi = outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Yazi;
                    outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Tur = 3;
                    outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Yazi = "You can make a research.";

                }

            }
            // Every sixth day step; Tur 4 marks unhappy workers.
            if (ciftsayiteksayi % 6 == 0)
            {
                if ((outline.FabrikaBoolu == true) && (fabrika.mutluluk < 50))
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
                    outline.OutlinerBoxesGJ[1].GetComponent<OutlinerBoxes>().Tur = outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Tur;
                    outline.OutlinerBoxesGJ[1].GetComponent<OutlinerBoxes>().Yazi = outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Yazi;
                    outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Tur = 4;
                    outline.OutlinerBoxesGJ[0].GetComponent<OutlinerBoxes>().Yazi = "Your workers are unhappy.";
                }
            }
            





            // Uses the month before this step's rollover.
            if (ay == 1 || ay == 2)
            {
                mevsim = 0;
            }
            if (ay == 3 || ay == 4)
            {
                mevsim = 1;
            }
            if (ay == 5 || ay == 6)
            {
                mevsim = 2;
            }
            if (ay == 7 || ay == 8)
            {
                mevsim = 3;
            }
            if (ay == 9 || ay == 10)
            {
                mevsim = 4;
            }
            if (ay == 11 || ay == 12)
            {
                mevsim = 5;
            }



            // Runs before gun is advanced below, so TarihText shows the day that is closing, not
            // the new one.
            TarihAyarla();



            //casusluk






            if ((fabrika.CasuslukPuani < 100.5f))
            {
                fabrika.CasuslukPuani += Random.Range(0.1f, 1.0f) * casusluk;
            }
            else
            {
                fabrika.CasuslukPuani = 100;
            }
            //meyvelerin kurumasını falan sağlıyor
            for (int i = 0; i < GS.MeyveGO.Length; i++)
            {
                GS.MeyveGO[i].GetComponent<MeyveAlKodu>().GunGecti();
            }
            //değeri true yapıyor, üretim hesaplama burayı kullanıyor ve otomatik false yapıyor
            for (int i = 0; i < GS.Fabrikalar.Length; i++)
            {
                GS.Fabrikalar[i].GetComponent<Fabrika>().GunSizeGunaydi = true;
            }
            kamera.GetComponent<RakipSirketler>().GunSizeGunaydi = true;
            // The float overload of Random.Range can return anything from 0 to 0.9.
            arastirma.arastirmapuani += Random.Range(0, 0.9f);
            
            // banka günleri
            kamera.GetComponent<Banka>().Slot1Zaman--;
            kamera.GetComponent<Banka>().Slot2Zaman--;

            // The wholesale contract runs a day: its duration counts down in the field that
            // Istanbul re-reads, and the day's bottles leave the factories and are paid.
            if (Market.AnlasmaVar)
            {
                // Only the text field is written with SozlesmeSuresi minus one; SozlesmeSuresi
                // itself is not changed here.
                Market.SureyiGir.text = (Market.SozlesmeSuresi - 1).ToString();
                // Factories are drained in array order, each giving up to its stock. For an amount
                // of 500 with stocks 300 and 400, the first gives 300 and the second 200. With
                // stocks 100 and 100, kalan ends at 300 and only 200 bottles are paid.
                int kalan = (int)Market.SatilacakMiktar;
                for (int i = 0; i < GS.Fabrikalar.Length; i++)
                {
                    Fabrika fab = GS.Fabrikalar[i].GetComponent<Fabrika>();
                    int alinan = Mathf.Min(kalan, fab.DepoIcecekSayisi);
                    fab.DepoIcecekSayisi -= alinan;
                    kalan -= alinan;
                }
                // Income uses the float amount minus what was left, so with nothing left a
                // fractional amount such as 500.5 is paid in full.
                float gelir = Market.SatilacakFiyat * (Market.SatilacakMiktar - kalan);
                // Sales takes the income truncated to an int, while Para keeps the full float.
                AP.Sales += (int)gelir;
                Sirket.Para += gelir;
            }

            hafta += 0.15f;
            gun++;
            saat = 0;
            // The month ends after day 30; the autosave goes to slot 2 before this month's wages
            // and interest are applied.
            if (gun > 30)              //AY GECIYOR
            {
                if (OtomatikKaydet == true)
                {
                    SL.OyunuKaydet(2);
                }
                
                
                for (int i = 0; i < GS.Ulkeler.Length; i++)
                {
                    GS.Ulkeler[i].GetComponent<Ulke>().AySizeGunaydi = true;
                }
                // The month's world market share is kept for the statistics panel's bars.
                sts.PazarPaylariAylik[ay - 1] = GS.PazarpayiYuzde;
                // The monthly wage bill is workers times wage, booked in the report and taken from
                // cash.
                AP.Maaslar += fabrika.iscisayisi * fabrika.maas;
                Sirket.Para -= fabrika.iscisayisi * fabrika.maas;
                ay++;
                // BorcMiktariFloat grows 2% a month, and BorcMiktari grows by FaizMiktari percent:
                // 1000 at 5 becomes 1050.
                Banka.BorcMiktariFloat = Banka.BorcMiktariFloat * 102 / 100;
                kamera.GetComponent<Banka>().BorcMiktari = (kamera.GetComponent<Banka>().BorcMiktari / 100) * (100 + kamera.GetComponent<Banka>().FaizMiktari);
                gun = 1;
            }                          //YIL GECIYOR
            // Reached when ay passes 12 after the month step above.
            if (ay > 12)
            {
                for (int i = 0; i < GS.Ulkeler.Length; i++)
                {
                    // Each country's purchasing power takes a random step of up to 0.02 either way
                    // once a year.
                    GS.Ulkeler[i].GetComponent<Ulke>().AlimGucu = Random.Range(GS.Ulkeler[i].GetComponent<Ulke>().AlimGucu - 0.02f, GS.Ulkeler[i].GetComponent<Ulke>().AlimGucu + 0.02f);
                }
                // The index wraps by the array length; with 10 entries, the year 1985 writes to
                // index 5.
                sts.PazarPaylariYillik[(yil - 1970) % sts.PazarPaylariYillik.Length] = GS.PazarpayiYuzde;
                yil++;
                ay = 1;
            }
        }
    }
    /// <summary>
    /// Sums the stored drinks of all factories; Update calls it before the wholesale contract
    /// removes the day's bottles, so it counts stock before the sale.
    /// </summary>
    public void AvrupaUrunSayisiHesapla()
    {
        icecek.AvrupaUrunSayisi = 0;
        for (int i = 0; i < GS.Fabrikalar.Length; i++)
        {
            icecek.AvrupaUrunSayisi += GS.Fabrikalar[i].GetComponent<Fabrika>().DepoIcecekSayisi;
        }
    }
    /// <summary>
    /// Writes the date as dd.mm.yyyy with day and month zero-padded: gun 5, ay 11 and yil 1972 give
    /// "05.11.1972". The four branches cover every pair of day and month values.
    /// </summary>
    public void TarihAyarla()
    {
            if (ay > 9 && gun > 9)
            {
                TarihText.text = gun + "." + ay + "." + yil;
            }
            else if (ay > 9 && gun < 10)
            {
                TarihText.text = "0" + gun + "." + ay + "." + yil;
            }
            else if (ay < 10 && gun > 9)
            {
                TarihText.text = gun + ".0" + ay + "." + yil;
            }
            else if (ay < 10 && gun < 10)
            {
                TarihText.text = "0" + gun + ".0" + ay + "." + yil;
            }
        }
}
