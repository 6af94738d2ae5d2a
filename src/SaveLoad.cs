/*
 * Saves the company-simulation state to Unity PlayerPrefs and restores it, with every key carrying
 * a slot number so several saves can exist side by side. Start caches components from the
 * "Olaylar" object and the bank object, copies the factory references, and, when the
 * "SaveLoadBool" preference is 1, sets up the start screen and calls OyunaBasla. OyunuKaydet(a)
 * writes country, factory, company and global values under keys built from the slot a.
 * OyunuYukle(a) reads the same keys back into the same components, so both methods depend on Start
 * having run and on their key strings matching exactly.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveLoad : MonoBehaviour {

    private GameStart OyunBaslangic;
    private Company SirketDetaylar;
    private zaman ZamanKodu;
    /// <summary>
    /// Public, but Start replaces any value set in the Inspector with the result of
    /// GameObject.Find("Olaylar"). Nearly every component used by the save and load methods is read
    /// from this object.
    /// </summary>
    public GameObject Kamera;
    private FactoryInfo FabrikaGenelKod;
    private Storage Depo;
    /// <summary>
    /// Also public, but Start overwrites it with the Banking component taken from BankaG.
    /// </summary>
    public Banking banka;
    private Arastirma arastirma;
    private IcecekUretimi icecek;
    private NeededMaterials NM;
    private Character Chrc;
    private AylıkRapor AR;
    private ReklamKodu RK;
    private MarketingReputation MR;
    private Statistics Stc;
    private FocusedCountry FC;
    /// <summary>
    /// Receives the saved player name when a slot is loaded, alongside GameStart's own OyuncuIsmi
    /// field.
    /// </summary>
    public Text OyuncuIsmiText;
    public GameObject[] Sirketler;
    /// <summary>
    /// Must be sized in the Inspector to at least the length of GameStart's Fabrikalar. Start fills
    /// it element by element and does not resize it.
    /// </summary>
    public GameObject[] Fabrikalar;
    /// <summary>
    /// Must be assigned in the Inspector. Start calls GetComponent&lt;Banking&gt;() on it and
    /// throws a NullReferenceException if it is empty.
    /// </summary>
    public GameObject BankaG;

    public bool Yukle;

    /// <summary>
    /// Holds the component whose Level is saved under "GörevLevel". Start takes it from the second
    /// country's X object.
    /// </summary>
    private AnimGorev Ag;

    // Use this for initialization
    void Start () {   

        // GameObject.Find only finds an active object with this exact name. If nothing matches, it
        // returns null and the GetComponent calls below throw, leaving every cached reference
        // unset.
        Kamera = GameObject.Find("Olaylar");
        OyunBaslangic = Kamera.GetComponent<GameStart>();
        SirketDetaylar = Kamera.GetComponent<Company>();
        ZamanKodu = Kamera.GetComponent<zaman>();
        FabrikaGenelKod = Kamera.GetComponent<FactoryInfo>();
        Depo = Kamera.GetComponent<Storage>();
        // The bank is the only component read from BankaG instead of the "Olaylar" object.
        banka = BankaG.GetComponent<Banking>();
        arastirma =   Kamera.GetComponent<Arastirma>();
        FC =   Kamera.GetComponent<FocusedCountry>();
        NM =   Kamera.GetComponent<NeededMaterials>();
        icecek =   Kamera.GetComponent<IcecekUretimi>();
        Chrc =   Kamera.GetComponent<Character>();
        AR =   Kamera.GetComponent<AylıkRapor>();
        RK =   Kamera.GetComponent<ReklamKodu>();
        MR =   Kamera.GetComponent<MarketingReputation>();
        Stc =   Kamera.GetComponent<Statistics>();


        // Reads index 1, so GameStart's Ulkeler needs at least two entries and that country's X
        // must carry an AnimGorev. Otherwise Start throws before the load flag is checked.
        Ag = OyunBaslangic.Ulkeler[1].GetComponent<Ulke>().X.GetComponent<AnimGorev>();
        // Copies references, not objects, so this.Fabrikalar and GameStart's Fabrikalar point at
        // the same factories. The saver reads one array and the loader writes the other, and the
        // results agree only because of this copy.
        for (int i = 0; i < OyunBaslangic.Fabrikalar.Length; i++)
        {
            Fabrikalar[i] = OyunBaslangic.Fabrikalar[i];
        }
        
        
        // GetInt returns 0 for a missing key, so without the flag the scene starts normally with
        // the company creation screen untouched. Start never calls OyunuYukle; slot values are
        // read only when that method is invoked.
        if (PlayerPrefs.GetInt("SaveLoadBool") == 1)
        {

            // Before OyunaBasla runs, the creation panel is hidden and the menus, the countries
            // object and the YokOlacaklar objects are shown. This puts GameStart in the state it
            // expects after the player has set up a company.
            OyunBaslangic.CreateCompany.SetActive(false);
            OyunBaslangic.Ustmenu.SetActive(true);
            // Sets fixed start values on GameStart: a flag index and the realistic-economy toggle.
            // OyunaBasla below starts from these values.
            OyunBaslangic.BayrakInt = 45;
            OyunBaslangic.GercekciEkonomi.isOn = true;
            OyunBaslangic.UlkelerGO.SetActive(true);
            OyunBaslangic.YokOlacaklar2.SetActive(true);
            OyunBaslangic.YokOlacaklar.SetActive(true);


            OyunBaslangic.CreateCompany.SetActive(false);
            OyunBaslangic.Ustmenu.SetActive(true);
            OyunBaslangic.Zaman.SetActive(true);
            // Plays the click sound through GameStart's audio source and enables CameraMovement on
            // the main camera, so the view can be moved once the game begins.
            OyunBaslangic.Source.PlayOneShot(OyunBaslangic.Tiklama);
            OyunBaslangic.MainCamera.GetComponent<CameraMovement>().enabled = true;

            // Starts the game only after the UI objects above are active. The tutorial toggle is
            // then turned off and TarihAyarla refreshes the date.
            OyunBaslangic.OyunaBasla();
            OyunBaslangic.TutorialT.isOn = false;
            ZamanKodu.TarihAyarla();


        }
    }

    // Update is called once per frame
    void Update () {
		
	}
    /// <summary>
    /// Writes the current game into PlayerPrefs for slot a. Nothing here calls PlayerPrefs.Save, so
    /// the values reach disk whenever Unity flushes preferences, for example on a normal quit.
    /// Writing a slot again overwrites its keys one by one; keys that are not written again keep
    /// their old values.
    /// </summary>
    public void OyunuKaydet(int a)
    {
        // Each country's keys are its UlkeIsmi, then the slot, then the field name, with no
        // separator. For example, a country named "A" in slot 3 stores demand under "A3Talep". Two
        // countries with the same UlkeIsmi would therefore overwrite each other's values.
        for (int i = 0; i < OyunBaslangic.Ulkeler.Length; i++)
        {
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Talep", OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeninTalebi);
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Prestij", OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().Prestij);
            // Booleans are stored as ints, 1 for true and 0 for false. OyunuYukle turns any
            // nonzero int back into true.
            PlayerPrefs.SetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "ReklamVarMi", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().ReklamVarMi == false) ? 0 : 1);
            PlayerPrefs.SetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Çekİçeceği", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().CekIcecegi == false) ? 0 : 1);
            PlayerPrefs.SetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "ReklamGünü", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().ReklamGunu ));
            PlayerPrefs.SetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "GünBoyuPara", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().GunBoyuPara));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "DolumMiktarı", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().DolumMiktari ));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Nüfus", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().Nufus));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SatılanFiyat", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SatilanFiyat));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SatılanMiktar", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SatilanMiktar));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "BizimPazarPayi", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().BizimSirketPazarPayi));
            // Rival companies' shares, percentages and prestige come from array indices 0 to 3 and
            // are saved as Sirket1 to Sirket4. Each of these arrays needs at least four elements,
            // or the save stops with an IndexOutOfRangeException part-way through.
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket1PP", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylari[0]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket2PP", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylari[1]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket3PP", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylari[2]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket4PP", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylari[3]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket1PPY", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylariYuzde[0]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket2PPY", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylariYuzde[1]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket3PPY", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylariYuzde[2]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket4PPY", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylariYuzde[3]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket1Prestij", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPrestijler[0]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket2Prestij", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPrestijler[1]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket3Prestij", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPrestijler[2]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket4Prestij", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPrestijler[3]));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SiseFiyatiGirilen", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SiseFiyatiGirilen));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "OTA", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().OrtalamaTalepArtisi));
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Aktiflik", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().Aktiflik));
            PlayerPrefs.SetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SiseSayisiGirilen", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SiseSayisiGirilen ));
            PlayerPrefs.SetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SatılanMiktar", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SatilanMiktar ));
            PlayerPrefs.SetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SatışDenetleyici", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SatisDenetleyicisi));
            PlayerPrefs.SetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Autosell", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().Autosell == false) ? 0 : 1);
            PlayerPrefs.SetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "OtomatikReklam", (OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().OtomatikReklamOlustur == false) ? 0 : 1);
            PlayerPrefs.SetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Popülarite", OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().Popularite);
        }
        // Factory keys are the array index, a space, the slot, then the field. For example,
        // factory 0 in slot 2 gives "0 2FabrikaSeviyesi". The space keeps factory 1 in slot 12 ("1
        // 12…") apart from factory 11 in slot 2 ("11 2…").
        for (int i = 0; i < OyunBaslangic.Fabrikalar.Length; i++)
        {
            PlayerPrefs.SetInt(i + " " + a + "FabrikaSeviyesi", OyunBaslangic.Fabrikalar[i].GetComponent<Fabrika>().FabrikaSeviyesi);
            // The upgrade state is stored as three values: the upgrading flag as 0 or 1, the days
            // left, and the progress-bar fill amount as a float.
            PlayerPrefs.SetInt(i + " " + a + "YükseltiliyorMu", (OyunBaslangic.Fabrikalar[i].GetComponent<Fabrika>().Yukseltiliyormu == false) ? 0 : 1);
            PlayerPrefs.SetInt(i + " " + a + "KalanGün", (OyunBaslangic.Fabrikalar[i].GetComponent<Fabrika>().KalanGun));
            PlayerPrefs.SetFloat(i + " " + a + "FillAmount", (OyunBaslangic.Fabrikalar[i].GetComponent<Fabrika>().YukseltmeFillAmount ));
            PlayerPrefs.SetInt(i + " " + a + "İşçiSayısı", (OyunBaslangic.Fabrikalar[i].GetComponent<Fabrika>().IsciSayisi));
            PlayerPrefs.SetInt(i + " " + a + "DepoLimit", (OyunBaslangic.Fabrikalar[i].GetComponent<Fabrika>().DepoLimit));
            PlayerPrefs.SetInt(i + " " + a + "IcecekSayısı", (OyunBaslangic.Fabrikalar[i].GetComponent<Fabrika>().DepoIcecekSayisi));
            // The factory's name is saved as a string. OyunuYukle reads it back with GetString,
            // which returns an empty string for a missing key.
            PlayerPrefs.SetString(i + " " + a + "FabrikaIsmi", (OyunBaslangic.Fabrikalar[i].GetComponent<Fabrika>().FabrikaIsmi));
            PlayerPrefs.SetInt(i + " " + a + "FabrikaToplamUretim", (OyunBaslangic.Fabrikalar[i].GetComponent<Fabrika>().ToplamUretim ));
            PlayerPrefs.SetFloat(i + " " + a + "FabrikaToplamMaliyet", (OyunBaslangic.Fabrikalar[i].GetComponent<Fabrika>().ToplamMaliyet));
        }
        // Company keys are the index, a space, the slot, then the field, as the factory keys are.
        // For example, company 1 in slot 2 gives "1 2Şirketİsmi".
        for (int i = 0; i < OyunBaslangic.Sirketler.Length; i++)
        {
            PlayerPrefs.SetString((i + " " + a) +  "Şirketİsmi", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().SirketIsmi));
            // Stores the five focus points from OdakPuanlari indices 0 to 4 as ŞirketOdak1 to
            // ŞirketOdak5. The array must hold at least five entries.
            PlayerPrefs.SetInt((i + " " + a) +   "ŞirketOdak1", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().OdakPuanlari[0]));
            PlayerPrefs.SetInt((i + " " + a) +   "ŞirketOdak2", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().OdakPuanlari[1]));
            PlayerPrefs.SetInt((i + " " + a) +   "ŞirketOdak3", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().OdakPuanlari[2]));
            PlayerPrefs.SetInt((i + " " + a) +  "ŞirketOdak4", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().OdakPuanlari[3]));
            PlayerPrefs.SetInt((i + " " + a) +   "ŞirketOdak5", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().OdakPuanlari[4]));
            PlayerPrefs.SetFloat((i + " " + a) +  "TecrübeMaxŞirket", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().tecrubemax));
            PlayerPrefs.SetFloat((i + " " + a) +   "TecrübeDolacakŞirket", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().tecrubedolacak));
            // Each world prestige and world demand figure is saved together with its matching
            // Hesaplayici value. OyunuYukle restores both values of each pair.
            PlayerPrefs.SetFloat((i + " " + a) +   "PrestijŞŞ", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().DunyaPrestijHesaplayici));
            PlayerPrefs.SetFloat((i + " " + a) +   "PrestijŞ", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().DunyaPrestij));
            PlayerPrefs.SetFloat((i + " " + a) +   "PazarPayıŞ", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().DunyaTalep));
            PlayerPrefs.SetFloat((i + " " + a) +  "PazarPayıŞŞ", (OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().DunyaTalepHesaplayici));
        }
       
        // Global keys are a field name followed by the slot, so slot 2 stores money under "Para2".
        // The player name is taken from the text of GameStart's OyuncuIsmi component.
        PlayerPrefs.SetString("OyuncuIsmi" + a, OyunBaslangic.OyuncuIsmi.text);
        PlayerPrefs.SetString("SirketIsmi" + a, OyunBaslangic.sirketismi);
        PlayerPrefs.SetInt("Cinsiyet" + a, OyunBaslangic.Cinsiyet);
        // Stores the int value of GameStart's ZTDD control. OyunuYukle writes it straight back to
        // ZTDD.value.
        PlayerPrefs.SetInt("ZTDD" + a, OyunBaslangic.ZTDD.value);
        PlayerPrefs.SetFloat("PazarPayı" + a, OyunBaslangic.PazarpayiYuzde);
        PlayerPrefs.SetFloat("PazarPayıT" + a, OyunBaslangic.PazarpayiToplam);
        PlayerPrefs.SetInt("PatronResmi" + a, OyunBaslangic.PatronResmiInt);
        PlayerPrefs.SetInt("Logo" + a, OyunBaslangic.LogoInt);
        PlayerPrefs.SetFloat("Para" + a, SirketDetaylar.Para);
        PlayerPrefs.SetInt("Gün" + a, ZamanKodu.gun);
        PlayerPrefs.SetInt("Ay" + a, ZamanKodu.ay);
        PlayerPrefs.SetFloat("FCY" + a, FC.FocusedCountryYuzde);
        PlayerPrefs.SetInt("FCÜ" + a, FC.FocusedCountryHangisi);
        PlayerPrefs.SetInt("Yil" + a, ZamanKodu.yil);
        // Stores one less than the current level. For example, Level 4 is saved as 3. OyunuYukle
        // assigns this saved number to Level and then calls LevelAl.
        PlayerPrefs.SetInt("GörevLevel" + a, Ag.Level-1);
        PlayerPrefs.SetFloat("Hafta" + a, ZamanKodu.hafta);
        PlayerPrefs.SetInt("Mevsim" + a, ZamanKodu.mevsim);
        // The working hours are saved as an int here. On load they are written back as text into
        // the calismasaatigir field, not into calismasaati.
        PlayerPrefs.SetInt("CalismaSüresi" + a, FabrikaGenelKod.calismasaati);
        PlayerPrefs.SetInt("Maaş" + a, FabrikaGenelKod.maas);
        PlayerPrefs.SetString("ZamanString" + a, ZamanKodu.TarihText.text);
        PlayerPrefs.SetFloat("MutlulukDiğer" + a, FabrikaGenelKod.MutlulukDiger);
        PlayerPrefs.SetInt("Workload" + a, FabrikaGenelKod.workloadt);
        PlayerPrefs.SetInt("GünSayısı" + a, banka.GunSayisi);
        // Loan state: the day count, the active flag as 0 or 1, and the interest value.
        PlayerPrefs.SetInt("BorçAktif" + a, (banka.BorcAktifMi == false) ? 0 : 1);
        PlayerPrefs.SetInt("SlotFaiz" + a, banka.Faiz);
        PlayerPrefs.SetInt("Tat" + a, (icecek.IcecekTadi));
        PlayerPrefs.SetInt("Kafein" + a, (icecek.KafeindenGelen));
        PlayerPrefs.SetInt("Koruyucu" + a, (icecek.KoruyucudanGelen));
        PlayerPrefs.SetInt("Tatlandırıcı" + a, (icecek.TatlandiricidanGelen));
        PlayerPrefs.SetInt("AçılıSayfa" + a, (icecek.AcilanSayfa));
        // Both drink names are read from the text of the first two NamesI entries, so NamesI needs
        // at least two elements.
        PlayerPrefs.SetString("IcecekIsmi" + a, (icecek.NamesI[0].text));
        PlayerPrefs.SetString("IcecekIsmi2" + a, (icecek.NamesI[1].text));
        PlayerPrefs.SetFloat("AraştırmaPuanı" + a, (arastirma.arastirmapuani));
        PlayerPrefs.SetInt("IcecekSeviye" + a, (arastirma.IcecekArastirmaSeviyesi));
        PlayerPrefs.SetInt("CasuslukSeviye" + a, (arastirma.CasuslukArastirmaSeviyesi));
        PlayerPrefs.SetInt("PazarlamaSeviye" + a, (arastirma.PazarlamaArastirmaSeviyesi));
        PlayerPrefs.SetInt("LimonKG" + a, Depo.LimonKG);
        // Each aroma value is cast to int before saving, and the cast truncates toward zero. For
        // example, 7.8 is stored as 7, so any fraction is lost when the slot is loaded.
        PlayerPrefs.SetInt("LimonAroma" + a, (int)Depo.LimonAroma);
        PlayerPrefs.SetInt("PortakalKG" + a, (Depo.PortakalKG));
        PlayerPrefs.SetInt("PortakalAroma" + a, (int)Depo.PortakalAroma);
        PlayerPrefs.SetInt("GreyfurtKG" + a, (Depo.GreyfurtKG));
        PlayerPrefs.SetInt("GreyfurtAroma" + a, (int)Depo.GreyfurtAroma);
        PlayerPrefs.SetInt("AnanasKG" + a, Depo.AnanasKG);
        PlayerPrefs.SetInt("AnanasAroma" + a, (int)Depo.AnanasAroma);
        PlayerPrefs.SetInt("BöğürtlenKG" + a, (Depo.BogurtlenKG));
        PlayerPrefs.SetInt("BöğürtlenAroma" + a, (int)Depo.BogurtlenAroma);
        PlayerPrefs.SetInt("ÇilekKG" + a, (Depo.CilekKG));
        PlayerPrefs.SetInt("ÇilekAroma" + a, (int)Depo.CilekAroma);
        PlayerPrefs.SetInt("KirazKG" + a, (Depo.KirazKG));
        PlayerPrefs.SetInt("KirazAroma" + a, (int)Depo.KirazAroma);
        PlayerPrefs.SetInt("KarpuzKG" + a,(Depo.KarpuzKG));
        PlayerPrefs.SetInt("KarpuzAroma" + a, (int)Depo.KarpuzAroma);
        PlayerPrefs.SetInt("ElmaKG" + a, (Depo.ElmaKG));
        PlayerPrefs.SetInt("ElmaAroma" + a, (int)Depo.ElmaAroma);
        PlayerPrefs.SetInt("ÜzümKG" + a, (Depo.UzumKG));
        PlayerPrefs.SetInt("ÜzümAroma" + a, (int)Depo.UzumAroma);
        PlayerPrefs.SetInt("ŞeftaliKG" + a, (Depo.SeftaliKG));
        PlayerPrefs.SetInt("ŞeftaliAroma" + a, (int)Depo.SeftaliAroma);
        PlayerPrefs.SetInt("ArmutKG" + a, (Depo.ArmutKG));
        PlayerPrefs.SetInt("ArmutAroma" + a, (int)Depo.ArmutAroma);
        // The production-started flag is stored as 0 or 1 and restored with a nonzero check.
        PlayerPrefs.SetInt("UretimBasladi" + a, (NM.UretimBasladi == false) ? 0 : 1);
        PlayerPrefs.SetInt("ReklamKalitesi" + a, (RK.ReklamKalitesi));
        PlayerPrefs.SetInt("ReklamEtkisi" + a, (RK.ReklamEtkisi));
        // The advert character's name and profession are saved as strings. The profession comes
        // from the text of KarakterMeslegiText, not from a field.
        PlayerPrefs.SetString("KarakterIsmi" + a, (RK.KarakterIsmi));
        PlayerPrefs.SetInt("Diksiyon" + a, (RK.KarakterDiksiyonu));
        PlayerPrefs.SetInt("Gorunus" + a, (RK.KarakterGorunusu));
        PlayerPrefs.SetInt("Ün" + a, (RK.KarakterUnu));
        PlayerPrefs.SetInt("Tecrübe" + a, (RK.KarakterTecrubesi));
        PlayerPrefs.SetString("KarakterMeslegi" + a, (RK.KarakterMeslegiText.text));
        PlayerPrefs.SetInt("KarakterMaaş" + a, (RK.KarakterAlacagiMaas));
        // For the two dropdown-style controls, the selected index is stored, not the label text.
        // OyunuYukle writes the index back to .value.
        PlayerPrefs.SetInt("ReklamSüresiDP" + a, (RK.ReklamSuresiDP.value));
        PlayerPrefs.SetInt("ReklamKalitesiDP" + a, (RK.ReklamKalitesiDP.value));
        PlayerPrefs.SetInt("ReklamVar" + a, (RK.ReklamVar == false) ? 0 : 1);
        PlayerPrefs.SetInt("ReklamTürü" + a, (RK.ReklamTuru));
        PlayerPrefs.SetInt("Exp" + a, (Chrc.Exp));
        PlayerPrefs.SetInt("MaxExp" + a, (Chrc.MaksExp));
        PlayerPrefs.SetInt("KarakterLeveli" + a, (Chrc.KarakterLeveli));
        PlayerPrefs.SetFloat("Deger" + a, (SirketDetaylar.SirketDegeri));
        PlayerPrefs.SetInt("Level" + a, (Chrc.Level));
        PlayerPrefs.SetInt("GeçenGünler" + a, (ZamanKodu.GecenGunler));
        PlayerPrefs.SetInt("UpgradeHakki" + a, (Chrc.UpgradeHakki));
        // The three trait values come from Ozellikler indices 0 to 2.
        PlayerPrefs.SetInt("Özellik1" + a, (Chrc.Ozellikler[0]));
        PlayerPrefs.SetInt("Özellik2" + a, (Chrc.Ozellikler[1]));
        PlayerPrefs.SetInt("Özellik3" + a, (Chrc.Ozellikler[2]));
        PlayerPrefs.SetFloat("MarketingReputation" + a, (MR.MarketingReputationFloat));

        

       

        // Statistics keys put the index first, then the array name, then the slot. For example,
        // month 0 in slot 2 gives "0PazarPaylariAylik2". Stc and Kamera.GetComponent<Statistics>()
        // are the same component here, because Stc was cached from Kamera in Start.
        for (int i = 0; i < Stc.PazarPaylariAylik.Length; i++)
        {
            PlayerPrefs.SetFloat(i + "PazarPaylariAylik" + a, Kamera.GetComponent<Statistics>().PazarPaylariAylik[i]);
        }
        // The yearly array is saved with its own length. OyunuYukle, however, reads both arrays in
        // one loop sized by the monthly array.
        for (int i = 0; i < Stc.PazarPaylariYillik.Length; i++)
        {
            PlayerPrefs.SetFloat(i + "PazarPaylariYillik" + a, Kamera.GetComponent<Statistics>().PazarPaylariYillik[i]);
        }

        // Stores the monthly report's expense and income totals. Factory expenses are a float; the
        // other totals are ints.
        PlayerPrefs.SetInt("ReklamMasrafları" + a, AR.ReklamMasraflari);
        PlayerPrefs.SetFloat("FabrikaMasrafları" + a, AR.FabrikaMasraflari);
        PlayerPrefs.SetInt("Maaşlar" + a, AR.Maaslar);
        PlayerPrefs.SetInt("Malzemeler" + a, AR.Malzemeler);
        PlayerPrefs.SetInt("Others" + a, AR.Other);
        PlayerPrefs.SetInt("Sales" + a, AR.Sales);
        // The same Aroma value is written under two keys. OyunuYukle reads "xxx" into both
        // Aroma.value and icecek.i, then reads "Aroma1" into Aroma.value, which leaves the same
        // number in place.
        PlayerPrefs.SetInt("Aroma1" + a, icecek.Aroma.value);
        PlayerPrefs.SetInt("xxx" + a, icecek.Aroma.value);

    }
    /// <summary>
    /// Restores slot a into the cached components. PlayerPrefs returns 0, 0f or an empty string for
    /// a missing key, so loading an unused slot sets fields to zero or empty instead of throwing.
    /// Setters and methods run in the order written, and SayfaDegis and LevelAl see only the values
    /// assigned before them.
    /// </summary>
    public void OyunuYukle(int a)
    {
        // Company value and the calendar fields are restored first. The monthly report totals
        // follow.
        SirketDetaylar.SirketDegeri = PlayerPrefs.GetFloat("Deger" + a);
        ZamanKodu.gun = PlayerPrefs.GetInt("Gün" + a);
        ZamanKodu.ay = PlayerPrefs.GetInt("Ay" + a);
        ZamanKodu.yil = PlayerPrefs.GetInt("Yil" + a);
        ZamanKodu.hafta = PlayerPrefs.GetFloat("Hafta" + a);
        ZamanKodu.mevsim = PlayerPrefs.GetInt("Mevsim" + a);
        AR.ReklamMasraflari = PlayerPrefs.GetInt("ReklamMasrafları" + a); 
        AR.FabrikaMasraflari = PlayerPrefs.GetFloat("FabrikaMasrafları" + a);
        AR.Maaslar = PlayerPrefs.GetInt("Maaşlar" + a);
        AR.Malzemeler = PlayerPrefs.GetInt("Malzemeler" + a);
        AR.Other = PlayerPrefs.GetInt("Others" + a);
        AR.Sales = PlayerPrefs.GetInt("Sales" + a);
        // Both statistics arrays are read in one loop bounded by the monthly array's length. The
        // yearly array therefore needs at least that many elements, or the loop throws an
        // IndexOutOfRangeException.
        for (int i = 0; i < Stc.PazarPaylariAylik.Length; i++)
        {
            Kamera.GetComponent<Statistics>().PazarPaylariAylik[i] = PlayerPrefs.GetFloat(i + "PazarPaylariAylik" + a);
            Kamera.GetComponent<Statistics>().PazarPaylariYillik[i] = PlayerPrefs.GetFloat(i + "PazarPaylariYillik" + a);
        }
        RK.ReklamKalitesi = PlayerPrefs.GetInt("ReklamKalitesi" + a);
        RK.ReklamEtkisi = PlayerPrefs.GetInt("ReklamEtkisi" + a);
        RK.KarakterIsmi = PlayerPrefs.GetString("KarakterIsmi" + a);
        RK.KarakterDiksiyonu = PlayerPrefs.GetInt("Diksiyon" + a);
        RK.KarakterGorunusu = PlayerPrefs.GetInt("Gorunus" + a);
        RK.KarakterUnu = PlayerPrefs.GetInt("Ün" + a);
        RK.KarakterTecrubesi = PlayerPrefs.GetInt("Tecrübe" + a);
        RK.KarakterMeslegiText.text = PlayerPrefs.GetString("KarakterMeslegi" + a);
        RK.KarakterAlacagiMaas = PlayerPrefs.GetInt("KarakterMaaş" + a);
        RK.ReklamSuresiDP.value = PlayerPrefs.GetInt("ReklamSüresiDP" + a);
        RK.ReklamKalitesiDP.value = PlayerPrefs.GetInt("ReklamKalitesiDP" + a);
        RK.ReklamTuru = PlayerPrefs.GetInt("ReklamTürü" + a);
        // Any nonzero stored value becomes true, and a missing key becomes false.
        RK.ReklamVar = PlayerPrefs.GetInt("ReklamVar" + a) != 0;
        Chrc.Exp = (PlayerPrefs.GetInt("Exp" + a));
        Chrc.MaksExp = PlayerPrefs.GetInt("MaxExp" + a);
        Chrc.KarakterLeveli = PlayerPrefs.GetInt("KarakterLeveli" + a);
        Chrc.Level = PlayerPrefs.GetInt("Level" + a);
        Chrc.UpgradeHakki = PlayerPrefs.GetInt("UpgradeHakki" + a);
        FC.FocusedCountryHangisi = PlayerPrefs.GetInt("FCÜ" + a);
        FC.FocusedCountryYuzde = PlayerPrefs.GetFloat("FCY" + a);
        MR.MarketingReputationFloat = PlayerPrefs.GetFloat("MarketingReputation" + a); ;
        Chrc.Ozellikler[0] = PlayerPrefs.GetInt("Özellik1" + a);
        Chrc.Ozellikler[1] = PlayerPrefs.GetInt("Özellik2" + a);
        Chrc.Ozellikler[2] = PlayerPrefs.GetInt("Özellik3" + a);
        arastirma.arastirmapuani = PlayerPrefs.GetFloat("AraştırmaPuanı" + a);
        arastirma.IcecekArastirmaSeviyesi = PlayerPrefs.GetInt("IcecekSeviye" + a);
        arastirma.CasuslukArastirmaSeviyesi = PlayerPrefs.GetInt("CasuslukSeviye" + a);
        arastirma.PazarlamaArastirmaSeviyesi = PlayerPrefs.GetInt("PazarlamaSeviye" + a);
        // The same saved player name goes to this script's OyuncuIsmiText and to GameStart's
        // OyuncuIsmi text. The company name is written into the sirketismigir text, not into
        // sirketismi.
        OyuncuIsmiText.text = PlayerPrefs.GetString("OyuncuIsmi" + a);
        OyunBaslangic.sirketismigir.text = PlayerPrefs.GetString("SirketIsmi" + a);
        OyunBaslangic.OyuncuIsmi.text = PlayerPrefs.GetString("OyuncuIsmi" + a);
        OyunBaslangic.Cinsiyet = PlayerPrefs.GetInt("Cinsiyet" + a);
        OyunBaslangic.LogoInt = PlayerPrefs.GetInt("Logo" + a);
        OyunBaslangic.PatronResmiInt = PlayerPrefs.GetInt("PatronResmi" + a);
        OyunBaslangic.PazarpayiYuzde = PlayerPrefs.GetFloat("PazarPayı" + a);
        OyunBaslangic.PazarpayiToplam = PlayerPrefs.GetFloat("PazarPayıT" + a);
        // Receives the value saved as Level minus one. LevelAl is called right after, so it runs
        // with that number already in Level.
        Ag.Level = PlayerPrefs.GetInt("GörevLevel" + a);
        Ag.LevelAl();
        // Money is restored here. The calendar fields are assigned again just below with the same
        // keys, so their final values equal those set earlier.
        SirketDetaylar.Para = PlayerPrefs.GetFloat("Para" + a);
        ZamanKodu.gun = PlayerPrefs.GetInt("Gün" + a);
        ZamanKodu.ay = PlayerPrefs.GetInt("Ay" + a);
        ZamanKodu.yil = PlayerPrefs.GetInt("Yil" + a);
        ZamanKodu.mevsim = PlayerPrefs.GetInt("Mevsim" + a);
        ZamanKodu.hafta = PlayerPrefs.GetFloat("Hafta" + a);
        // The saved int is turned into text for the input field. For example, 8 becomes "8".
        FabrikaGenelKod.calismasaatigir.text = PlayerPrefs.GetInt("CalismaSüresi" + a).ToString();
        FabrikaGenelKod.maas = PlayerPrefs.GetInt("Maaş" + a);
        FabrikaGenelKod.MutlulukDiger = PlayerPrefs.GetFloat("MutlulukDiğer" + a);
        FabrikaGenelKod.workloadt = PlayerPrefs.GetInt("Workload" + a);
        Depo.LimonKG = PlayerPrefs.GetInt("LimonKG" + a);
        Depo.LimonAroma = PlayerPrefs.GetInt("LimonAroma" + a);
        Depo.PortakalKG = (PlayerPrefs.GetInt("PortakalKG" + a));
        Depo.PortakalAroma = (PlayerPrefs.GetInt("PortakalAroma" + a));
        Depo.GreyfurtKG = (PlayerPrefs.GetInt("GreyfurtKG" + a));
        Depo.GreyfurtAroma = (PlayerPrefs.GetInt("GreyfurtAroma" + a));
        Depo.AnanasKG = (PlayerPrefs.GetInt("AnanasKG" + a));
        Depo.AnanasAroma = (PlayerPrefs.GetInt("AnanasAroma" + a));
        Depo.BogurtlenKG = (PlayerPrefs.GetInt("BöğürtlenKG" + a));
        Depo.BogurtlenAroma = (PlayerPrefs.GetInt("BöğürtlenAroma" + a));
        Depo.CilekKG = (PlayerPrefs.GetInt("ÇilekKG" + a));
        Depo.CilekAroma = (PlayerPrefs.GetInt("ÇilekAroma" + a));
        Depo.KirazKG = (PlayerPrefs.GetInt("KirazKG" + a));
        Depo.KirazAroma = (PlayerPrefs.GetInt("KirazAroma" + a));
        Depo.KarpuzKG = (PlayerPrefs.GetInt("KarpuzKG" + a));
        Depo.KarpuzAroma = (PlayerPrefs.GetInt("KarpuzAroma" + a));
        Depo.ElmaKG = (PlayerPrefs.GetInt("ElmaKG" + a));
        Depo.ElmaAroma = (PlayerPrefs.GetInt("ElmaAroma" + a));
        Depo.UzumKG = (PlayerPrefs.GetInt("ÜzümKG" + a));
        Depo.UzumAroma = (PlayerPrefs.GetInt("ÜzümAroma" + a));
        Depo.SeftaliKG = (PlayerPrefs.GetInt("ŞeftaliKG" + a));
        Depo.SeftaliAroma = (PlayerPrefs.GetInt("ŞeftaliAroma" + a));
        // Writes the saved index back into the ZTDD control.
        OyunBaslangic.ZTDD.value = PlayerPrefs.GetInt("ZTDD" + a);
        Depo.ArmutKG = (PlayerPrefs.GetInt("ArmutKG" + a));
        Depo.ArmutAroma = (PlayerPrefs.GetInt("ArmutAroma" + a));
        banka.GunSayisi = PlayerPrefs.GetInt("GünSayısı" + a);
        banka.BorcAktifMi = PlayerPrefs.GetInt("BorçAktif" + a) != 0;
        banka.Faiz = PlayerPrefs.GetInt("SlotFaiz" + a);
        icecek.IcecekTadi = (PlayerPrefs.GetInt("Tat" + a));
        // The saved page index must be set before SayfaDegis is called with it, so the drink
        // screen opens on the page that was open when the game was saved.
        icecek.AcilanSayfa = PlayerPrefs.GetInt("AçılıSayfa" + a);
        icecek.SayfaDegis(icecek.AcilanSayfa); 
        icecek.KafeindenGelen = (PlayerPrefs.GetInt("Kafein" + a));
        icecek.KoruyucudanGelen = (PlayerPrefs.GetInt("Koruyucu" + a));
        icecek.TatlandiricidanGelen = (PlayerPrefs.GetInt("Tatlandırıcı" + a));
        // The production flag is restored from 0 or 1, and then the two drink name texts are
        // restored.
        NM.UretimBasladi = PlayerPrefs.GetInt("UretimBasladi" + a) != 0;
        icecek.NamesI[0].text = (PlayerPrefs.GetString("IcecekIsmi" + a));
        icecek.NamesI[1].text = (PlayerPrefs.GetString("IcecekIsmi2" + a));
        // "xxx" and "Aroma1" hold the same number because OyunuYukle's counterpart writes one
        // value to both. Whichever read comes last, Aroma.value and icecek.i end up with the saved
        // aroma selection.
        icecek.Aroma.value = PlayerPrefs.GetInt("xxx" + a);

        icecek.Aroma.value = (PlayerPrefs.GetInt("Aroma1" + a));
        icecek.i= PlayerPrefs.GetInt("xxx" + a);

        // Restores the count of days passed from its own key, separate from the day, month and
        // year fields.
        ZamanKodu.GecenGunler = PlayerPrefs.GetInt("GeçenGünler" + a);


        // Writes through this.Fabrikalar but is bounded by GameStart's array. The copy made in
        // Start makes these the same factories and guarantees the length is big enough.
        for (int i = 0; i < OyunBaslangic.Fabrikalar.Length; i++)
        {
            Fabrikalar[i].GetComponent<Fabrika>().FabrikaSeviyesi = PlayerPrefs.GetInt(i + " " + a + "FabrikaSeviyesi");
            Fabrikalar[i].GetComponent<Fabrika>().KalanGun = PlayerPrefs.GetInt(i + " " + a + "KalanGün");
            // Upgrade flag, days left and fill amount are restored together, so any upgrade in
            // progress resumes from its saved point.
            Fabrikalar[i].GetComponent<Fabrika>().Yukseltiliyormu = PlayerPrefs.GetInt(i + " " + a + "YükseltiliyorMu") != 0;
            Fabrikalar[i].GetComponent<Fabrika>().YukseltmeFillAmount = PlayerPrefs.GetFloat(i + " " + a + "FillAmount");
            Fabrikalar[i].GetComponent<Fabrika>().Repair = PlayerPrefs.GetInt(i + " " + a + "İşçiSayısı");
            Fabrikalar[i].GetComponent<Fabrika>().DepoLimit = PlayerPrefs.GetInt(i + " " + a + "DepoLimit");
            Fabrikalar[i].GetComponent<Fabrika>().DepoIcecekSayisi = PlayerPrefs.GetInt(i + " " + a + "IcecekSayısı");
            // Name and the running production and cost totals are read with the same
            // index-space-slot keys that OyunuKaydet wrote.
            Fabrikalar[i].GetComponent<Fabrika>().FabrikaIsmi = PlayerPrefs.GetString(i + " " + a + "FabrikaIsmi");
            Fabrikalar[i].GetComponent<Fabrika>().ToplamUretim = PlayerPrefs.GetInt(i + " " + a + "FabrikaToplamUretim");
            Fabrikalar[i].GetComponent<Fabrika>().ToplamMaliyet = PlayerPrefs.GetFloat(i + " " + a + "FabrikaToplamMaliyet");
            Kamera.GetComponent<zaman>().saat = 25f;
        }
        // Uses the same index, space and slot prefix as the saver. For example, company 0 in slot 2
        // reads keys that begin with "0 2".
        for (int i = 0; i < OyunBaslangic.Sirketler.Length; i++)
        {
            // Restores each company's name, the five focus points, the experience values and the
            // world prestige and demand pairs into the same array slots they were saved from.
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().SirketIsmi = PlayerPrefs.GetString((i + " " + a) + "Şirketİsmi");
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().OdakPuanlari[0] = PlayerPrefs.GetInt((i + " " + a) + "ŞirketOdak1");
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().OdakPuanlari[1] = PlayerPrefs.GetInt((i + " " + a) + "ŞirketOdak2");
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().OdakPuanlari[2] = PlayerPrefs.GetInt((i + " " + a) + "ŞirketOdak3");
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().OdakPuanlari[3] = PlayerPrefs.GetInt((i + " " + a) + "ŞirketOdak4");
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().OdakPuanlari[4] = PlayerPrefs.GetInt((i + " " + a) + "ŞirketOdak5");
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().tecrubemax = PlayerPrefs.GetFloat((i + " " + a) + "TecrübeMaxŞirket");
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().tecrubedolacak = PlayerPrefs.GetFloat((i + " " + a) + "TecrübeDolacakŞirket");
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().DunyaPrestijHesaplayici = PlayerPrefs.GetFloat((i + " " + a) + "PrestijŞŞ");
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().DunyaPrestij = PlayerPrefs.GetFloat((i + " " + a) + "PrestijŞ");
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().DunyaTalep = PlayerPrefs.GetFloat((i + " " + a) + "PazarPayıŞ");
            OyunBaslangic.Sirketler[i].GetComponent<Sirketler>().DunyaTalepHesaplayici = PlayerPrefs.GetFloat((i + " " + a) + "PazarPayıŞŞ");
        }
        // Keys are looked up by each country's current UlkeIsmi, which is not itself restored. The
        // names must therefore match those present at save time, or every read returns 0.
        for (int i = 0; i < OyunBaslangic.Ulkeler.Length; i++)
        {
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeninTalebi = PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Talep");
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().Prestij = PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Prestij");

            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().ReklamGunu = (PlayerPrefs.GetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "ReklamGünü"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().GunBoyuPara = (PlayerPrefs.GetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "GünBoyuPara"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().DolumMiktari = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "DolumMiktarı"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().Nufus = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Nüfus"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SatilanFiyat = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SatılanFiyat"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SatilanMiktar = (PlayerPrefs.GetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SatılanMiktar"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().BizimSirketPazarPayi = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "BizimPazarPayi"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylari[0] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket1PP"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylari[1] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket2PP"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylari[2] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket3PP"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylari[3] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket4PP"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylariYuzde[0] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket1PPY"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylariYuzde[1] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket2PPY"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylariYuzde[2] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket3PPY"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPazarPaylariYuzde[3] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket4PPY"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPrestijler[0] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket1Prestij"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPrestijler[1] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket2Prestij"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPrestijler[2] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket3Prestij"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SirketPrestijler[3] = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Sirket4Prestij"));
            // Activity, the entered bottle price and count, the sales controller and popularity
            // are restored with the same types they were saved with.
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().Aktiflik = PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Aktiflik");
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SiseFiyatiGirilen = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SiseFiyatiGirilen"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SiseSayisiGirilen = (PlayerPrefs.GetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SiseSayisiGirilen"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SatisDenetleyicisi = (PlayerPrefs.GetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SatışDenetleyici"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().Popularite = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Popülarite"));
            // The four country flags are turned back from 0 or 1 into booleans.
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().ReklamVarMi = PlayerPrefs.GetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "ReklamVarMi") != 0;
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().Autosell = PlayerPrefs.GetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Autosell") != 0;
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().OtomatikReklamOlustur = PlayerPrefs.GetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "OtomatikReklam") != 0;
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().CekIcecegi = PlayerPrefs.GetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "Çekİçeceği") != 0;
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().SatilanMiktar = (PlayerPrefs.GetInt(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "SatılanMiktar"));
            OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().OrtalamaTalepArtisi = (PlayerPrefs.GetFloat(OyunBaslangic.Ulkeler[i].GetComponent<Ulke>().UlkeIsmi + a + "OTA"));

        }
        // Runs last, after all values are in place, leaving ZamanHizi at 0 whatever it was before
        // the load.
        SirketDetaylar.ZamanHizi = 0;

    }
}
