// Company and time: create the company, the clock, the quarterly report, money and bankruptcy, panels and
// map modes.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds a fresh scene, drives it with Play command strings and then reads the objects'
/// fields directly.
/// </summary>
public class CompanyTests
{
    /// <summary>
    /// Indexes GameStart.Fabrikalar by position rather than finding a factory by name.
    /// </summary>
    static Fabrika Factory(int i) { return Play.Get<GameStart>().Fabrikalar[i].GetComponent<Fabrika>(); }

    [Fact]
    public void CreateACompanyFillsTheCardAndOpensTheMapWithTheStartFactory()
    {
        GameStart gs = Play.GameScene();
        Play.Run("GameStart.sirketismigir = Fizz", "GameStart.OyuncuIsmi = Ada", "GameStart.Kadin", "GameStart.FotoArtir",
            "GameStart.LogoAzalt", "GameStart.UlkeArtir", "GameStart.UlkeArtir", "GameStart.UlkeArtir", "GameStart.ZTDD = 1",
            "GameStart.GercekciEkonomi = true", "GameStart.TutorialT = true", "GameStart.Helper = false");
        // After three UlkeArtir steps the flag is Austria, flag 0, which the next test maps to
        // starting country 11.
        Assert.Equal("Austria", gs.UlkeText.text);
        // Kadin picks the women's portraits; then one FotoArtir shows entry 1 and one LogoAzalt
        // shows logo 23.
        Assert.Same(gs.PatronResimleriKadin[1], gs.PatronResmi.sprite);
        Assert.Same(gs.Logolar[23], gs.LogoSec.sprite);
        // The short wait lets OyunaBasla finish before the new game's state is read.
        Play.Run("GameStart.OyunaBasla", "wait 0.1");
        Assert.Equal(11, Play.Get<EkonomikKriz>().StartingCountry);
        // The country chooses the start factory: for Austria it is entry 8, already at level 2.
        Assert.Equal(2, Factory(8).FabrikaSeviyesi);
        Assert.Equal("Fizz", gs.KartSirketIsmi.text);
        Assert.Equal("Ada", gs.OyuncuKartIsmi.text);
        Assert.Equal("www.fizz.com", gs.KartLink1.text);
        Assert.Equal("contact@fizz.com", gs.KartLink2.text);
        Assert.False(gs.CreateCompany.activeSelf);
        // After the start the menu, clock and tutorial show, and the start factory's icon collider
        // is on so it can be clicked.
        Assert.True(gs.Ustmenu.activeSelf && gs.Zaman.activeSelf && gs.TutorialGO.activeSelf);
        Assert.True(gs.FabrikaIkonlari[8].GetComponent<BoxCollider>().enabled);
        Assert.True(gs.MainCamera.GetComponent<CameraMovement>().enabled);
        Assert.False(Play.Get<OyunuDurdur>().Helper.isOn);
    }

    [Fact]
    public void FlagsPickTheirCountrySkip21WrapAtTheEndsAndNorthAmericaMovesTheCamera()
    {
        GameStart gs = Play.GameScene();
        Play.Run("wait 0.1");
        // Each tuple is flag, country name and StartingCountry; the country numbers do not follow
        // the flag order.
        foreach ((int flag, string name, int country) in new[] { (0, "Austria", 11), (20, "Turkey", 0), (22, "United Kingdom", 23), (26, "USA", 29), (28, "Mexico", 31) })
        {
            Play.Run("GameStart.BayrakInt = " + flag);
            Assert.Equal(name, gs.UlkeText.text);
            Assert.Equal(country, Play.Get<EkonomikKriz>().StartingCountry);
            Assert.Same(gs.Bayraklar[flag], gs.BayrakSec.sprite);
        }
        // Stepping wraps 28 to 0 and back, and skips flag 21 both ways: 20 goes to 22, and 22 to
        // 20.
        Play.Run("GameStart.UlkeArtir");
        Assert.Equal(0, gs.BayrakInt);
        Play.Run("GameStart.UlkeAzalt");
        Assert.Equal(28, gs.BayrakInt);
        Play.Run("GameStart.BayrakInt = 20", "GameStart.UlkeArtir");
        Assert.Equal(22, gs.BayrakInt);
        Play.Run("GameStart.UlkeAzalt");
        Assert.Equal(20, gs.BayrakInt);
        // Flag 27 starts at factory entry 58, level 3, and widens the view to 120, the case the
        // test name gives for North America.
        Play.Run("GameStart.BayrakInt = 27", "GameStart.OyunaBasla");
        Assert.Equal(3, Factory(58).FabrikaSeviyesi);
        Assert.Equal(120f, gs.MainCameraC.fieldOfView);
    }

