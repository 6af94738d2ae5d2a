// Marketing and money: advert campaigns, the older advert panel and marketing reputation,
// the bank's deposits and loan, the fixed bank loans, football betting, prestige tokens.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Every test starts from Paused, so each change of money is compared with a snapshot of Para taken
/// just before the step under test.
/// </summary>
public class MarketingTests
{
    /// <summary>A new game past its first days, paused on the sixth (as the game pauses itself), with the
    /// start factory closed so that no factory expenses mix with the money these jobs move.</summary>
    static void Paused()
    {
        Play.NewGame();
        // Level 0 closes the start factory, and the ten-second wait carries the clock past the
        // point where the game halts itself, which the next assertion confirms.
        Play.Run("Fabrika47/Fabrika.FabrikaSeviyesi = 0", "wait 10");
        Assert.Equal(0, Play.Get<Company>().ZamanHizi);
    }

    /// <summary>One day passes on zaman's clock, then the clock is paused again.</summary>
    static void Day()
    {
        // Hour 23.9 leaves a tenth of an hour before midnight, so the frames run at speed 5 cross
        // into the next day; setting speed 0 again keeps a second day from starting.
        Play.Run("Company.ZamanHizi = 5", "zaman.saat = 23.9", "Company.ZamanHizi = 0");
    }

    /// <summary>
    /// Read again on every use, so a value copied into a local before a step can be compared with
    /// the one after it.
    /// </summary>
    static float Para { get { return Play.Get<Company>().Para; } }

    [Fact]
    public void AdvertCampaignIsMadeConfirmedAndRunsDailyInItsCountry()
    {
        Paused();
        ReklamKodu rk = Play.Get<ReklamKodu>();
        Ulke ulke = Play.Get<Ulke>("Ulke3");
        // Opening country panel 3 through GameStart.UlkeAc points ReklamKodu at that country, so
        // UlkeValue follows UlkePaneliKodu.Value.
        Play.Run("Arastirma.PazarlamaArastirmaSeviyesi = 3", "UlkePaneliKodu.Value = 3", "GameStart.UlkeAc 2");
        Assert.Equal(3, rk.UlkeValue);

        Play.Run("ReklamKodu.KarakterDegisPaneli true");
        Assert.True(rk.KarakterDegis.activeSelf);
        Play.Run("ReklamKodu.KarakterDegistir");
        Assert.False(rk.KarakterDegis.activeSelf);
        // The four randomised character stats together must fall between 4 and 20.
        Assert.InRange(rk.KarakterDiksiyonu + rk.KarakterGorunusu + rk.KarakterUnu + rk.KarakterTecrubesi, 4, 20);
        Assert.NotEqual("", rk.KarakterMeslegiText.text);

        float para = Para;
        // ParaGitsin charges a flat 10000.
        Play.Run("ReklamKodu.ParaGitsin");
        Assert.Equal(para - 10000, Para);

        Play.Run("ReklamKodu.ReklamTuruDegistir 1", "ReklamKodu.ReklamSuresiDP = 1", "ReklamKodu.ReklamKalitesiDP = 2", "wait 0.04");
        // With these choices the estimate is the character's salary plus 40 plus 20, all
        // multiplied by 1000; the 0.04 s wait lets an update refresh TahminiMaliyet.
        Assert.Equal((rk.KarakterAlacagiMaas + 4 * 10 + 4 * 5) * 1000, rk.TahminiMaliyet);
        para = Para;
        Play.Run("ReklamKodu.ReklamOlustur");
        // Creating the advert charges exactly the estimate and sets a quality between 1 and 100.
        Assert.Equal(para - rk.TahminiMaliyet, Para);
        Assert.InRange(rk.ReklamKalitesi, 1, 100);
        Assert.True(rk.ReklamVar);

        Play.Run("ReklamKodu.ReklamFiyatiDegistir 3", "ReklamKodu.ReklamGunuDegistir 2", "Outliner.DigerVoid", "ReklamKodu.ReklamiOnayla");
        // Duration choice 2 in week mode gives 21 days, three weeks of seven. Price choice 3 sets
        // a daily charge of 4, counted in thousands.
        Assert.Equal(21, ulke.ReklamGunu);
        Assert.Equal(4, ulke.GunBoyuPara);
        Assert.Equal("Your AD campaing has started in Ulke3.", Play.Get<OutlinerBoxes>("OutlinerBox0").Yazi);
        Play.Run("ReklamKodu.OtomatikOlustur = true", "ReklamKodu.OtoReklamKaydet");
        Assert.True(ulke.OtomatikReklamOlustur);

        // a day of the campaign: prestige (weeks) or popularity alone (months), 4K charged a day
        float prestij = ulke.Prestij, popularite = ulke.Popularite;
        para = Para;
        Day();
        // One day takes the count from 21 to 20 and takes 4 × 1000 from Para.
        Assert.Equal(20, ulke.ReklamGunu);
        Assert.True(ulke.Prestij > prestij);
        Assert.Equal(para - 4000, Para);
        // Type 1 moves the same campaign to popularity, which must rise by at least a tiny step.
        Play.Run("ReklamKodu.ReklamTuruDD = 1");
        popularite = ulke.Popularite;
        Day();
        Assert.InRange(ulke.Popularite, popularite + 1e-7f, 140f);
        // confirmed in month mode, the campaign runs its 3 months of 30 days, as its budget counts them
        Play.Run("UlkePaneliKodu.Value = 4", "GameStart.UlkeAc 2", "ReklamKodu.ReklamiOnayla");
        // Ulke4 is a second country, so the month count is checked apart from the campaign already
        // running in Ulke3.
        Assert.Equal(3 * 30, Play.Get<Ulke>("Ulke4").ReklamGunu);

        // Deleting clears the flag and zeroes the quality.
        Play.Run("ReklamKodu.ReklamiSil");
        Assert.False(rk.ReklamVar);
        Assert.Equal(0, rk.ReklamKalitesi);
    }

