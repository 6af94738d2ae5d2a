// Factories: open and upgrade, workers and expenses, workforce policy, transport and contracts.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Most tests begin with Started(), leaving factory 47 as the start factory at level 3 on a fresh
/// day.
/// </summary>
public class FactoryTests
{
    // A new company past its first days (day 5 sets the money to 400), at the start of a day; the start
    // factory (47) is at level 3.
    static void Started()
    {
        Play.NewGame();
        // Day 5 is set so its one-off step has run before any test reads the money.
        Play.Run("zaman.gun = 5", "wait 0.04");
        Day();
    }

    /// <summary>
    /// Finds the factory by object name, so F(47) is Fabrika47.
    /// </summary>
    static Fabrika F(int i) { return Play.Get<Fabrika>("Fabrika" + i); }

    /// <summary>
    /// Hour 24 rolls into the next day and the wait lets that day's updates run, so each call is
    /// one day.
    /// </summary>
    static void Day() { Play.Run("zaman.saat = 24", "wait 0.02"); }

    [Fact]
    public void ClickingAFactoryIconOpensItsPanelAndUpgradingBuildsItOver180Days()
    {
        Started();
        Play.Run("click FabrikaIkon5", "wait 0.4");
        FabrikaPaneli fp = Play.Get<FabrikaPaneli>();
        Assert.True(fp.PanelAciksa);
        Assert.Equal(5, fp.Value);
        Assert.Equal("Fabrika5", fp.FabrikaIsmiText.text);
        // While the panel is open, the other factory icons take no clicks, and level-up stays off
        // until ResearchIndustrial1.
        Assert.False(Play.Get<BoxCollider>("FabrikaIkon6").enabled);
        Assert.False(fp.LevelUp.interactable);
        // the upgrade needs its cost, 2.4M, and pays it
        Play.Run("Arastirma.ResearchIndustrial1 = true", "Company.Para = 2399999", "FabrikaPaneli.UpgradeLevel");
        // The button now works, but 2,399,999 is one short of the cost, so no confirm panel opens.
        Assert.True(fp.LevelUp.interactable);
        Assert.False(fp.EminMisin.activeSelf);
        Play.Run("Company.Para = 2400000", "FabrikaPaneli.UpgradeLevel");
        Assert.True(fp.EminMisin.activeSelf);
        // Confirming starts level 1, counts a second factory of 61 and takes the whole cost:
        // 2,400,000 - 2,400,000 = 0.
        Play.Run("FabrikaPaneli.Eminim", "wait 0.02");
        Assert.Equal(1, F(5).FabrikaSeviyesi);
        Assert.True(F(5).Yukseltiliyormu);
        Assert.Equal("2/61", Play.Get<GameStart>().FabrikaSayisiText.text);
        Company c = Play.Get<Company>();
        Assert.Equal(0, c.Para);
        // an upgrade under way is not upgraded again
        Play.Run("Company.Para = 9000000", "FabrikaPaneli.UpgradeLevel", "Fabrika5/Fabrika.Yukselt2mePaneliAc");
        Assert.False(fp.EminMisin.activeSelf || F(5).Yukselt2meSayfasi.activeSelf);

        AylıkRapor ar = Play.Get<AylıkRapor>();
        float para = c.Para;
        float rapor = ar.FabrikaMasraflari;
        // One day of the 180-day build leaves 179.
        Day();
        Assert.Equal(179, F(5).KalanGun);
        Assert.Equal("179 Days", fp.KalanGun.text);
        // 3200 to 4800 is 20 percent either side of level 1's 4000 daily upgrade wage in the level
        // table.
        float maas = ar.FabrikaMasraflari - rapor - 1000; // less the start factory's 1000 a day
        Assert.InRange(maas, 3200, 4800);
        // Money falls by the crew of 40 at 75 each, 3000, plus that wage and the start factory's
        // 1000.
        Assert.Equal(para - 40 * 75 - maas - 1000, c.Para, 0);

        // With one day left, the next day finishes the build: capacity 25, no workers, empty 200k
        // storage.
        Play.Run("Fabrika5/Fabrika.KalanGun = 1");
        Day();
        Assert.False(F(5).Yukseltiliyormu);
        Assert.Equal(25, F(5).IsciKapasitesi);
        Assert.Equal("0/25", fp.IsciSayisiT.text);
        Assert.Equal("0k/200k", fp.StorageT.text);

        // Yukselt2mePaneliAc and Yukselt2 on the factory upgrade it with no confirm step; factory
        // 6 makes three.
        Play.Run("GameStart.Close", "Company.Para = 2400000", "Fabrika6/Fabrika.Yukselt2mePaneliAc");
        Assert.True(F(6).Yukselt2meSayfasi.activeSelf);
        Play.Run("Fabrika6/Fabrika.Yukselt2", "wait 0.02");
        Assert.False(F(6).Yukselt2meSayfasi.activeSelf);
        Assert.Equal(1, F(6).FabrikaSeviyesi);
        Assert.Equal("3/61", Play.Get<GameStart>().FabrikaSayisiText.text);
    }