    [Fact]
    public void TheClockRunsTheFirstFourDaysThenStopsOnDayFiveWithMoney400()
    {
        Play.NewGame();
        zaman z = Play.Get<zaman>();
        Company c = Play.Get<Company>();
        Assert.Equal(5, c.ZamanHizi);
        // Hour 23 of day 4 lets the wait cross into day 5, shown as day.month.year.
        Play.Run("zaman.gun = 4", "zaman.saat = 23", "wait 0.3");
        Assert.Equal("05.01.1970", z.TarihText.text);
        // Day 5 stops the game: speed 0 and Time.timeScale 0.
        Assert.Equal(0, c.ZamanHizi);
        Assert.Equal(0f, Time.timeScale);
        // day 5 sets the money to 400, then the start factory pays that day's expenses
        Assert.Equal(400f - Play.Get<GameStart>().Fabrikalar[47].GetComponent<Fabrika>().GunlukMasraflar, c.Para);
        int weekday = z.Gun;
        // Speed is set again because day 5 stopped the clock; Durdur stops it after the day change
        // so later reads hold still.
        Play.Run("zaman.ay = 7", "zaman.gun = 9", "Company.ZamanHizi = 5", "zaman.saat = 23", "wait 0.2", "Company.Durdur");
        Assert.Equal("09.07.1970", z.TarihText.text);
        Assert.Equal(3, z.mevsim);
        // One midnight moves the weekday Gun on by one, wrapping 7 to 1: 7 % 7 + 1 = 1.
        Assert.Equal(weekday % 7 + 1, z.Gun);
    }

    [Fact]
    public void EachSpeedStepIsAFifthOfTimeScaleWithinZeroToFive()
    {
        Play.NewGame();
        Company c = Play.Get<Company>();
        // Day 6 is past the day-5 stop, and Durdur gives each step below a known start at 0.
        Play.Run("zaman.gun = 6", "Company.Durdur");
        Assert.Equal(0f, Time.timeScale);
        for (int speed = 1; speed <= 6; speed++)
        {
            Play.Run("Company.Hizlandir", "wait 0.02");
            Assert.Equal(System.Math.Min(speed, 5), c.ZamanHizi);
            // Each step adds 0.2, so the sixth Hizlandir stays at speed 5 with Time.timeScale 1.
            Assert.Equal(System.Math.Min(speed, 5) * 0.2f, Time.timeScale, 3);
        }
        // From 5, Yavaslat and F2 leave 3, so 3 * 0.2 = 0.6; then F1 and F3 leave 1, and F1 and F2
        // leave 0.
        Play.Run("Company.Yavaslat", "key F2", "wait 0.02");
        Assert.Equal(3, c.ZamanHizi);
        Assert.Equal(0.6f, Time.timeScale, 3);
        Play.Run("key F1", "key F3", "wait 0.02");
        Assert.Equal(1, c.ZamanHizi);
        Assert.Equal(0.2f, Time.timeScale, 3);
        Play.Run("key F1", "key F2", "wait 0.02");
        Assert.Equal(0, c.ZamanHizi);
    }

    [Fact]
    public void TheQuarterlyReportStopsTheClockAndClosingItRestoresTheSpeed()
    {
        GameStart gs = Play.NewGame();
        AylıkRapor r = Play.Get<AylıkRapor>();
        // Setting hour 0 first keeps the date change early in the day; hour 21 on 30 March then
        // opens the report and stops the clock.
        Play.Run("zaman.saat = 0", "zaman.ay = 3", "zaman.gun = 30", "Company.ZamanHizi = 1", "zaman.saat = 21");
        Assert.True(gs.AylikRapor.activeSelf);
        Assert.Equal(0, Play.Get<Company>().ZamanHizi);
        // The total is sales less the three costs: 5000 - 1200 - 300 - 0 = 3500.
        Play.Run("AylıkRapor.Sales = 5000", "AylıkRapor.Maaslar = 1200", "AylıkRapor.Other = 300", "AylıkRapor.FabrikaMasraflari = 0", "wait 0.1");
        Assert.Equal("Season Budget For Fizz", r.SirketIsmi.text);
        Assert.Equal("$5000", r.SalesText.text);
        Assert.Equal("$3500", r.TotalText.text);
        // Closing hides the report, zeroes the sums for the next quarter and restores the speed
        // held before it opened, 1.
        Play.Run("GameStart.RaporuKapat");
        Assert.False(gs.AylikRapor.activeSelf);
        Assert.Equal(0, r.Sales + r.Maaslar + r.Other);
        Assert.Equal(1, Play.Get<Company>().ZamanHizi);
    }

    [Fact]
    public void TheReportOpensOnlyLateOnDay30OfAQuarterEndWhileMonthlyReportsAreOn()
    {
        GameStart gs = Play.NewGame();
        // Months 6 and 12 open the report on day 30; month 4, day 29 or MonthlyReport false do
        // not.
        foreach ((int month, int day, bool on, bool opens) in new[] { (6, 30, true, true), (12, 30, true, true), (4, 30, true, false), (9, 29, true, false), (9, 30, false, false) })
        {
            Play.Run("zaman.saat = 0", "OyunuDurdur.MonthlyReport = " + on, "zaman.ay = " + month, "zaman.gun = " + day, "Company.ZamanHizi = 5", "zaman.saat = 21");
            Assert.Equal(opens, gs.AylikRapor.activeSelf);
            // Closing restores the speed before the next row.
            if (opens) Play.Run("GameStart.RaporuKapat");
        }
    }