    [Fact]
    public void OlderAdvertPanelAndMarketingReputationWork()
    {
        Paused();
        ReklamPaneli rp = Play.Get<ReklamPaneli>();
        Play.Run("ReklamPaneli.ReklamPaneliAc", "ReklamPaneli.PosterT");
        Assert.True(rp.reklampaneli.activeSelf);
        Assert.True(rp.PosterB.isOn);
        Assert.False(rp.GazeteB.isOn);
        Play.Run("ReklamPaneli.Butce = 1", "ReklamPaneli.Frekans = 2", "ReklamPaneli.GazeteT", "wait 0.04");
        // With the same budget and frequency, the expected cost is 2 × 3 × 300 = 1800 for
        // newspaper and 2 × 3 × 750 = 4500 for internet.
        Assert.Equal(2 * 3 * 300, rp.maliyet);
        Play.Run("ReklamPaneli.InternetT", "wait 0.04");
        Assert.True(rp.InternetB.isOn);
        Assert.Equal(2 * 3 * 750, rp.maliyet);
        // Choosing TV and then the job advert sets type 1, makes TV unselectable and hides the TV
        // section; choosing the awareness advert makes TV selectable again.
        Play.Run("ReklamPaneli.TelevizyonT", "ReklamPaneli.IsilaniT", "wait 0.04");
        Assert.Equal(1, rp.ReklamTipi);
        Assert.False(rp.TelevizyonB.interactable);
        Assert.True(rp.IsciReklamiB.isOn && !rp.BilinirlikReklamiB.isOn && !rp.TelevizyonReklami.activeSelf);
        Play.Run("ReklamPaneli.BilinirlikilaniT");
        Assert.True(rp.TelevizyonB.interactable);
        Assert.True(rp.BilinirlikReklamiB.isOn);
        // Starting and stopping swap which of the start and stop buttons is shown.
        Play.Run("ReklamPaneli.ReklamlarBaslasin");
        Assert.True(rp.ReklarlarVarMi);
        Assert.True(rp.ReklamlariBitir.activeSelf && !rp.ReklamlariBaslat.activeSelf);
        Play.Run("ReklamPaneli.ReklamlarBitsin", "ReklamPaneli.ReklamPaneliKapat");
        Assert.True(!rp.ReklamlariBitir.activeSelf && rp.ReklamlariBaslat.activeSelf);
        Assert.False(rp.reklampaneli.activeSelf);

        MarketingReputation mr = Play.Get<MarketingReputation>();
        // Reputation 0.5 and flavour 80 give an ad effect of 12.5, a 5 percent value and a
        // two-decimal reputation string.
        Play.Run("MarketingReputation.MarketingReputationFloat = 0.5", "IcecekUretimi.IcecekTadi = 80", "wait 0.04");
        Assert.Equal("Drink Flavor : 0.04/year", mr.IcecekTadiText.text);
        Assert.Equal(12.5f, mr.ADEffect);
        Assert.Equal("Drink Value : %5", mr.priceeffectt.text);
        Assert.Equal("0.50", mr.MarketingReputatinText.text);
        // The summary's opening words follow the sign of DegisimMiktari.
        Assert.StartsWith(mr.DegisimMiktari >= 0 ? "It increases" : "It decreases", mr.OverallText.text);
        float rate = mr.DegisimMiktari;
        Day();
        // A day adds one 360th of the yearly rate, compared to five decimals.
        Assert.Equal(0.5f + rate / 360, mr.MarketingReputationFloat, 5);
    }

