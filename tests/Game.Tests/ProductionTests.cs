// Fruit, drinks, production, research, agriculture and the rules they rest on.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test drives the game through text commands passed to Play.Run, such as assignments, method
/// calls and "wait" seconds, then reads components back through Play.Get and compares them with the
/// numbers worked out by hand.
/// </summary>
public class ProductionTests
{
    /// <summary>A new company past the four opening days (day 5 sets the money to 400), running at speed 5 from
    /// the start of a day (2 s a day), with money.</summary>
    static void Started()
    {
        Play.NewGame();
        // The wait comes first so the opening days, including day 5's reset of the money to 400,
        // are over before speed, hour and money are set. Otherwise that reset would overwrite the
        // million.
        Play.Run("wait 9", "Company.ZamanHizi = 5", "zaman.saat = 0", "Company.Para = 1000000");
    }

    /// <summary>
    /// Reads the company's money afresh on every use, so each assertion sees the amount left after
    /// the latest commands.
    /// </summary>
    static float Para => Play.Get<Company>().Para;

    [Fact]
    public void BuyFruitPaysTheTonPriceAndFillsTheStorage()
    {
        Started();
        // Fruit 3 opens the grapefruit form, as the reads of Greyfurt below show. The ton price is
        // shown with no decimals.
        Play.Run("FruitManager.MeyveAc 3", "FruitManager.AlSanaFiyat = 1");
        float price = Play.Get<MeyveAlKodu>("Greyfurt").TonFiyati;
        Assert.Equal("$/Ton : " + price.ToString("F0") + "$", Play.Get<FruitManager>().TonFiyatiText.text);
        // One purchase always buys 50 tons. Money drops by 50 × the ton price and storage gains
        // 50000 kg. The tolerance of 1.0 absorbs float rounding on a million.
        Play.Run("FruitManager.MeyveAl");
        Assert.Equal(1000000 - 50 * price, Para, 1.0);
        Assert.Equal(50000, Play.Get<Storage>().GreyfurtKG);
        Assert.StartsWith("Fruits are transfered", Play.Get<FruitManager>().Mesaj.text);
        Assert.True(Play.Get<FruitManager>().MesajGJ.activeSelf);
        // The transfer message stays up about five seconds, so 5.1 s is enough for it to hide.
        Play.Run("wait 5.1");
        Assert.False(Play.Get<FruitManager>().MesajGJ.activeSelf);

        // the older order form (the apple's, at 2$ a kilo): delivered when its bar fills
        Play.Run("zaman.saat = 0", "Company.Para = 1000000", "MeyveAlElma/MeyveAl.AlinacakMiktar = 3000", "MeyveAlElma/MeyveAl.SiparisEt", "wait 0.5");
        // The hour and money are reset first, so the day does not roll over during the order and
        // the cost reads as a plain difference. At 0.5 s the bar is not yet full and nothing has
        // arrived. By 1.1 s the 3000 kg are in, costing 3000 × 2 = 6000.
        Assert.Equal(0, Play.Get<Storage>().ElmaKG);
        Play.Run("wait 0.6");
        Assert.Equal(3000, Play.Get<Storage>().ElmaKG);
        Assert.Equal(1000000 - 6000, Para, 1.0);
    }

    [Fact]
    public void SeasonPriceRunsFromEachSeasonValueToTheNextAndWrapsAtTheNewYear()
    {
        Started();
        // Speed 0 keeps the clock from moving the season and day that Price writes.
        Play.Run("Company.ZamanHizi = 0");
        MeyveAlKodu elma = Play.Get<MeyveAlKodu>("Elma");
        zaman z = Play.Get<zaman>();
        // Price sets the season, the day and a yield of 0.8, then waits a moment so the apple form
        // recomputes its ton price.
        float Price(int season, int day)
        {
            z.mevsim = season; elma.Gun = day; elma.Verimlilik = .8f;
            Play.Run("wait 0.02");
            return elma.TonFiyati;
        }
        // With yield 0.8 the yield term is 1 - 0.8 = 0.2. A season value of 1 gives (base + 0.2 +
        // 2.5 - 2.5) × 700, which is (base + 0.2) × 700. Day 60 is the season's last day, and (m +
        // 1) % 6 wraps season 5 back to 0.
        for (int m = 0; m < 6; m++)
        {
            // start of a season: (base + (1 - yield) + 2.5 - 2.5 x the season's value) x 700
            Assert.Equal((elma.KiloFiyatiTemel + .2f + 2.5f - elma.Mevsimler[m] * 2.5f) * 700, Price(m, 0), 1);
            // its end meets the next season's start; the last season's end meets January's
            Assert.Equal(Price((m + 1) % 6, 0), Price(m, 60), 1);
        }
        // Two different seasons must differ, so the loop cannot pass only because every season
        // shares one value.
        Assert.NotEqual(Price(2, 0), Price(5, 0), 1);
    }

