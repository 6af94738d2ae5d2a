// Countries and markets: pick a country, sell drinks there, market share, focus country,
// crisis and news, statistics.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Most tests start from Game() or SellingInUsa(), so the stock, demand and prices read below come
/// from what those helpers set.
/// </summary>
public class CountryTests
{
    static Ulke U(int i) { return Play.Get<Ulke>("Ulke" + i); }

    /// <summary>The money, less what the factories' own daily expenses have taken since the start.</summary>
    static float Para()
    {
        // Adding back each factory's ToplamMaliyet cancels expenses paid during waits, so a
        // payment compares exactly as the money before plus price times bottles.
        return Play.Get<Company>().Para + System.Linq.Enumerable.Sum(Play.Get<GameStart>().Fabrikalar, f => f.GetComponent<Fabrika>().ToplamMaliyet);
    }

    /// <summary>A new game past its opening days, at full speed, early in a day (a day is 2 s).</summary>
    static GameStart Game()
    {
        GameStart gs = Play.NewGame();
        // Ten seconds are five days, past the day-5 stop; speed 5 restarts the clock and hour 0
        // starts a fresh day.
        Play.Run("wait 10", "Company.ZamanHizi = 5", "zaman.saat = 0");
        return gs;
    }

    /// <summary>The panel of the start country (29, USA) open, a drink with taste, prestige and demand there, 3000 bottles in its start factory (47).</summary>
    static UlkePaneliKodu SellingInUsa()
    {
        Game();
        // DepoHesaplama runs after the stock is set, so the country already counts the 3000
        // bottles.
        Play.Run("click UlkeMarker29", "GameStart.UlkeAcmayiAc", "GameStart.UlkeAc 0", "IcecekUretimi.IcecekTadi = 80",
            "Ulke29/Ulke.Prestij = 50", "Ulke29/Ulke.UlkeninTalebi = 50000", "Fabrika47/Fabrika.DepoIcecekSayisi = 3000",
            "Ulke29/Ulke.DepoHesaplama", "zaman.saat = 0");
        return Play.Get<UlkePaneliKodu>();
    }

    [Fact]
    public void ClickingAMarkerPicksItsCountryForTheCountryAgricultureAndAdvertPanels()
    {
        GameStart gs = Game();
        Play.Run("click UlkeMarker7", "GameStart.UlkeAcmayiAc");
        Assert.Equal(7, gs.SeciliUlkeNo);
        Assert.True(gs.UlkePaneliYonetimi.activeSelf);
        // UlkeAc 0 opens the country panel, 1 agriculture (TarimGO) and 2 advertising
        // (ReklamKodu), all for the country whose marker was clicked.
        Play.Run("GameStart.UlkeAc 0");
        Assert.True(gs.UlkePaneliYeni.activeSelf);
        Assert.Equal("Ulke7", Play.Get<UlkePaneliKodu>().UlkeIsmiText.text);

        Play.Run("UlkePaneliKodu.SiseSayisiGir = abc", "wait 0.02");   // typed text that is no number reads 0
        Assert.Equal("0", Play.Get<UlkePaneliKodu>().SiseSayisiGir.text);
        Play.Get<UlkePaneliKodu>().SiseSayisiGir.text = "";   // the bottle count cleared, then the panel closed
        Play.Run("GameStart.Close");
        Assert.True(gs.UlkePaneliYonetimi.activeSelf && !gs.UlkePaneliYeni.activeSelf);
        Assert.Equal(0, U(7).SiseSayisiGirilen);
        Play.Run("click UlkeMarker12", "GameStart.UlkeAcmayiAc", "GameStart.UlkeAc 1");
        Assert.True(gs.TarimGO[12].activeSelf);
        Play.Run("GameStart.UlkeAc 2");
        Assert.Equal(12, Play.Get<ReklamKodu>().UlkeValue);
        Assert.Equal("Ulke12", Play.Get<UlkePaneliKodu>().UlkeIsmiText.text);
    }

