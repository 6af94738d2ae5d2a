/*
 * Tracks a company's marketing reputation, kept between -1 and 1, and shows it and its causes on
 * the UI. Each frame, Update reads factory happiness, drink taste, additive count and research
 * state from components on Kamera. It turns them into yearly contributions, sums them into
 * DegisimMiktari and colours each label green or red by its sign. GunGecti must be called once per
 * game day to move the reputation by a 360th of that yearly sum. Update also derives four
 * percentage effects from the reputation and drives mission 12 of the first country's AnimGorev.
 */
using UnityEngine;
using UnityEngine.UI;

public class MarketingReputation : MonoBehaviour
{
    public float Teknolojiler,KarakterGelisimi,IcecekTadi,Eventler,IsciMutlulugu,KatkiMaddeleri,DegisimMiktari, MarketingReputationFloat;

    public GameObject Kamera;
    public Text MarketingReputatinText;
    public Color Kirmizi, Sari, Yesil;
    Arastirma arastirma;       IcecekUretme icecek;      FactoryInfo fcr;
    public Text TeknolojilerText, KarakterGelisimiText, IcecekTadiText, EventlerText, IsciMutluluguText, KatkiMaddeleriText;
    public Text OverallText;

    public float ADEffect;
    public Text adeffectt;

    public float DemandEffect;
    public Text demandeffectt;

    public float PriceEffect;
    public Text priceeffectt;

    public float MarketShareEffect;
    public Text marketsharet;

    public AnimGorev AG;
    GameStart GS;
    Basarimlar BS;

    #region StartUpdate
    /// <summary>
    /// Update reads these components every frame, so Kamera must carry all five of them.
    /// </summary>
    void Start()
    {
        BS = Kamera.GetComponent<Basarimlar>();
        fcr = Kamera.GetComponent<FactoryInfo>();
        icecek = Kamera.GetComponent<IcecekUretme>();
        GS = Kamera.GetComponent<GameStart>();
        arastirma = Kamera.GetComponent<Arastirma>();
        
    }