    [Fact]
    public void ExtractAromaTurnsTheFruitIntoAromaWhenTheBarFills()
    {
        Started();
        Storage s = Play.Get<Storage>();
        // Opening the apple panel shows it alone. Tons are shown with one decimal: 40000 kg reads
        // "40.0".
        Play.Run("Storage.ElmaKG = 40000", "Storage.ElmaPaneliAc");
        Assert.True(s.ElmaPaneli.activeSelf);
        Assert.False(s.LimonPaneli.activeSelf);
        Assert.Equal("40.0 Tons APPLE", s.ElmaKGText.text);
        // The first extraction turns 40000 kg into 40000 × 30 = 1200000 aroma within 1.1 s.
        Play.Run("Storage.ElmaOzutle", "wait 1.1");
        // While the second bar runs, the aroma has not grown yet. Only when it fills do the 1000
        // kg add 30000, giving 1230000, and the text rounds that to "1.2M".
        Play.Run("Storage.ElmaKG = 1000", "Storage.ElmaOzutle", "wait 0.5");
        Assert.True(s.ElmaAcikMi);
        Assert.Equal(1200000, s.ElmaAroma);
        Play.Run("wait 0.6");
        Assert.False(s.ElmaAcikMi);
        Assert.Equal(0, s.ElmaKG);
        Assert.Equal(1230000, s.ElmaAroma);
        Assert.Equal("0.0 Tons APPLE", s.ElmaKGText.text);
        Assert.Equal("1.2M APPLE AROMA", s.ElmaAromaT.text);
        // Setting the kilograms alone refreshes the text: 1500 kg reads "1.5 Tons".
        Play.Run("Storage.ElmaKG = 1500");
        Assert.Equal("1.5 Tons APPLE", s.ElmaKGText.text);
    }

    [Fact]
    public void EachKilogramGivesThirtyAromaAndNoFruitStartsNothing()
    {
        Started();
        Storage s = Play.Get<Storage>();
        // Three extractions run side by side. The worked numbers are 1000 × 30 = 30000, 2000 × 30
        // = 60000 and 3 × 30 = 90.
        Play.Run("Storage.LimonKG = 1000", "Storage.SeftaliKG = 2000", "Storage.NarKG = 3", "Storage.LimonOzutle", "Storage.SeftaliOzutle", "Storage.NarOzutle", "wait 1.1");
        Assert.Equal(new[] { 30000f, 60000f, 90f }, new[] { s.LimonAroma, s.SeftaliAroma, s.NarAroma });
        // Cherry storage is empty, so extracting never opens its bar.
        Play.Run("Storage.KirazOzutle");
        Assert.False(s.KirazAcikMi);
    }