    [Fact]
    public void ASaleLeavesTheFactoryStockAndPaysOnArrival()
    {
        UlkePaneliKodu upk = SellingInUsa();
        Ulke u = U(29);
        // The text is stock/limit in thousands: 3000 of 400000 shows "3K/400K".
        Assert.Equal("3K/400K", upk.DepoText.text);
        // the designed drink's taste, 80, sets the country's drink value
        Assert.Equal(80, Play.Get<IcecekUretme>().icecektadi);
        // With taste 80 and prestige 50: (107.2 + 33.33) / 2 = 70.27, then times AlimGucu and
        // times PriceEffect taken as a percentage.
        Assert.Equal((80 * 1.34f + u.Prestij / 1.5f) / 2 * u.AlimGucu * (100 + Play.Get<MarketingReputation>().PriceEffect) / 100, u.icecekdegerbelirleyici, 3);
        float para = Para();
        Play.Run("UlkePaneliKodu.SiseSayisiGir = 1000", "UlkePaneliKodu.IcecekSat", "UlkePaneliKodu.Autosell = true", "UlkePaneliKodu.AutosellDegisince");
        Assert.True(u.YoldaMi);
        Assert.Equal(1000, u.SatilanMiktar);
        float price = u.SatilanFiyat;
        Assert.True(price > 0 && price <= u.DrinkValue);
        // Bottles leave at the sale, not on arrival: factory 47 falls from 3000 to 2000 while
        // YoldaMi holds.
        Assert.Equal(2000, Play.Get<Fabrika>("Fabrika47").DepoIcecekSayisi);
        Play.Run("UlkePaneliKodu.Autosell = false", "UlkePaneliKodu.AutosellDegisince", "wait 1");
        Assert.StartsWith("%5", upk.DolacakText.text);
        // Within 2.1 s, one 2 s day, the shipment arrives and pays.
        Play.Run("wait 1.1");
        Assert.False(u.YoldaMi);
        // the demand growth is still 0 here; it divides the sale in the activity's daily decay
        Assert.True(float.IsFinite(u.Akkktiflikk));
        // Payment is price times 1000, and Sales gets the same sum cut to a whole number.
        Assert.Equal(para + price * 1000, Para(), 2);
        Assert.Equal((int)(price * 1000), Play.Get<AylıkRapor>().Sales);
        // Demand falls by the bottles sold: 50000 - 1000 = 49000, shown as "49.0K".
        Assert.Equal(49000, u.UlkeninTalebi);
        Assert.StartsWith("49.0K", upk.Talep.text);

        // Bar 0 fills with company 0's share percent over 100, and bar 4 with our share's part of
        // the total.
        upk.MakeGraph();
        Assert.Equal(u.SirketPazarPaylariYuzde[0] / 100, upk.Spritelar[0].fillAmount, 4);
        Assert.Equal(u.BizimSirketPazarPayi / u.ToplamPazarPayi, upk.Spritelar[4].fillAmount, 4);
    }

    [Fact]
    public void MarketShareCompanyImageAndKnownPopulationAreShownDaily()
    {
        GameStart gs = Game();
        // Two days with prestige 50 in country 7 bring the world share and image above 0.
        Play.Run("Ulke7/Ulke.Prestij = 50", "wait 4.1");
        Assert.True(gs.PazarpayiYuzde > 0);
        Assert.True(gs.CompanyImageYuzde > 0);
        // The known population is 50 / 32 = 1.5625, shown with one decimal as "%1.6".
        Assert.Equal(50f / 32, gs.DunyaNufusuBilinen, 1);
        Assert.Equal("%1.6", gs.DunyaYuzdesiText.text);
        Assert.Equal("%" + gs.PazarpayiYuzde.ToString("F1"), Play.Get<Arastirma>().PazarPayiText.text);
    }