    [Fact]
    public void WorkersAreHiredDailyUpToCapacityFiredOneByOneAndTheFactoryRenamed()
    {
        Started();
        Play.Run("click FabrikaIkon47", "wait 0.4", "FabrikaPaneli.OpenIsciAlimi");
        FabrikaPaneli fp = Play.Get<FabrikaPaneli>();
        // With hiring on, its button stays unusable until hiring stops.
        Assert.False(fp.IsciAlimi.interactable);
        Day();
        // The first day hires 12 to 24 workers; nine more days fill the level-3 capacity of 100,
        // where hiring stops.
        Assert.InRange(F(47).IsciSayisi, 12, 24);
        for (int i = 0; i < 9; i++) Day();
        Assert.Equal(100, F(47).IsciSayisi);
        Assert.Equal("100/100", fp.IsciSayisiT.text);
        // The two commands leave 98 of 100, turn hiring off and free the hire button.
        Play.Run("FabrikaPaneli.IsciKovumuV", "Fabrika47/Fabrika.IsciKov");
        Assert.Equal(98, F(47).IsciSayisi);
        Assert.False(F(47).IsciAlimi);
        Assert.True(fp.IsciAlimi.interactable);

        // Expense level 3 needs ResearchIndustrial2; without it the value falls back to 1, shown
        // as "1.0k/Day".
        Play.Run("FabrikaPaneli.MasrafBelirle = 3", "wait 0.02");
        Assert.Equal(1, F(47).MasrafBelirle.value);
        Assert.Equal("1.0k/Day", fp.ExpensesT.text);
        Play.Run("Arastirma.ResearchIndustrial2 = true", "FabrikaPaneli.MasrafBelirle = 3", "wait 0.02");
        Assert.Equal(3, F(47).MasrafBelirle.value);
        Assert.Equal("3.0k/Day", fp.ExpensesT.text);

        // The name goes to the factory and to the open panel; CloseChangeName shuts the box
        // without renaming.
        Play.Run("FabrikaPaneli.ChangeNameOpen", "FabrikaPaneli.ChangeNameIP = Plant", "FabrikaPaneli.ChangeNameV");
        Assert.False(fp.ChangeName.activeSelf);
        Assert.Equal("Plant", F(47).FabrikaIsmi);
        Assert.Equal("Plant", fp.FabrikaIsmiText.text);
        Play.Run("FabrikaPaneli.ChangeNameOpen", "FabrikaPaneli.CloseChangeName");
        Assert.False(fp.ChangeName.activeSelf);
    }