    [Fact]
    public void BankDepositsPayOnceWhenDueAndALoanIsTakenRepaidAndCharged()
    {
        Paused();
        Banka banka = Play.Get<Banka>();
        // With 100000 in hand, 12345 at term 0 gets a 30-day slot and 20000 at term 1 a 365-day
        // slot, both taken from Para at once.
        Play.Run("Company.Para = 100000", "Banka.YatirimMiktari = 12345", "Banka.YatirimSuresi = 0", "Banka.ParayiYatir");
        Assert.Equal(30, banka.Slot1Zaman);
        Play.Run("Banka.YatirimMiktari = 20000", "Banka.YatirimSuresi = 1", "Banka.ParayiYatir");
        Assert.Equal(365, banka.Slot2Zaman);
        Assert.Equal(100000 - 12345 - 20000, Para);
        // Withdrawing before the slot is due leaves Para at 67655.
        Play.Run("Banka.Slot1Cek");
        Assert.Equal(67655, Para);

        // With one day left, the next day makes slot 1 due.
        Play.Run("Banka.Slot1Zaman = 1");
        Day();
        Assert.Equal("WİTHDRAW", banka.Slot1ZamanT.text);
        Assert.True(banka.Slot1Cekilebilir.isOn);
        // Two withdrawals pay only once. 12345 keeps 123 whole hundreds, and 123 × 101 = 12423;
        // the slot's amount text is then hidden.
        Play.Run("Banka.Slot1Cek", "Banka.Slot1Cek");
        Assert.Equal(67655 + 12423, Para);
        Assert.False(banka.Slot1ParaT.gameObject.activeSelf);
        // Slot 2 at zero days pays 200 × 113 = 22600, again only once.
        Play.Run("Banka.Slot2Zaman = 0", "Banka.Slot2Cek", "Banka.Slot2Cek");
        Assert.Equal(67655 + 12423 + 22600, Para);

        float para = Para;
        Play.Run("Banka.KrediMiktari = 50000", "Banka.KrediCek");
        Assert.Equal(para + 50000, Para);
        Assert.True(banka.BorcBolumu.activeSelf);
        // Paying 20000 of the 50000 leaves 30000 and closes the payment panel.
        Play.Run("Banka.BorcOdemePaneli", "Banka.odememiktari = 20000", "Banka.BorcuOde");
        Assert.Equal(30000, banka.BorcMiktari);
        Assert.False(banka.BorcOde.activeSelf);
        // From day 30 the next day adds 2% to the 30000 owed, giving 30600.
        Play.Run("zaman.gun = 30");
        Day();
        Assert.Equal(30600, banka.BorcMiktariFloat);
    }