    [Fact]
    public void DesignADrinkGivesItsTasteAndRecipeReportAndDeletesIt()
    {
        Started();
        IcecekUretimi iu = Play.Get<IcecekUretimi>();
        // The two names are joined with a space. Type index 1 is shown as "2". Aroma 2 is
        // displayed as apple.
        Play.Run("IcecekUretimi.NamesI[0] = Fizz", "IcecekUretimi.NamesI[1] = Cola", "IcecekUretimi.ToggleSec 0", "IcecekUretimi.IcecekTipiDegistir 1", "IcecekUretimi.ColorChange 1",
            "IcecekUretimi.BagimliTat = 4", "IcecekUretimi.TatliEksi = 3", "IcecekUretimi.PH = 2", "IcecekUretimi.Gaz = 8",
            "IcecekUretimi.Kafein = 0.4", "IcecekUretimi.Tatlandirici = 0.27", "IcecekUretimi.Koruyucu = 0.33", "IcecekUretimi.Aroma = 2");
        Assert.Equal("2", iu.IcecekTipiText.text);
        Assert.Equal(iu.Colors[1], iu.DegisenSey.color);
        Assert.Equal("Fizz Cola", iu.IcecekIsmi.text);
        Assert.Equal("Elma", iu.Aroma1.text);
        // After 2.2 s creation has ended on page 2. It costs between 5000 and 15000.
        Play.Run("IcecekUretimi.MakeTrue", "wait 2.2");
        Assert.False(iu.IcecekOlusturuluyorBool);
        Assert.Equal(2, iu.AcilanSayfa);
        Assert.InRange(iu.IcecekTadi, 70, 100);
        Assert.Equal("%" + iu.IcecekTadi, iu.IcecekTadiText.text);
        Assert.Equal(iu.IcecekTadi, Play.Get<IcecekUretme>().icecektadi);
        Assert.InRange(Para, 1000000 - 15000, 1000000 - 5000);

        // Drink research at level 1 makes the report page reachable. The money is reset so its
        // price reads as a clean difference.
        Play.Run("Arastirma.IcecekArastirmaSeviyesi = 1", "Company.Para = 1000000");
        Assert.True(iu.Report.activeSelf);
        // The factory expenses are noted here so that the costs of the 5.2 s the report takes can
        // be added back below.
        float masraf = Play.Get<AylıkRapor>().FabrikaMasraflari;
        Play.Run("IcecekUretimi.MakeTrue2", "wait 5.2");
        Assert.Equal(7, iu.AcilanSayfa);
        Assert.True(iu.Sayfalar[7].activeSelf);
        // the report's price, less the factory's expenses of the days it took
        Assert.InRange(Para + Play.Get<AylıkRapor>().FabrikaMasraflari - masraf, 1000000 - 60000, 1000000 - 40000);

        // SilmeAc is given Olaylar.Silme and opens the delete dialog. Deleting clears the taste,
        // the page and the bottles.
        Play.Run("IcecekUretimi.SilmeAc Olaylar.Silme", "IcecekUretimi.IcecegiSil", "wait 0.1");
        Assert.False(iu.Silme.activeSelf);
        Assert.Equal(0, iu.IcecekTadi);
        Assert.Equal(0, iu.AcilanSayfa);
        Assert.False(iu.Siseler.activeSelf);

        // the older designer
        IcecekUretme ue = Play.Get<IcecekUretme>();
        // Choosing no acid sets the type to 2. Additive 4 adds 0.02 CO2 and swaps its sprite to
        // the selected one. A second click removes it.
        Play.Run("IcecekUretme.AsitsizSec", "IcecekUretme.KatkiMaddesiTikla 4", "IcecekUretme.Renklendir 3");
        Assert.Equal(2, ue.asitliasitsiz);
        Assert.Equal(.02f, ue.Karbondioksit);
        Assert.Equal(ue.MaviKirmizi[1], ue.Maddeler[4].sprite);
        Assert.Equal(ue.StickerRenkler[3], ue.StickerDuzImage.color);
        Play.Run("IcecekUretme.KatkiMaddesiTikla 4", "IcecekUretme.icecegionayla");
        Assert.Equal(0, ue.Karbondioksit);
        Assert.True(ue.Tamam);
        // Destroying the approved drink costs 30000 and clears Tamam.
        Play.Run("Company.Para = 1000000", "IcecekUretme.DestroyDrink");
        Assert.False(ue.Tamam);
        Assert.Equal(1000000 - 30000, Para, 1.0);
    }