    [Fact]
    public void TheFocusCountryOpensAtMarketingResearch4AndItsBonusGrowsDaily()
    {
        Game();
        FocusedCountry fc = Play.Get<FocusedCountry>();
        Play.Run("Arastirma.PazarlamaArastirmaSeviyesi = 4", "FocusedCountry.FocusedSecAc");
        Assert.True(fc.FocusedSecGO.activeSelf);
        Play.Run("FocusedCountry.FocusedSec 7", "zaman.saat = 0");
        Assert.False(fc.FocusedSecGO.activeSelf);
        Assert.Equal(0, fc.FocusedCountryYuzde);
        Play.Run("wait 6");
        Assert.InRange(fc.FocusedCountryYuzde, 0.6f, 1.8f);
        // The chosen country's multiplier is 1 + bonus / 800, so a bonus of 1.6 gives 1.002; other
        // countries stay at 1.
        Assert.Equal(1 + fc.FocusedCountryYuzde / 800, U(7).FocusedCountry, 5);
        Assert.Equal(1, U(8).FocusedCountry);
    }

    [Fact]
    public void ACrisisHitsACountryUntilOkeyAndNewsChangeACountrysStats()
    {
        Game();
        EkonomikKriz ek = Play.Get<EkonomikKriz>();
        // Belirleyici 100 forces a crisis at once, in the country held in CountryValue.
        Play.Run("EkonomikKriz.Belirleyici = 100", "wait 0.02");
        Ulke u = U(ek.CountryValue);
        Assert.True(u.EkonomikKrizBool);
        // That country's EkonomikKriz becomes -0.1, and the panel titled with its name stays until
        // Okey.
        Assert.Equal(-0.1f, u.EkonomikKriz, 2);
        Assert.True(ek.EkonomikKrizObje.activeSelf);
        Assert.Equal("Economic Crisis in " + u.UlkeIsmi, ek.Baslik.text);
        Play.Run("EkonomikKriz.Okey");
        Assert.False(ek.EkonomikKrizObje.activeSelf);

        Haberler h = Play.Get<Haberler>();
        float sanayi = U(3).SanayiGucu;
        // These values pick an Industry item about country 3, which raises its SanayiGucu by 2 and
        // leaves Zamaninvarmiacaba at 0.
        Play.Run("Haberler.HaberFloat = 0", "Haberler.Ulke1 = 3", "Haberler.SelectedHaber = 1");
        Assert.Equal("Industry", h.HaberBasligi.text);
        Assert.Contains("Ulke3", h.HaberYazisi.text);
        Assert.Equal(sanayi + 2, U(3).SanayiGucu);
        Assert.Equal(0, U(3).Zamaninvarmiacaba, 1);
    }