    [Fact]
    public void FixedBankLoanCountsDownStopsTheClockWhenOverdueAndIsRepaid()
    {
        Paused();
        Banking bank = Play.Get<Banking>("Banka1");
        float para = Para;
        // BorcAlV lends 10000 at once and swaps the take and repay buttons.
        Play.Run("Banka1/Banking.BorcAlV");
        Assert.Equal(para + 10000, Para);
        Assert.True(bank.BorcAktifMi);
        Assert.True(bank.BorcuOde.activeSelf && !bank.BorcAl.activeSelf);
        Day();
        // The 365-day count drops by one each day.
        Assert.Equal(364, bank.GunSayisi);
        Play.Run("Banka1/Banking.GunSayisi = 1");
        // The panel is hidden so that reaching zero can be seen to reopen it.
        bank.Banka.SetActive(false);
        Day();
        Assert.Equal(0, bank.GunSayisi);
        // At zero the speed-up is refused: speed stays 0 and the bank panel is shown again.
        Play.Run("Company.Hizlandir");
        Assert.Equal(0, Play.Get<Company>().ZamanHizi);
        Assert.True(bank.Banka.activeSelf);

        // 11999 is one short of the 12000 repayment, so the loan stays. 12000 clears it, leaving
        // Para at 0 and resetting the day count, amount and total.
        Play.Run("Company.Para = 11999", "Banka1/Banking.BorcVerV");
        Assert.True(bank.BorcAktifMi);
        Play.Run("Company.Para = 12000", "Banka1/Banking.BorcVerV");
        Assert.Equal(0, Para);
        Assert.False(bank.BorcAktifMi);
        Assert.Equal(365, bank.GunSayisi);
        Assert.Equal(20000, bank.BorcMiktari);
        Assert.Equal(24000, bank.Total);
    }

    [Fact]
    public void FootballBetRunsItsMatchAndPaysAWinningPrediction()
    {
        Paused();
        Play.Run("FactoryInfo.IddaaAc", "MacOynayis.MaciAc");
        MacOynayis mac = Play.Get<MacOynayis>("Iddaa");
        zaman z = Play.Get<zaman>();
        // the scene's odds (2) and team strengths (200): with the tests' seed team B wins the first match
        Play.Run("MacOynayis.TahminDegistir", "MacOynayis.TahminDegistir", "MacOynayis.KuponMiktari = 1000");
        Assert.Equal("BET : ES2", mac.TahminT.text);
        Assert.Equal("2000$", mac.KazancT.text);
        Assert.False(mac.ParayıCek.interactable);
        float para = Para;
        int gun = z.gun;
        // The stake is taken when the match starts.
        Play.Run("MacOynayis.MaciBaslat");
        Assert.Equal(para - 1000, Para);
        // Jumping to minute 60 and waiting 13 s lets the match run to full time.
        Play.Run("MacOynayis.Dakika = 60", "wait 13");
        Assert.True(mac.MacBitti);
        Assert.Equal("FT", mac.DakikaT.text);
        Assert.True(mac.ATakimiGol < mac.BTakimiGol);
        Assert.True(mac.ParayıCek.interactable);
        // the finished match ends one game day, once, while its panel stays open
        Play.Run("wait 1");
        Assert.Equal(gun + 1, z.gun);
        para = Para;
        Play.Run("MacOynayis.ParayiAl");
        Assert.Equal(para + 2000, Para);
        Assert.False(mac.ParayıCek.interactable);

        // the next match takes a new stake, and its win can be collected
        Play.Run("MacOynayis.MaciDegistir");
        // MaciDegistir resets the score and the finished flag and reopens the stake field.
        Assert.Equal("0-0", mac.Skor.text);
        Assert.False(mac.MacBitti);
        Assert.True(mac.KuponMiktari.enabled);
        // B's strength of 1000 makes B win again. 500 at odds 2 pays 1000, and closing the match
        // hides its panel and shows GameStart's object.
        Play.Run("MacOynayis.KuponMiktari = 500", "MacOynayis.BTakimiGuc = 1000", "MacOynayis.MaciBaslat", "MacOynayis.Dakika = 60", "wait 13");
        Assert.True(mac.ATakimiGol < mac.BTakimiGol);
        Assert.True(mac.ParayıCek.interactable);
        para = Para;
        Play.Run("MacOynayis.ParayiAl", "MacOynayis.MaciKapat");
        Assert.Equal(para + 1000, Para);
        Assert.False(mac.gameObject.activeSelf);
        Assert.True(Play.Get<GameStart>().gameObject.activeSelf);
    }