    [Fact]
    public void TasteFollowsTheFormulaOfEachDrinkType()
    {
        Started();
        IcecekUretimi iu = Play.Get<IcecekUretimi>();
        int Taste(int type, float bagimli, float tatli, float ph, float gaz)
        {
            // difficulty 0 leaves no random part; no additive bonus
            Play.Get<Ulke>("Ulke0").ZorlukKatsayisi = 0;
            iu.Type = type; iu.KatkiMaddesiTat = 0;
            iu.BagimliTat.value = bagimli; iu.TatliEksi.value = tatli; iu.PH.value = ph; iu.Gaz.value = gaz;
            iu.IcecegiOnayla();
            return iu.icecektadig;
        }
        // The soda's four parameters at their ideals score 18 each, 4 × 18 = 72. Gas at 6 instead
        // of 8 drops that share to 13, giving 67.
        Assert.Equal(72, Taste(0, 4.1f, 3.4f, 2.2f, 8));
        Assert.Equal(18 + 18 + 18 + 13, Taste(0, 4.1f, 3.4f, 2.2f, 6));
        Assert.Equal(72, Taste(2, 3.6f, 2.4f, 6, 2));
        Assert.Equal(80, Taste(1, 6.8f, 7.1f, 4.1f, 2));
        // the energy drink has no formula: the last score stays
        Assert.Equal(80, Taste(3, 0, 0, 0, 0));
        // Resets the soda's base score to 72 before the additive checks.
        Taste(0, 4.1f, 3.4f, 2.2f, 8);

        // above 40 the additive bonus is added: three ideal soda shares at weight one half give 60 / 6.5
        iu.Type = 0;
        // Worked number: 60 / 6.5 ≈ 9.23, and the taste gains 9 of it.
        Play.Run("IcecekUretimi.Kafein = 0.4", "IcecekUretimi.Tatlandirici = 0.27", "IcecekUretimi.Koruyucu = 0.33", "wait 0.04");
        Assert.Equal(60 / 6.5f, iu.KatkiMaddesiTat, 2);
        Assert.Equal(72 + 9, iu.IcecekTadi);
        // producing again keeps that bonus out of the base score, so the taste counts it once
        Play.Get<Ulke>("Ulke0").ZorlukKatsayisi = 0;
        // Difficulty is zeroed again before approving so no random part enters. The base score
        // stays 72 while the taste still shows 81.
        iu.IcecegiOnayla();
        Play.Run("wait 0.04");
        Assert.Equal(72, iu.icecektadig);
        Assert.Equal(72 + 9, iu.IcecekTadi);
        // no additives at all: every share is 0, scored like any share off its ideal ((-60 - 27 - 42) / 2 / 6.5)
        Play.Run("IcecekUretimi.Kafein = 0", "IcecekUretimi.Tatlandirici = 0", "IcecekUretimi.Koruyucu = 0", "wait 0.04");
        Assert.Equal(0, iu.KatkiMaddeleri[0].fillAmount);
        // (-60 - 27 - 42) / 2 / 6.5 ≈ -9.92 takes 9 off. Like the +9.23 above, its fraction is
        // dropped.
        Assert.Equal(72 - 9, iu.IcecekTadi);
    }

    [Fact]
    public void ProductionFillsTheFactoriesFromTheAromaUntilStopped()
    {
        Started();
        Fabrika f = Play.Get<Fabrika>("Fabrika0");
        Storage s = Play.Get<Storage>();
        NeededMaterials nm = Play.Get<NeededMaterials>();
        // With aroma 2, 400 apple aroma is too little to start. Level 2 and 20 workers give the
        // factory a daily rate.
        Play.Run("Fabrika0/Fabrika.FabrikaSeviyesi = 2", "Fabrika0/Fabrika.IsciSayisi = 20", "IcecekUretimi.Aroma = 2", "Storage.ElmaAroma = 400", "NeededMaterials.UretimBaslasin");
        Assert.False(nm.UretimBasladi);
        Play.Run("Storage.ElmaAroma = 100000", "NeededMaterials.UretimBaslasin");
        Assert.True(nm.UretimBasladi);
        // The daily output is the truncated float rate.
        int daily = (int)f.GunlukHizFloat;
        Assert.True(daily > 0);
        // One 2 s day yields `daily` drinks. Each drink takes one aroma and adds 0.09 materials,
        // also truncated.
        Play.Run("wait 2");
        Assert.Equal(daily, f.DepoIcecekSayisi);
        Assert.Equal(100000 - daily, s.ElmaAroma);
        Assert.Equal((int)(.09f * daily), Play.Get<AylıkRapor>().Malzemeler);
        // After stopping, 2.5 s more add no drinks.
        Play.Run("NeededMaterials.UretimDursun", "wait 2.5");
        Assert.False(nm.UretimBasladi);
        Assert.Equal(daily, f.DepoIcecekSayisi);
    }