    [Fact]
    public void WorkforcePolicySetsHoursWageHolidaysAndWorkloadAndItsPanelsOpen()
    {
        Started();
        FactoryInfo fi = Play.Get<FactoryInfo>();
        Play.Run("FactoryInfo.FabrikaBilgisiPaneli");
        Assert.True(fi.Panel1.activeSelf);
        // Before any change, happiness is 64 and harmony 66.
        Assert.Equal(64, fi.mutluluk);
        Assert.Equal(66, fi.uyum);
        // The end hour is start plus hours: 9 + 10 = 19.
        Play.Run("FactoryInfo.baslamasaatigir = 9", "FactoryInfo.calismasaatigir = 10", "wait 0.04");
        Assert.Equal("19", fi.bitissaatigir.text);
        Play.Run("FactoryInfo.MaasAyarlaAc", "FactoryInfo.maasigir = 1800", "FactoryInfo.MaasAyarlaIF");
        Assert.False(fi.MaasAyarla.activeSelf);
        Assert.Equal("1800", fi.MaasText.text);
        // Green day 5 and orange day 6 make 1.5 holiday days; isyogunluguartir lifts workload from
        // 6 to 7.
        Play.Run("FactoryInfo.TatilAyarlaYesil 5", "FactoryInfo.TatilAyarlaTuruncu 6", "FactoryInfo.isyogunluguartir", "wait 0.04");
        Assert.Equal(1.5f, fi.izingunu);
        Assert.Equal(7, fi.workload);
        // (1.5 + 1.3) * (0.8 + 1.5 * 0.7) * (0.5 + (1 - 70 / 180) * 2.5) * 20 is above 100: happiness is full
        Assert.Equal(100, fi.mutluluk);
        Assert.Equal(75, fi.uyum);
        // 10 h * workload 7 * 0.6 * 2 * harmony 75 / 50 * 1.8 = 226.8, cut to 226.
        Assert.Equal((int)(10 * 7 * 0.6f * 2 * 1.5f * 1.8f), fi.IsciKatsayisiInt);

        // Each Open call shows its panel and hides the one beside it.
        Play.Run("FactoryInfo.OpenHarmony");
        Assert.True(fi.HarmonyPanel.activeSelf);
        Play.Run("FactoryInfo.OpenHappiness");
        Assert.True(fi.HappinessPanel.activeSelf && !fi.HarmonyPanel.activeSelf);
        Play.Run("FactoryInfo.OpenWorkhours 1");
        Assert.True(fi.Izinler.activeSelf && !fi.Workhours.activeSelf);
        Play.Run("FactoryInfo.OpenWorkload");
        Assert.True(fi.WorkloadPaneli.activeSelf && !fi.FabrikaHiziPaneli.activeSelf);
        Play.Run("FactoryInfo.FabrikaBilgisiKapat");
        Assert.False(fi.Panel1.activeSelf);
    }

    [Fact]
    public void TrucksAndShipsAreBoughtAndAWholesaleContractLocksItsForm()
    {
        Started();
        UlasimAraclari ua = Play.Get<UlasimAraclari>();
        // With only the money left after day 5, TirAl buys no truck.
        Play.Run("UlasimAraclari.TirAl");
        Assert.Equal(0, ua.TirSayisi);
        // Trucks stop at 3 and only one ship is counted, 1,240,000 spent in all; drivers cost 3 *
        // 2500 = 7500.
        Play.Run("Company.Para = 2000000", "UlasimAraclari.TirAl", "UlasimAraclari.TirAl", "UlasimAraclari.TirAl",
            "UlasimAraclari.GemiAl", "UlasimAraclari.GemiAl");
        Assert.Equal(760000, Play.Get<Company>().Para);
        Assert.Equal("Truck Count: 3/3", ua.TirSayisiText.text);
        Assert.Equal("1 Ship", ua.GemiSayisiText.text);
        Assert.Equal("Driver Costs: 7500$", ua.SoforMaasiText.text);

        Istanbul ist = Play.Get<Istanbul>();
        // an empty field, as while typing, is read as the last value and the checks go on
        Play.Run("Istanbul.FiyatiGir =", "Istanbul.SureyiGir =", "Istanbul.MiktariGir = 35000", "wait 0.04");
        // 35000 is more than three trucks allow, so TirlarTamamMi is false and Anlasma makes no
        // contract.
        Assert.False(ist.TirlarTamamMi);
        Play.Run("Istanbul.FiyatiGir = 0.8", "Istanbul.MiktariGir = 35000", "Istanbul.SureyiGir = 30", "wait 0.04", "Istanbul.Anlasma");
        Assert.False(ist.TirlarTamamMi);
        Assert.False(ist.AnlasmaVar);
        // 25000 passes; the contract then locks its button and the price field.
        Play.Run("Istanbul.MiktariGir = 25000", "wait 0.04", "Istanbul.Anlasma", "wait 0.02");
        Assert.True(ist.AnlasmaVar);
        Assert.False(ist.AnlasmaButonu.interactable);
        Assert.False(ist.FiyatiGir.interactable);

        // each of its 30 days delivers the bottles from the factories' stock (the start factory holds 400K), paid at its
        // price; the stock runs out on day 16, and after day 30 the form unlocks
        Company c = Play.Get<Company>();
        AylıkRapor ar = Play.Get<AylıkRapor>();
        // 400000 bottles cover 16 days of 25000.
        Play.Run("Fabrika47/Fabrika.DepoIcecekSayisi = 400000");
        float para = c.Para, masraf = ar.FabrikaMasraflari;
        int sales = ar.Sales;
        // One day: 29 days left, 25000 bottles out, 25000 * 0.8 = 20000 into Sales, and money up
        // by that less the day's factory expenses.
        Day();
        Assert.Equal(29, ist.SozlesmeSuresi);
        Assert.Equal(400000 - 25000, F(47).DepoIcecekSayisi);
        Assert.Equal(sales + 20000, ar.Sales);
        Assert.Equal(para + 20000 - (ar.FabrikaMasraflari - masraf), c.Para, 0);
        // After 29 more days only 16 deliveries were paid, 320000 in Sales, and the contract has
        // ended.
        for (int i = 0; i < 29; i++) Day();
        Play.Run("wait 0.02");
        Assert.Equal(0, F(47).DepoIcecekSayisi);
        Assert.Equal(sales + 16 * 20000, ar.Sales);
        Assert.False(ist.AnlasmaVar);
        Assert.True(ist.FiyatiGir.interactable);
    }