    [Fact]
    public void MoneyAndCompanyValueShowInKAndMAndDebtBeyondTheValueOpensTheBankruptcyPanel()
    {
        Play.NewGame();
        Company c = Play.Get<Company>();
        // With share 10 and image 2, money of 2.5M gives a company value of 3.2M.
        Play.Run("zaman.gun = 6", "Company.Durdur", "GameStart.PazarpayiYuzde = 10", "GameStart.CompanyImageYuzde = 2", "Company.Para = 2500000", "wait 0.04");
        Assert.Equal(3200000f, c.SirketDegeri);
        Assert.Equal("3.2M", c.CompanyValue.text);
        // 2.5M shows two decimals, 25M shows one, and 400 rounds to "0K".
        Assert.Equal("2.50M", c.ParaYazisi.text);
        Play.Run("Company.Para = 25000000");
        Assert.Equal("25.0M", c.ParaYazisi.text);
        Play.Run("Company.Para = 400");
        Assert.Equal("0K", c.ParaYazisi.text);
        Assert.False(c.SirketBatti.activeSelf);
        // A debt of 3.3M exceeds the 3.2M value, so the panel opens and speed 3 drops to 0.
        Play.Run("Company.ZamanHizi = 3", "Company.Para = -3300000");
        Assert.True(c.SirketBatti.activeSelf);
        Assert.Equal(0, c.ZamanHizi);
    }

    [Fact]
    public void BankruptcyNeedsDebtStrictlyAboveTheCompanyValue()
    {
        Play.NewGame();
        Company c = Play.Get<Company>();
        Play.Run("zaman.gun = 6", "GameStart.PazarpayiYuzde = 10", "GameStart.CompanyImageYuzde = 2", "wait 0.04");
        // -3,200,000 equals the value and is not bankruptcy; -3,200,001 is. The later rows show
        // the panel closing again with no reset between them.
        foreach ((float money, bool bankrupt) in new[] { (-3200000f, false), (-3200001f, true), (-100f, false), (5000000f, false) })
        {
            Play.Run("Company.Para = " + money);
            Assert.Equal(bankrupt, c.SirketBatti.activeSelf);
        }
    }

    [Fact]
    public void PanelsBlockFactoryClicksAndMapModesSwitch()
    {
        GameStart gs = Play.NewGame();
        Play.Run("GameStart.PanelAc Olaylar.BankaP");
        Assert.True(gs.BankaP.activeSelf && gs.AcikMi);
        // Commands.Run returns text, so a click refused behind the open panel shows up as
        // "error:".
        Assert.Contains("error:", Commands.Run("click FabrikaIkon3"));
        Play.Run("GameStart.Close");
        Assert.False(gs.BankaP.activeSelf || gs.AcikMi);
        Play.Run("click FabrikaIkon3", "GameStart.Close", "GameStart.FabrikalarVoid");
        Assert.False(gs.FabrikalarTekG.activeSelf);
        // ReklamlarVoid sets mode 2, TarimVoid 1 and key Alpha8 0; Alpha9 and KitaDegistir 0 give
        // mode 1 and a view of 82.72725.
        Play.Run("GameStart.ReklamlarVoid");
        Assert.Equal(2, gs.haritamodu);
        Play.Run("GameStart.TarimVoid");
        Assert.Equal(1, gs.haritamodu);
        Play.Run("key Alpha8");
        Assert.Equal(0, gs.haritamodu);
        Play.Run("key Alpha9", "GameStart.KitaDegistir 0");
        Assert.Equal(1, gs.haritamodu);
        Assert.Equal(82.72725f, gs.MainCameraC.fieldOfView);
        // SirketObjeAc moves SirketObje to x 0 and turns camera movement off.
        Play.Run("GameStart.SirketObjeAc");
        Assert.Equal(0f, gs.SirketObje.transform.localPosition.x);
        Assert.False(gs.MainCamera.GetComponent<CameraMovement>().enabled);

        Destroy d = Play.Get<Destroy>("Destroy");
        GameObject gone = d.Destroyeable;
        Play.Run("Destroy.DestroyIt");
        // Unity's == reports a destroyed object as null while the C# reference remains.
        Assert.True(gone == null);
        Play.Run("Engeller.Maksimum = 5", "Engeller.Minimum = 1");
        // Maksimum 5 and Minimum 1 put Engeller at y 1.
        Assert.Equal(1f, GameObject.Find("Engeller").transform.localPosition.y);
        Assert.Same(Play.Get<MouseCursor>("MouseCursor").cursorTexture, Cursor.texture);
    }
}