    [Fact]
    public void ProductionStopsWhenTheAromaRunsOut()
    {
        Started();
        // Aroma 8 draws on lemon. Its 1000 runs out within the day, so production stops by itself
        // with the aroma at 0.
        Play.Run("Fabrika0/Fabrika.FabrikaSeviyesi = 2", "Fabrika0/Fabrika.IsciSayisi = 20", "IcecekUretimi.Aroma = 8", "Storage.LimonAroma = 1000", "NeededMaterials.UretimBaslasin", "wait 2");
        Assert.False(Play.Get<NeededMaterials>().UretimBasladi);
        Assert.Equal(0, Play.Get<Storage>().LimonAroma);
        Assert.True(Play.Get<Fabrika>("Fabrika0").DepoIcecekSayisi > 1000);
    }

    [Fact]
    public void ResearchSpendsAHundredPointsToRaiseALine()
    {
        Started();
        Arastirma a = Play.Get<Arastirma>();
        // At the start the points lie between 0.01 and 6 × 0.9.
        Assert.InRange(a.arastirmapuani, 0.01f, 6 * 0.9f);
        // At 50 points, both attempts leave the level at 0.
        Play.Run("Arastirma.arastirmapuani = 50", "Arastirma.IcecekArastirmasiYap Olaylar.Silme", "Arastirma.IcecekArastirmasiYap Olaylar.Silme");
        Assert.Equal(0, a.IcecekArastirmaSeviyesi);
        // 100 points raise the line by one and spend all of them, unlocking the next designer
        // button.
        Play.Run("Arastirma.arastirmapuani = 100", "Arastirma.IcecekArastirmasiYap Olaylar.Silme");
        Assert.Equal(1, a.IcecekArastirmaSeviyesi);
        Assert.Equal(0, a.arastirmapuani);
        Assert.True(Play.Get<IcecekUretme>().IcecekArastirma1);
        Assert.True(a.IcecekButonlari[1].activeSelf);
        // The second call has no points left, so each line rises once. ArastirmaSayisi counts the
        // three raises.
        Play.Run("Arastirma.arastirmapuani = 100", "Arastirma.CasuslukArastirmasiYap Olaylar.Silme", "Arastirma.CasuslukArastirmasiYap Olaylar.Silme");
        Assert.True(a.ResearchIndustrial1);
        Play.Run("Arastirma.arastirmapuani = 100", "Arastirma.MarketingArastirmasiYap Olaylar.Silme", "Arastirma.MarketingArastirmasiYap Olaylar.Silme");
        Assert.True(a.ResearchMarketing1);
        Assert.Equal(3, a.ArastirmaSayisi);

        // the higher levels unlock what the designer, production and marketing read
        Play.Run("Arastirma.IcecekArastirmaSeviyesi = 4", "Arastirma.PazarlamaArastirmaSeviyesi = 5", "Arastirma.arastirmapuani = 150");
        Assert.Equal(new[] { 1f, 1f, 1f }, new[] { Play.Get<IcecekUretimi>().KafeinFlo, Play.Get<IcecekUretimi>().TatlandiriciFlo, Play.Get<IcecekUretimi>().KoruyucuFlo });
        Assert.True(Play.Get<NeededMaterials>().MaliyetArastirmasi);
        Assert.Equal(.1f, Play.Get<IcecekUretme>().KatkiMaddesiArastirma);
        Assert.Equal(1.1f, a.RM4F);
        // Points set to 150 read back as 100.
        Assert.Equal(100, a.arastirmapuani);
    }

    [Fact]
    public void AgriculturePanelShowsTheCountrysFarmAndOneFruitPanel()
    {
        Started();
        // Opening country 1 shows the agriculture panels.
        Play.Run("GameStart.UlkeAc 1");
        Assert.True(Play.Get<GameStart>().TarimPanelleriObje.activeSelf);
        Tarim t = Play.Get<Tarim>("Tarim0");
        // The chosen fruit panel moves to (0, -13.02, 0) while the others stay parked at x = 5000.
        // Closing parks it again.
        Play.Run("Tarim0/Tarim.MeyveAc 1");
        Assert.Equal(new Vector3(0, -13.02f, 0), t.Meyve[1].transform.localPosition);
        Assert.Equal(5000, t.Meyve[0].transform.localPosition.x);
        Play.Run("Tarim0/Tarim.CloseMeyve");
        Assert.Equal(5000, t.Meyve[1].transform.localPosition.x);
        // country 25 uses the farm at 14
        Play.Run("GameStart.Close", "GameStart.SeciliUlkeNo = 25", "GameStart.UlkeAc 1");
        Assert.NotNull(GameObject.Find("Tarim14"));
    }
}