    [Fact]
    public void EachLevelSetsCapacityStorageExpensesAndTheNextUpgradesCost()
    {
        Started();
        // level: capacity (with industrial research 4), storage, base expense, upgrade crew, daily upgrade wage, next cost
        int[,] table =
        {
            { 1, 25, 30, 200000, 500, 40, 4000, 3240000 },
            { 2, 50, 60, 200000, 500, 40, 9000, 5400000 },
            { 3, 100, 120, 400000, 1000, 80, 15000, 10800000 },
            { 4, 250, 300, 1000000, 2500, 250, 30000, 23625000 },
            { 5, 500, 600, 2000000, 5000, 500, 60000, 47250000 },
        };
        // Factory 5 starts unbuilt: no capacity, and a first upgrade of 2.4M.
        Assert.Equal(0, F(5).IsciKapasitesi);
        Assert.Equal(2400000, F(5).YukseltmeMasrafi);
        for (int i = 0; i < table.GetLength(0); i++)
        {
            // Research 4 is turned off first so the base capacity is read; turning it on adds a
            // fifth, 25 to 30 and 100 to 120.
            Play.Run("Arastirma.ResearchIndustrial4 = false", "Fabrika5/Fabrika.FabrikaSeviyesi = " + table[i, 0], "wait 0.04");
            Assert.Equal(table[i, 1], F(5).IsciKapasitesi);
            Assert.Equal(table[i, 3], F(5).DepoLimit);
            Assert.Equal(table[i, 4], F(5).AnaMasraflar);
            Assert.Equal(table[i, 5], F(5).IsciSayisiYukseltme);
            Assert.Equal(table[i, 6], F(5).GunlukMasraf);
            // Level 1's next cost is 2,400,000 * 1.35 = 3,240,000.
            Assert.Equal(table[i, 7], F(5).YukseltmeMasrafi);
            Play.Run("Arastirma.ResearchIndustrial4 = true");
            Assert.Equal(table[i, 2], F(5).IsciKapasitesi);
        }
        // At level 5, the last row, the upgrade page stays closed.
        Play.Run("Fabrika5/Fabrika.Yukselt2mePaneliAc");
        Assert.False(F(5).Yukselt2meSayfasi.activeSelf);
        // the storage research adds half to the storage
        Play.Run("Arastirma.ResearchIndustrial3 = true");
        // Level 5 storage: 2,000,000 + 1,000,000 = 3,000,000.
        Assert.Equal(3000000, F(5).DepoLimit);
    }