    [Fact]
    public void StatisticsShowsTheMonthlyOrYearlyShareBars()
    {
        GameStart gs = Game();
        Statistics st = Play.Get<Statistics>();
        // the company's world share is recorded at each month's end, at the month's index, and at each year's end
        Play.Run("Ulke7/Ulke.Prestij = 50", "zaman.gun = 30", "zaman.saat = 23.9", "wait 0.1");
        Assert.True(st.PazarPaylariAylik[0] > 0);
        // The stored value is the world share at that moment, and the first month uses index 0.
        Assert.Equal(gs.PazarpayiYuzde, st.PazarPaylariAylik[0]);
        Play.Run("zaman.gun = 30", "zaman.saat = 23.9", "wait 0.1");
        Assert.Equal(gs.PazarpayiYuzde, st.PazarPaylariAylik[1]);
        // 30 December ends both the month and the year: the year's share goes to yearly index 0
        // and the year becomes 1971.
        Play.Run("zaman.ay = 12", "zaman.gun = 30", "zaman.saat = 23.9", "wait 0.1");
        Assert.Equal((gs.PazarpayiYuzde, 1971), (st.PazarPaylariYillik[0], Play.Get<zaman>().yil));
        Play.Run("Statistics.OpenPazarPayiAylik");
        Assert.True(st.PazarPayiTablolar[1].fillAmount > 0);
        // A bar fills as share / 50, so a share of 2.5 fills 0.05 of a bar.
        Assert.Equal((st.PazarPaylariAylik[0] / 50, st.PazarPaylariAylik[1] / 50), (st.PazarPayiTablolar[0].fillAmount, st.PazarPayiTablolar[1].fillAmount));
        // The monthly view leaves Aylik[0] hidden and Yillik[0] shown; the yearly view swaps them.
        Assert.False(st.Aylik[0].activeSelf);
        Assert.True(st.Yillik[0].activeSelf);
        Play.Run("Statistics.OpenPazarPayiYillik");
        Assert.Equal(st.PazarPaylariYillik[0] / 50, st.PazarPayiTablolar[0].fillAmount);
        Assert.True(st.Aylik[0].activeSelf);
        Assert.False(st.Yillik[0].activeSelf);

        // a year past the bars' count starts from the first bar again
        Play.Run("zaman.yil = 1983", "zaman.ay = 12", "zaman.gun = 30", "zaman.saat = 23.9", "wait 0.1");
        // The year ending in 1983 goes to index 1, next to 1970's at index 0.
        Assert.Equal((gs.PazarpayiYuzde, 1984), (st.PazarPaylariYillik[1], Play.Get<zaman>().yil));
    }

    // Rules

    [Fact]
    public void AShipmentStartsOnlyWithOver99BottlesWithinDemandStockAndDrinkValue()
    {
        SellingInUsa();
        Ulke u = U(29);
        // Each try clears the shipment, sets the count and a price measured against DrinkValue,
        // then switches Autosell on to try shipping; it returns whether a shipment started.
        Func<int, float, bool> starts = (count, extra) =>
        {
            Play.Run("zaman.saat = 0", "Ulke29/Ulke.Autosell = false");
            u.YoldaMi = false;
            u.SatilanMiktar = count;
            u.SatilanFiyat = u.DrinkValue + extra;
            Play.Run("Ulke29/Ulke.Autosell = true");
            return u.YoldaMi;
        };
        // 99 is one under the minimum; 100 bottles at a cent under the value is the only case that
        // starts.
        Assert.False(starts(99, -0.01f));
        Assert.False(starts(3001, -0.01f));   // more than the stock
        Assert.False(starts(1000, 0.05f));    // dearer than the drink value
        // Demand drops to 500 so that 501 breaks only the demand, not the 3000 stock.
        u.UlkeninTalebi = 500;
        Assert.False(starts(501, -0.01f));    // more than the demand
        Assert.True(starts(100, -0.01f));
    }

    [Fact]
    public void AShipmentDrainsFactoriesInOrderAndIsPaidInFullEvenWhenShort()
    {
        SellingInUsa();
        Ulke u = U(29);
        // Factory 29 at level 1 holds 600 and factory 47 holds 1000; hour 0 keeps the trip within
        // the day.
        Play.Run("Fabrika29/Fabrika.FabrikaSeviyesi = 1", "Fabrika29/Fabrika.DepoIcecekSayisi = 600", "Fabrika47/Fabrika.DepoIcecekSayisi = 1000", "zaman.saat = 0");
        // MevcutSise of 2000 lets the stock check pass for 1500 bottles.
        u.MevcutSise = 2000;
        u.SatilanMiktar = 1500; u.SatilanFiyat = 0.05f;
        float para = Para();
        Play.Run("Ulke29/Ulke.Autosell = true", "Ulke29/Ulke.Autosell = false");
        // Factory 29 empties first, then taking 900 from factory 47 leaves 100.
        Assert.Equal(0, Play.Get<Fabrika>("Fabrika29").DepoIcecekSayisi);
        Assert.Equal(100, Play.Get<Fabrika>("Fabrika47").DepoIcecekSayisi);
        // Emptying factory 47 during the trip does not cut the payment: 1500 * 0.05 = 75 arrives
        // in full.
        Play.Run("Fabrika47/Fabrika.DepoIcecekSayisi = 0", "wait 2.1");
        Assert.False(u.YoldaMi);
        Assert.Equal(para + 75, Para(), 2);
        Assert.Equal(75, Play.Get<AylıkRapor>().Sales);
    }