    void Update()
    {
        // This is looked up every frame from the first entry of GS.Ulkeler, so it always follows
        // the X that country holds now.
        AG = GS.Ulkeler[0].GetComponent<Ulke>().X.GetComponent<AnimGorev>();
        // At level 12 the mission is reported every frame. The level is advanced first only once
        // reputation reaches 0.5.
        if(AG.Level == 12 && (MarketingReputationFloat >= .5f))
        {
            AG.LevelAl();
            BS.Mission12();
        }
        else if(AG.Level == 12)
        {
           BS.Mission12();
        }

        #region Effectss
        // These labels show the values computed on the previous frame, because the effects are
        // recalculated just below.
        marketsharet.text = "Marketshare Effect : %" + MarketShareEffect.ToString("f0");
        priceeffectt.text = "Drink Value : %" + PriceEffect.ToString("f0");
        demandeffectt.text = "Demand Effect : %" + DemandEffect.ToString("f0");
        adeffectt.text = "AD Effect : %"+ ADEffect.ToString("f0");
        // Effects are percentages of reputation: 0.4 gives 10% for ad, demand and market share and
        // 4% for price. Below zero the sign is flipped so the labels show magnitudes, red marks
        // them as penalties, and price divides by 8, so -0.4 gives 5%.
        if (MarketingReputationFloat >= 0)
        {
            ADEffect = (MarketingReputationFloat * 100) / 4;
            DemandEffect = (MarketingReputationFloat * 100) / 4;
            MarketShareEffect = (MarketingReputationFloat * 100) / 4;
            PriceEffect = (MarketingReputationFloat * 100) / 10;

            adeffectt.color = Yesil;
            demandeffectt.color = Yesil;
            priceeffectt.color = Yesil;
            marketsharet.color = Yesil;
        }
        else
        {
            ADEffect = -(MarketingReputationFloat * 100) / 4;
            DemandEffect = -(MarketingReputationFloat * 100) / 4;
            MarketShareEffect = -(MarketingReputationFloat * 100) / 4;
            PriceEffect = -(MarketingReputationFloat * 100) / 8;

            adeffectt.color = Kirmizi;
            demandeffectt.color = Kirmizi;
            priceeffectt.color = Kirmizi;
            marketsharet.color = Kirmizi;
        }
        if (DegisimMiktari >= 0) { OverallText.text = "It increases " + DegisimMiktari.ToString("F2") + "/year due to:"; OverallText.color = Yesil; } else { OverallText.text = "It decreases " + DegisimMiktari.ToString("F2") + "/year due to:"; OverallText.color = Kirmizi; }

        TeknolojilerText.text = "Technologies : " + Teknolojiler.ToString("F2") + "/year";
        KarakterGelisimiText.text = "Your Characters Skills : " + KarakterGelisimi.ToString("F2") + "/year";
        IcecekTadiText.text = "Drink Flavor : " + IcecekTadi.ToString("F2") + "/year";
        IsciMutluluguText.text = "Workers Happiness : " + IsciMutlulugu.ToString("F2") + "/year";
        EventlerText.text = "Events : " + Eventler.ToString("F2") + "/year";
        KatkiMaddeleriText.text = "Additives : " + KatkiMaddeleri.ToString("F2") + "/year";

        if (Teknolojiler >= 0) { TeknolojilerText.color = Yesil;} else { TeknolojilerText.color = Kirmizi; }
        if (KarakterGelisimi >= 0) { KarakterGelisimiText.color = Yesil; } else { KarakterGelisimiText.color = Kirmizi; }
        if (IcecekTadi >= 0) { IcecekTadiText.color = Yesil; } else { IcecekTadiText.color = Kirmizi; }
        if (Eventler >= 0) { EventlerText.color = Yesil; } else { EventlerText.color = Kirmizi; }
        if (IsciMutlulugu >= 0) { IsciMutluluguText.color = Yesil; } else { IsciMutluluguText.color = Kirmizi; }
        if (KatkiMaddeleri >= 0) { KatkiMaddeleriText.color = Yesil; } else { KatkiMaddeleriText.color = Kirmizi; }

        #endregion

        // The clamp runs after the effects above have used the value, so a value pushed out of
        // range by GunGecti feeds them unclamped for one frame.
        if (MarketingReputationFloat > 1) { MarketingReputationFloat = 1; }
        if(MarketingReputationFloat < -1) { MarketingReputationFloat = -1; }
        MarketingReputatinText.text = MarketingReputationFloat.ToString("F2");
        // Values within ±0.1 show yellow. A value of exactly -0.1 meets none of the three tests
        // and keeps its last colour.
        if(MarketingReputationFloat >= .1f) { MarketingReputatinText.color = Yesil; }
        if (MarketingReputationFloat < .1f && MarketingReputationFloat > -.1f) { MarketingReputatinText.color = Sari; }
        if ((MarketingReputationFloat < -.1f)) { MarketingReputatinText.color = Kirmizi; }

        #region Effects
        // Happiness of 50 or below is a flat -0.1 per year. Above 50 the contribution is zero at
        // 80 and moves 0.003 per point either side, so 90 gives 0.03 and 60 gives -0.06.
        if (fcr.mutluluk <= 50) { IsciMutlulugu = -.1f; } 
        else
        {
           IsciMutlulugu = (fcr.mutluluk - 80) * 0.003f;
        }

        // Taste uses the same scheme with break-even at 70: 80 gives 0.04, 50 gives -0.08, and
        // anything below 50 is a flat -0.1.
        if (icecek.icecektadi >= 50)
        {
            IcecekTadi = (icecek.icecektadi - 70) * 0.004f;
        }
        else
        {
            IcecekTadi = -.1f;
        }

        // When ResearchMarketing3 converts to 1, the additive penalty is halved: 3 additives cost
        // 0.06 a year, or 0.03 with the research.
        KatkiMaddeleri = (-.02f * icecek.KatkiMaddesiSayisi) / (1+ System.Convert.ToInt32(arastirma.ResearchMarketing3));
        // Each research above four adds 0.02, so 6 gives 0.04, and fewer than four gives a
        // negative term. A further 0.03 is added when ResearchMarketing3 converts to 1.
        Teknolojiler = ((arastirma.ArastirmaSayisi - 4) * .02f) + (System.Convert.ToInt32(arastirma.ResearchMarketing3) * .03f);

        // KarakterGelisimi and Eventler are not computed in this class, so they enter the sum with
        // whatever value they currently hold.
        DegisimMiktari = Teknolojiler + KarakterGelisimi+IcecekTadi+Eventler+IsciMutlulugu+KatkiMaddeleri;
#endregion
    }
#endregion


    /// <summary>
    /// Each call adds one 360th of the yearly rate, so 360 calls apply DegisimMiktari in full; 0.36
    /// per year moves reputation by 0.001 per call. Clamping happens in the next Update.
    /// </summary>
    public void GunGecti()
    {
        MarketingReputationFloat += (DegisimMiktari / 360);
    }
}