    [Fact]
    public void PrestigeTokenIsClickedExpiresOrCollectsItselfAfterMarketingResearch()
    {
        Paused();
        Ulke ulke = Play.Get<Ulke>("Ulke2");
        // The prestige one collected token adds to Ulke2: 0.42 divided by the population, times
        // 100.
        float gain = 0.42f / ulke.Nufus * 100;
        float prestij = ulke.Prestij;
        // Each spawn takes its country from ReklamPaneli.Ulke at that moment.
        Play.Run("ReklamPaneli.Ulke = 3", "PrestijSpawn.TurkiyePrestij", "ReklamPaneli.Ulke = 2", "PrestijSpawn.TurkiyePrestij");
        // a token spawned while another is out gets its own country
        Assert.Equal(new[] { 3, 2 }, EngineLoop.Objects.Where(o => o.name == "TurkiyeP(Clone)").Select(o => o.GetComponent<PrestijTopla>().anadil));
        // Two clicks remove both tokens, and Ulke2's prestige rises by one gain.
        Play.Run("click TurkiyeP(Clone)", "click TurkiyeP(Clone)");
        Assert.Null(GameObject.Find("TurkiyeP(Clone)"));
        Assert.Equal(prestij + gain, ulke.Prestij, 6);

        prestij = ulke.Prestij;
        // Left alone at speed 5 for 1.2 s, the token expires and adds nothing.
        Play.Run("PrestijSpawn.TurkiyePrestij", "Company.ZamanHizi = 5", "wait 1.2", "Company.ZamanHizi = 0");
        Assert.Null(GameObject.Find("TurkiyeP(Clone)"));
        Assert.Equal(prestij, ulke.Prestij);

        // With marketing research 1, a new token is collected within one 0.04 s wait and adds the
        // same gain.
        Play.Run("Arastirma.PazarlamaArastirmaSeviyesi = 1", "PrestijSpawn.TurkiyePrestij", "wait 0.04");
        Assert.True(Play.Get<PrestijSpawn>().ResearchMarketing1);
        Assert.Null(GameObject.Find("TurkiyeP(Clone)"));
        Assert.Equal(prestij + gain, ulke.Prestij, 6);
    }

    [Fact]
    public void DepositInterestDropsTheRemainderBelowWholeHundredsAndNeedsMoreThanTenThousandInHand()
    {
        Paused();
        Banka banka = Play.Get<Banka>();
        // With 15000 in hand, 10000 is refused, and 15001 is more than is held; both leave slot 1
        // empty.
        Play.Run("Company.Para = 15000", "Banka.YatirimMiktari = 10000", "Banka.ParayiYatir");
        Assert.False(banka.Slot1);
        Play.Run("Banka.YatirimMiktari = 15001", "Banka.ParayiYatir");
        Assert.False(banka.Slot1);
        Play.Run("Banka.YatirimMiktari = 12345", "Banka.ParayiYatir");
        // 12345 becomes 123 hundreds, and at the 1% rate 123 × 101 = 12423, dropping the 45.
        Assert.Equal(123 * 101, banka.Slot1Para);
        Play.Run("Company.Para = 15000", "Banka.YatirimSuresi = 1", "Banka.ParayiYatir");
        // The one-year term shows 13% and pays 123 × 113.
        Assert.Equal("%13", banka.FaizT.text);
        Assert.Equal(123 * 113, banka.Slot2Para);
        // With both slots filled, a third deposit takes nothing.
        Play.Run("Company.Para = 15000", "Banka.ParayiYatir");
        Assert.Equal(15000, Para);
    }

