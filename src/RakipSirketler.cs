/*
 * Simulates one rival company and the player's actions against it. Start rolls its first stats
 * from SirketinTipi. Update then works each frame: it derives workers from factory level and
 * count, clamps prestige, refreshes the UI texts and recomputes development and value. When
 * GunSizeGunaydi is set, it applies one daily tick and clears the flag. It also buys upgrades once
 * money and popularity thresholds are met. IslemlereBasla runs the action picked in the Islemler
 * dropdown: spying, a media campaign or a purchase. An action that succeeds spends 100 of
 * Fabrika.CasuslukPuani, and CasuslukKapat hides the spy result panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class RakipSirketler : MonoBehaviour
{
    public int SirketinTipi;
    public float SirketinParasi;
    public float SirketinArastirmaPuani;
    public float SirketinPopularitesi;
    public float SirketinDegeri;
    public float SirketinPazarPayi;
    public int SirketFabrikaSayisi;
    public int SirketFabrikaLeveli;
    /// <summary>
    /// Update raises this by one per 100 research points, up to 12.
    /// </summary>
    public int SirketinArastirmaLeveli = 1;
    public bool GunSizeGunaydi;
    public float icecektadi;
    public float SirketGelismisligi;
    public FactoryInfo Fabrika;
    public GameObject Kamera;
    public Text MarketPower;
    public Text ResearchLevel;
    public Text FactoryCountLevel;
    public Text PopularityAtTheWorld;
    public Text CompanyValue;
    public float Prestij;
    public Dropdown Islemler;
    public Text IslemlerText;
    public Image CasuslukResim;
    public Company Sirket;
    /// <summary>
    /// Set by the media action: the number of daily ticks left, and the prestige taken away on each
    /// tick.
    /// </summary>
    public int LanetSuresi;
    public float LanetMiktari;
    public int Sans;
    public Arastirma arastirma;
    
    public GameObject CasuslukHata;
    public GameObject CasuslukOkey;
    public Text CasuslukOkeyText;
    public Text CasuslukHataText;
    public int IsciSayisi;
    /// <summary>
    /// Copied before Update's switch recomputes IsciSayisi, so it holds the previous frame's worker
    /// count.
    /// </summary>
    public float IsciSayisiFloat;
    /// <summary>
    /// Widens the spy success window and raises the minimum of points stolen.
    /// </summary>
    public int CasuslukSansi;
    void Start()
    {
        Fabrika = Kamera.GetComponent<FactoryInfo>();
        Sirket = Kamera.GetComponent<Company>();
        arastirma = Kamera.GetComponent<Arastirma>();
        icecektadi = Random.Range(0.4f, 1.6f);
        // A type outside 1 to 3 keeps its existing field values and only gets the 0.4 to 1.6 taste
        // roll.
        switch (SirketinTipi)
        {
            case 1:
                // Integer Random.Range excludes its max, so popularity is 0 to 9 and level is 1 to
                // 3.
                SirketinPopularitesi = Random.Range(0, 10);
                SirketFabrikaLeveli = Random.Range(1, 4);
                SirketFabrikaSayisi = 1;
                icecektadi = Random.Range(0.6f, 1.4f);
                break;
            case 2:
                SirketinPopularitesi = Random.Range(10, 35);
                // Upper bound 6 is exclusive, so level is 3 to 5, and a level-5 firm starts with 2 to
                // 4 factories.
                SirketFabrikaLeveli = Random.Range(3, 6);
                if(SirketFabrikaLeveli == 5)
                {
                    SirketFabrikaSayisi = Random.Range(2, 5);
                }
                else
                {
                    SirketFabrikaSayisi = 1;
                }
                
                break;
            case 3:
                SirketinPopularitesi = Random.Range(35, 75);
                SirketFabrikaLeveli = 5;
                // This gives 4 to 9 factories.
                SirketFabrikaSayisi = Random.Range(4, 10);

                break;
        }

    }
    void Update()
    {
        IsciSayisiFloat = IsciSayisi;
        // Workers per factory depend on level; level 3 with 2 factories gives 500 workers, and any
        // other level leaves IsciSayisi as it was.
        switch (SirketFabrikaLeveli)
        {
            case 1:
                IsciSayisi = 50 * SirketFabrikaSayisi;
                break;
            case 2:
                IsciSayisi = 100 * SirketFabrikaSayisi;
                break;
            case 3:
                IsciSayisi = 250 * SirketFabrikaSayisi;
                break;
            case 4:
                IsciSayisi = 500 * SirketFabrikaSayisi;
                break;
            case 5:
                IsciSayisi = 1000 * SirketFabrikaSayisi;
                break;
        }

        if (Prestij > 20)
        {
            Prestij = 20;
        }
        if (Prestij < -20)
        {
            Prestij = -20;
        }
        // The bar is full at 100 spy points, the amount each action requires.
        CasuslukResim.fillAmount = Fabrika.CasuslukPuani/100;
        if (Islemler.value == 2)
        {
            IslemlerText.text = "You can take this company's trade power with buying it.(" + CompanyValue.text + ")";
        }
        if (Islemler.value == 1)
        {
            IslemlerText.text = "Give money to media for decrease this company's market power. (200K)";
        }
        if (Islemler.value == 0)
        {
            IslemlerText.text = "You send spy to this companies lab with this action. Chance: %50";
        }
        // Any other dropdown value moves the text far off to the side.
        if (Islemler.value == 0 || Islemler.value == 1 || Islemler.value== 2)
        {
            IslemlerText.transform.localPosition = new Vector3(60.74f, -127.9f, 0);
        }
        else
        {
            IslemlerText.transform.localPosition = new Vector3(100000, 0, 0);
        }
        MarketPower.text = "%" + SirketinPazarPayi.ToString("F0");
        ResearchLevel.text = SirketinArastirmaLeveli.ToString();
        FactoryCountLevel.text = SirketFabrikaSayisi + "-" + SirketFabrikaLeveli;
        PopularityAtTheWorld.text = "%" + SirketinPopularitesi.ToString("F0");
        // This shows the value from the previous frame, since SirketinDegeri is recomputed below.
        CompanyValue.text = (SirketinDegeri / 1000000).ToString("F0") + "M";
        // The factory term is integer division. With popularity 40, 3 factories at level 5 (15/7 =
        // 2), research level 6 (4.998) and prestige 2, development is 28.998, a value of about
        // 290M.
        SirketGelismisligi = SirketinPopularitesi/2 +
                             (SirketFabrikaSayisi * SirketFabrikaLeveli) / 7 +
                             SirketinArastirmaLeveli * 0.833f +
                             Prestij;
        // Value is 10M per development point; a negative development (prestige down to -20) gives
        // a negative value, which cannot be bought.
        SirketinDegeri = SirketGelismisligi * 10000000;
        if (GunSizeGunaydi)
        {
            if (SirketinPopularitesi < 100)
            {
                if (SirketinPazarPayi >= 10)
                {
                    // With 1000 workers at a 10% share, this adds 40,000; the below-10% formula
                    // also gives 40,000, so income does not jump at the boundary.
                    SirketinParasi += IsciSayisi * 80 * SirketinPazarPayi / 20;
                }
                else
                {
                    SirketinParasi += IsciSayisi * 80 / 2;
                }
                // Growth shrinks as popularity rises. With 1000 workers at popularity 40, it adds
                // 0.4; at 100 it would still add 0.1.
                SirketinPopularitesi += IsciSayisiFloat * (100-SirketinPopularitesi +20) / 200000;
                // Float Random.Range includes both ends, giving -0.25 to 1 points here and -0.5 to
                // 2 at full popularity.
                SirketinArastirmaPuani += (Random.Range(-0.5f, 2f) / 2);
            }
            else
            {
                SirketinParasi += IsciSayisi * 80 * SirketinPazarPayi / 20;
                SirketinArastirmaPuani += (Random.Range(-0.5f, 2f));
            }
            // The taste roll adds 0.04 to 0.16 prestige per tick.
            Prestij += icecektadi / 10;
            if (LanetSuresi > 0)
            {
                // A 0.2 curse over 180 ticks removes 36 in total, though the clamp keeps prestige
                // at -20 or above.
                Prestij -= LanetMiktari;
                LanetSuresi--;
            }
            GunSizeGunaydi = false;
        }
        if(SirketinPopularitesi > 100)
        {
            SirketinPopularitesi = 100;
        }
        // Only one level is gained per frame, and the leftover points carry over to later frames.
        if (SirketinArastirmaPuani >= 100 && SirketinArastirmaLeveli < 12)
        {
            SirketinArastirmaLeveli = SirketinArastirmaLeveli + 1;
            SirketinArastirmaPuani = SirketinArastirmaPuani - 100;
        }
        // Each check sees the level set by the one before it. A level-1 firm with 3.5M and
        // popularity 20 reaches level 3 in one frame, with 0 left.
        if(SirketFabrikaLeveli == 1 && SirketinParasi >= 1000000 && SirketinPopularitesi >= 10)
        {
            SirketFabrikaLeveli = 2;
            SirketinParasi = SirketinParasi - 1000000;
        }
        if (SirketFabrikaLeveli == 2 && SirketinParasi >= 2500000 && SirketinPopularitesi >= 20)
        {
            SirketFabrikaLeveli = 3;
            SirketinParasi = SirketinParasi - 2500000;
        }
        if (SirketFabrikaLeveli == 3 && SirketinParasi >= 5000000 && SirketinPopularitesi >= 30)
        {
            SirketFabrikaLeveli = 4;
            SirketinParasi = SirketinParasi - 5000000;
        }
        if (SirketinParasi >= 10000000 && SirketFabrikaLeveli == 4 && SirketinPopularitesi >= 40)
        {
            SirketFabrikaLeveli = 5;
            SirketinParasi = SirketinParasi - 10000000;
        }
        // At most one factory is added per frame, at 20M each, up to 42 factories.
        if (SirketinParasi >= 20000000 && SirketFabrikaLeveli == 5 && SirketFabrikaSayisi < 42 && SirketinPopularitesi >= 60)
        {
            SirketFabrikaSayisi++;
            SirketinParasi = SirketinParasi - 20000000;

        }

    
    }
    /// <summary>
    /// Dropdown values 0, 1 and 2 match the texts that Update shows for spying, media and buying.
    /// </summary>
    public void IslemlereBasla()
    {
       
        switch (Islemler.value)
        {
            case 2:
                // Buying moves this firm's development to the player and zeroes it with the stats
                // that Update recomputes it from; a firm worth nothing cannot be bought.
                if (Fabrika.CasuslukPuani >= 100 && Sirket.Para >= SirketinDegeri && SirketinDegeri > 0)
                {
                    arastirma.Kaynak.PlayOneShot(arastirma.ArastirmaSesi);
                    Sirket.Para -= SirketinDegeri;
                    Fabrika.FabrikaGelismisligiDiger += SirketGelismisligi;
                    SirketGelismisligi = 0;
                    SirketinPopularitesi = 0;
                    SirketFabrikaSayisi = 0;
                    SirketinArastirmaLeveli = 0;
                    Prestij = 0;
                    // Afterwards, development is just prestige, which keeps growing each tick, so
                    // the value climbs back from zero.
                    Fabrika.CasuslukPuani -= 100;
                }
                else
                {
                    arastirma.Kaynak.PlayOneShot(arastirma.Hata);
                }
                break;
            case 1:
                // A new campaign replaces any remaining curse instead of stacking: 180 ticks at
                // 0.12 to 0.32 prestige each.
                if (Fabrika.CasuslukPuani >= 100 )
                {
                    if(Sirket.Para >= 200000)
                    {
                        arastirma.Kaynak.PlayOneShot(arastirma.ArastirmaSesi);
                        Sirket.Para -= 200000;
                        LanetSuresi = 180;
                        LanetMiktari = Random.Range(0.12f, 0.32f);
                        Fabrika.CasuslukPuani -= 100;
                    }
                    else
                    {
                        arastirma.Kaynak.PlayOneShot(arastirma.Hata);
                    }
                    
                }
                else
                {
                    arastirma.Kaynak.PlayOneShot(arastirma.Hata);
                }
                break;
            case 0:
                if (Fabrika.CasuslukPuani >= 100)
                {
                    arastirma.Kaynak.PlayOneShot(arastirma.ArastirmaSesi);
                    // Sans runs from 0 to 99, so with CasuslukSansi 0 the values 51 to 99 succeed
                    // (49%), and with 10 the rate is 59%.
                    Sans = Random.Range(0, 100);
                    if (Sans > 50-CasuslukSansi)
                    {
                        // Both outcomes push the objects named Şirket1 to Şirket4 up by 5000 in
                        // local space before a result panel opens.
                        GameObject.Find("Şirket1").transform.localPosition = new Vector3(0,5000,0);
                        GameObject.Find("Şirket2").transform.localPosition = new Vector3(0, 5000 ,0);
                        GameObject.Find("Şirket3").transform.localPosition = new Vector3(0, 5000,0);
                        GameObject.Find("Şirket4").transform.localPosition = new Vector3(0,5000, 0);
                        CasuslukOkey.SetActive(true);
                        // CasuslukSansi/2 is integer division; with 10, the theft is 55 to 99
                        // points, and the rival's points can go below zero.
                        Sans = Random.Range(50 + CasuslukSansi / 2, 100);
                        CasuslukOkeyText.text = "You stole "+ Sans + " reseach points.";
                        SirketinArastirmaPuani -= Sans;
                        arastirma.arastirmapuani += Sans;
                        Fabrika.CasuslukPuani -= 100;
                    }
                    else
                    {
                        GameObject.Find("Şirket1").transform.localPosition = new Vector3(0,5000,0);
                        GameObject.Find("Şirket2").transform.localPosition = new Vector3(0,5000,0);
                        GameObject.Find("Şirket3").transform.localPosition = new Vector3(0, 5000,0);
                        GameObject.Find("Şirket4").transform.localPosition = new Vector3(0, 5000,0);
                        // A failure costs 50K to 99K money, and on this branch the spy points are
                        // kept.
                        Sans = Random.Range(50, 100);
                        Sirket.Para -= Sans * 1000;
                        CasuslukHataText.text = "You lose " + Sans + "K money.";
                        CasuslukHata.SetActive(true);
                    }
                }
                else
                {
                    arastirma.Kaynak.PlayOneShot(arastirma.Hata);
                }

                break;
        }
    }
    public void CasuslukKapat()
    {
        // Closes whichever spy result panel IslemlereBasla opened.
        CasuslukHata.SetActive(false);
        CasuslukOkey.SetActive(false);
    }
}