    [Fact]
    public void DailySpeedIsTheWorkersFactorTimesWorkersExpenseFactorAndTheDaysHoliday()
    {
        Started();
        FactoryInfo fi = Play.Get<FactoryInfo>();
        // Gun runs 1 to 7, so Gun - 1 is today's index for the holiday setters.
        int weekday = Play.Get<zaman>().Gun - 1;
        Play.Run("Fabrika47/Fabrika.IsciSayisi = 50", "wait 0.04");
        Assert.Equal(205, fi.IsciKatsayisiInt); // 12 h * workload 6 * 0.6 * 2 * harmony 66 / 50 * 1.8
        // Speed is factor * workers * 2.1: 205 * 50 * 2.1 = 21525, and fabrikahizi shows it as an
        // int.
        Assert.Equal(205 * 50 * 2.1f, F(47).GunlukHizFloat, 1);
        Assert.Equal((int)(205 * 50 * 2.1f), fi.fabrikahizi);
        // a holiday today slows the day, and holidays make the workers happier, which raises the factor
        Play.Run("FactoryInfo.TatilAyarlaTuruncu " + weekday, "wait 0.2");
        Assert.True(fi.IsciKatsayisiInt > 205);
        // An orange day halves the day's speed.
        Assert.Equal(fi.IsciKatsayisiInt * 50 * 0.5f * 2.1f, F(47).GunlukHizFloat, 1);
        Play.Run("FactoryInfo.TatilAyarlaYesil " + weekday, "wait 0.2");
        // A green day stops it.
        Assert.Equal(0, F(47).GunlukHizFloat);
        // Kirmizi clears the holiday and the factor returns to 205; expense level 3 multiplies
        // speed by 9/7: 205 * 50 * 9 / 7 * 2.1 = 27675, at 3000 a day.
        Play.Run("FactoryInfo.TatilAyarlaKirmizi " + weekday, "Fabrika47/Fabrika.MasrafBelirle = 3", "wait 0.2");
        Assert.Equal(205, fi.IsciKatsayisiInt);
        Assert.Equal(205 * 50 * 9 / 7f * 2.1f, F(47).GunlukHizFloat, 1);
        Assert.Equal(3000, F(47).GunlukMasraflar);
    }

    [Fact]
    public void WageWorkloadAndHoursAreClamped()
    {
        Started();
        FactoryInfo fi = Play.Get<FactoryInfo>();
        Play.Run("FactoryInfo.maasigir = 3000", "FactoryInfo.MaasAyarlaIF");
        // Wage is held within 1000 to 2500: 3000 becomes 2500 and 500 becomes 1000.
        Assert.Equal(2500, fi.maas);
        Play.Run("FactoryInfo.maasigir = 500", "FactoryInfo.MaasAyarlaIF");
        Assert.Equal(1000, fi.maas);
        // the wage's happiness term is 1.5 + (wage - 500) / 1000
        float k = fi.MutlulukKatSayi;
        Play.Run("FactoryInfo.maasigir = 1400", "FactoryInfo.MaasAyarlaIF");
        // Wage 1000 gives a term of 2.0 and 1400 gives 2.4, so the factor grows by 2.4 / 2.
        Assert.Equal(k * 2.4f / 2f, fi.MutlulukKatSayi, 3);
        for (int i = 0; i < 12; i++) Play.Run("FactoryInfo.isyogunluguartir");
        Play.Run("wait 0.02");
        // Twelve raises stop workloadt at 10, where workload is 15; twelve cuts stop it at 1.
        Assert.Equal(10, fi.workloadt);
        Assert.Equal(15, fi.workload);
        for (int i = 0; i < 12; i++) Play.Run("FactoryInfo.isyogunluguazalt");
        Play.Run("wait 0.02");
        Assert.Equal(1, fi.workloadt);
        // Sixteen hours are cut to 12, and the start field then reads 12.
        Play.Run("FactoryInfo.calismasaatigir = 16", "FactoryInfo.baslamasaatigir = 14", "wait 0.02");
        Assert.Equal(12, fi.calismasaati);
        Assert.Equal("12", fi.baslamasaatigir.text);
    }
}