    [Fact]
    public void BankLoanNeedsTenThousandUpToTheCompanyValueAndNoDebtAboveAThousand()
    {
        Paused();
        Banka banka = Play.Get<Banka>();
        int deger = (int)Play.Get<Company>().SirketDegeri;
        // Requests below 10000 and above twice the company value are both refused, so Para stays
        // 0.
        Play.Run("Company.Para = 0", "Banka.KrediMiktari = 9999", "Banka.KrediCek", "Banka.KrediMiktari = " + 2 * deger, "Banka.KrediCek");
        Assert.Equal(0, Para);
        // The second 10000 request is refused while 10000 is owed.
        Play.Run("Banka.KrediMiktari = 10000", "Banka.KrediCek", "Banka.KrediCek");
        Assert.Equal(10000, Para);
        // A payment above the 10000 owed is refused.
        Play.Run("Banka.odememiktari = 10001", "Banka.BorcuOde");
        Assert.Equal(10000, banka.BorcMiktariFloat);
        // Paying 9000 leaves 1000 owed, and a new 20000 loan is then granted: Para becomes 1000 +
        // 20000 and the debt reads 20000.
        Play.Run("Banka.odememiktari = 9000", "Banka.BorcuOde", "Banka.KrediMiktari = 20000", "Banka.KrediCek");
        Assert.Equal(21000, Para);
        Assert.Equal(20000, banka.BorcMiktariFloat);
        // A payment beyond the 5000 in hand is refused.
        Play.Run("Company.Para = 5000", "Banka.odememiktari = 6000", "Banka.BorcuOde");
        Assert.Equal(20000, banka.BorcMiktariFloat);
    }

    [Fact]
    public void BetPaysOnlyWhenThePredictionMatchesTheResultAtItsOwnOdds()
    {
        Paused();
        Play.Run("FactoryInfo.IddaaAc", "MacOynayis.oran0 = 3", "MacOynayis.oran1 = 2", "MacOynayis.oran2 = 4", "MacOynayis.KuponMiktari = 100");
        MacOynayis mac = Play.Get<MacOynayis>("Iddaa");
        // prediction, goals A, goals B, pays
        foreach ((int tahmin, int a, int b, bool pays) in new[] { (0, 1, 1, true), (0, 2, 1, false), (1, 2, 1, true), (1, 0, 0, false), (2, 0, 3, true), (2, 1, 0, false) })
        {
            // Both flags are cleared so that the next frame judges each case anew.
            mac.ParayıCek.interactable = false;
            mac.ParaCekildi = false;
            mac.Tahmin = tahmin; mac.ATakimiGol = a; mac.BTakimiGol = b; mac.MacBitti = true;
            Play.Run("wait 0.02");
            Assert.Equal(pays, mac.ParayıCek.interactable);
            // Kazanc is the 100 stake times the odds of that prediction.
            Assert.Equal(new[] { 300f, 200f, 400f }[tahmin], mac.Kazanc);
        }
        float para = Para;
        // ParayiAl adds the Kazanc left by the last case, 100 × 4.
        Play.Run("MacOynayis.ParayiAl");
        Assert.Equal(para + 400, Para);
        // an emptied stake field stakes nothing, and the match clock runs on
        Play.Run("MacOynayis.KuponMiktari =", "MacOynayis.MaciBaslat", "wait 1");
        // Nothing is taken, and the win shows 0$.
        Assert.Equal(("0$", para + 400), (mac.KazancT.text, Para));
        Assert.True(mac.Dakika > 0);
    }
}