    [Fact]
    public void TheShareAndImageAreAveragesWeightedByPopulationWithout25()
    {
        GameStart gs = Game();
        Play.Get<zaman>().saat = 0;
        // Every country gets population 10 and zero share, Aktiflik and BilinenUlke, so only
        // countries 3 and 25 differ.
        for (int i = 0; i < gs.Ulkeler.Length; i++) { U(i).Nufus = 10; U(i).BizimSirketPazarPayiYuzde = 0; U(i).Aktiflik = 0; U(i).BilinenUlke = 0; }
        U(3).Nufus = 50; U(3).BizimSirketPazarPayiYuzde = 20; U(3).Aktiflik = 0.5f; U(3).BilinenUlke = 25;
        // Country 25's share of 90 and Aktiflik 1 move neither average, because it is left out.
        U(25).BizimSirketPazarPayiYuzde = 90; U(25).Aktiflik = 1;
        gs.UlkelerDunyaNufusu();
        gs.UlkelerPazarPayi();
        gs.UlkelerCompanyImage();
        // 360 is 50 for country 3 plus 310 from the other counted countries at 10 each.
        Assert.Equal(360, gs.DunyaNufusu);
        // Share is 20 * 50 / 360 = 2.78; the image takes Aktiflik 0.5 as 50 percent: 50 * 50 / 360
        // = 6.94.
        Assert.Equal(20f * 50 / 360, gs.PazarpayiYuzde, 4);
        Assert.Equal(0.5f * 100 * 50 / 360, gs.CompanyImageYuzde, 4);
        Play.Run("wait 0.04");
        // BilinenUlke 25 shows "%6.9"; doubling it to 50 gives "%14", with no decimal.
        Assert.Equal("%6.9", gs.DunyaYuzdesiText.text);
        U(3).BilinenUlke = 50;
        gs.UlkelerDunyaNufusu();
        Play.Run("wait 0.04");
        Assert.Equal("%14", gs.DunyaYuzdesiText.text);
    }

    [Fact]
    public void ADiscountShowsNinetyPercentAndSellsAtSeventyFivePercentOfTheDrinkValue()
    {
        UlkePaneliKodu upk = SellingInUsa();
        Ulke u = U(29);
        // Without a discount the field offers the drink value less a cent, with two decimals.
        Assert.Equal((u.DrinkValue - 0.01f).ToString("F2"), upk.SiseFiyatiGir.text);
        Play.Run("Arastirma.PazarlamaArastirmaSeviyesi = 2", "UlkePaneliKodu.AutoSellToggle = true", "UlkePaneliKodu.DiscountDegisince", "wait 0.02");
        Assert.True(u.IndirimVarMi);
        // The field shows 90 percent but bottles sell at 75: a value of 1.00 reads "0.90" and
        // sells at 0.75.
        Assert.Equal((u.DrinkValue / 100 * 90).ToString("F2"), upk.SiseFiyatiGir.text);
        Assert.Equal(u.DrinkValue / 10 * 7.5f, u.SatilanFiyat, 4);
    }

    [Fact]
    public void TheStorageTextShowsMillionsWithOneDecimalFromTenMillion()
    {
        UlkePaneliKodu upk = SellingInUsa();
        Ulke u = U(29);
        u.MevcutSise = 2500000; u.MaksimumSise = 20000000;
        Play.Run("wait 0.02");
        // 2,500,000 shows as "2.5M" with one decimal; 20,000,000 shows as "20M" with none.
        Assert.Equal("2.5M/20M", upk.DepoText.text);
    }
}
