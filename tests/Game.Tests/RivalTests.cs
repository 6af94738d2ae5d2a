// Rivals, missions and achievements, tutorial, event log, help popups, character card.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Steamworks;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts a scene through Play, runs text commands and reads rivals, missions, tutorial,
/// log and character state back.
/// </summary>
public class RivalTests
{
    // Ends the current game day in one frame (the clock is paused after day 5) and lets the daily flags run.
    static void NextDay() { Play.Run("zaman.saat = 24", "wait 0.02"); }

    // Runs the first days (which run by themselves) to day 6, where the clock stands paused.
    static void PastTheOpeningDays() { while (Play.Get<zaman>().gun < 6) NextDay(); }

    /// <summary>
    /// Maps each rival GameObject held by GameStart to its Sirketler component, in the same order.
    /// </summary>
    static Sirketler[] Rivals(GameStart gs) { return gs.Sirketler.Select(g => g.GetComponent<Sirketler>()).ToArray(); }

    [Fact]
    public void RivalsGetNamesTickDailyAndThePanelSpiesAttacksAndBuys()
    {
        GameStart gs = Play.GameScene();
        // Difficulty 0 gives every rival a focus of 1 in each of five areas.
        Play.Run("wait 1", "GameStart.ZTDD = 0", "GameStart.ZorlukAyari");
        Assert.All(Rivals(gs), r => Assert.Equal(new[] { 1, 1, 1, 1, 1 }, r.OdakPuanlari));
        Play.Run("GameStart.sirketismigir = Fizz", "GameStart.OyuncuIsmi = Ada", "GameStart.OyunaBasla");
        PastTheOpeningDays();
        // The "screen" command returns the visible texts as "object.field: text" lines, which the
        // Contains checks search.
        string screen = Play.Run("screen");
        foreach (Sirketler r in Rivals(gs))
        {
            Assert.EndsWith(" Beverage", r.SirketIsmi);
            Assert.Contains(r.gameObject.name + ".SirketIsmiText:  " + r.SirketIsmi, screen);
        }
        Assert.Contains("Şirket1.Marketshare: %", screen);
        RakipSirketler rp = Play.Get<RakipSirketler>();
        Assert.True(rp.Prestij > 0 && rp.SirketinParasi > 0);   // its daily tick ran
        Assert.Contains("Olaylar.CompanyValue: " + (rp.SirketinDegeri / 1000000).ToString("F0") + "M", screen);

        // Action 1 attacks: it costs 200000 and sets a 180 curse time.
        Play.Run("FactoryInfo.CasuslukPuani = 100", "Company.Para = 1000000", "RakipSirketler.Islemler = 1", "RakipSirketler.IslemlereBasla");
        Assert.Equal(180, rp.LanetSuresi);
        Assert.Equal(800000, Play.Get<Company>().Para);
        Play.Run("RakipSirketler.Islemler = 0", "RakipSirketler.IslemlereBasla");   // spy: no points left
        Assert.Equal(800000, Play.Get<Company>().Para);
        // Spying succeeds or fails at random. Each message text either matches its pattern or is
        // empty, and the two never match each other.
        Play.Run("FactoryInfo.CasuslukPuani = 100", "RakipSirketler.IslemlereBasla");
        Assert.Matches("^You stole [0-9]+ reseach points.$|^$", rp.CasuslukOkeyText.text);
        Assert.Matches("^You lose [0-9]+K money.$|^$", rp.CasuslukHataText.text);
        Assert.NotEqual(rp.CasuslukOkeyText.text, rp.CasuslukHataText.text);
        Play.Run("RakipSirketler.CasuslukKapat");
        Assert.False(rp.CasuslukOkey.activeSelf || rp.CasuslukHata.activeSelf);

        // Action 2 buys the rival: the price is its value, and its development moves to the
        // player's factory info.
        Play.Run("FactoryInfo.CasuslukPuani = 100", "Company.Para = 100000000", "RakipSirketler.Islemler = 2");
        float price = rp.SirketinDegeri, gain = rp.SirketGelismisligi;
        Play.Run("RakipSirketler.IslemlereBasla");
        Assert.Equal(100000000 - price, Play.Get<Company>().Para, 0);
        Assert.Equal(gain, Play.Get<FactoryInfo>().FabrikaGelismisligiDiger, 3);
        Play.Run("wait 0.02", "FactoryInfo.CasuslukPuani = 100", "RakipSirketler.IslemlereBasla");   // bought: worth nothing now
        Assert.Equal((0f, 100000000 - price), (rp.SirketGelismisligi, Play.Get<Company>().Para));
        // A prestige of -20 gives a negative value.
        Play.Run("RakipSirketler.Prestij = -20", "wait 0.02", "FactoryInfo.CasuslukPuani = 100", "Company.Para = 1000", "RakipSirketler.IslemlereBasla");
        Assert.Equal(1000f, Play.Get<Company>().Para);   // a negative value is no price
    }

    [Fact]
    public void EachDayTwoThreeOrFourRivalsTickByDifficultyAndThePanelOnce()
    {
        GameStart gs = Play.NewGame();
        PastTheOpeningDays();
        Sirketler[] rivals = Rivals(gs);
        foreach (Sirketler r in rivals) r.OdakPuanlari = new[] { 5, 5, 5, 5, 5 };   // 25 / 14: one experience a tick
        RakipSirketler rp = Play.Get<RakipSirketler>();
        // Pairs are difficulty and ticking rivals: 0 ticks 2, 1 ticks 3, and 2 or 3 tick all 4.
        foreach ((int difficulty, int ticking) in new[] { (0, 2), (1, 3), (2, 4), (3, 4) })
        {
            Play.Run("GameStart.ZTDD = " + difficulty);
            float[] before = rivals.Select(r => r.tecrubedolacak).ToArray();
            float prestige = rp.Prestij;
            NextDay();
            // The first `ticking` rivals gain exactly one experience each, and the rest gain none.
            Assert.Equal(Enumerable.Range(0, 4).Select(i => i < ticking ? 1f : 0f), rivals.Select((r, i) => r.tecrubedolacak - before[i]));
            // The panel rival gains its drink taste / 10 in prestige once per day.
            Assert.Equal(prestige + rp.icecektadi / 10, rp.Prestij, 4);
        }
    }

    [Fact]
    public void MissionBannerAdvancesAndShowsPerfectAfterSixteenAndTheTaskPanelOpens()
    {
        Play.NewGame();
        AnimGorev ag = Play.Get<AnimGorev>("Görevler");
        Assert.Equal("Mission 1", ag.LevelText.text);
        // Language 1 shows "Görev". LevelAl advances to mission 2 and fires the "Play" trigger.
        Play.Run("Diller.DilDD = 1", "AnimGorev.LevelAl");
        Assert.Equal("Görev 2", ag.LevelText.text);
        Assert.Equal(new[] { "Play" }, ag.GetComponent<Animator>().triggers);
        // At level 16, a value of 2000000000 completes the last mission: it is stored, the level
        // becomes 17, the text reads "Perfect" and the banner hides.
        Play.Run("AnimGorev.Level = 16", "Company.SirketDegeri = 2000000000");
        Assert.Contains("Mission_16", SteamUserStats.Stored);
        Assert.Equal(17, ag.Level);
        Assert.Equal("Perfect", ag.LevelText.text);
        Assert.False(ag.gameObject.activeSelf);

        Gorevler g = Play.Get<Gorevler>();
        // The panel and its open and close buttons always toggle opposite each other.
        Play.Run("Gorevler.GorevPaneliAc");
        Assert.True(g.GorevPaneli.activeSelf && g.GorevPaneliKapatG.activeSelf && !g.GorevPaneliAcG.activeSelf);
        Play.Run("Gorevler.GorevPaneliKapat");
        Assert.True(!g.GorevPaneli.activeSelf && !g.GorevPaneliKapatG.activeSelf && g.GorevPaneliAcG.activeSelf);
    }

    [Fact]
    public void AMissionAdvancesOnlyFromItsOwnLevel()
    {
        Play.NewGame();
        AnimGorev ag = Play.Get<AnimGorev>("Görevler");
        // Both the workers at Fabrika47 and the value meet later missions' goals, yet level 5 does
        // not move.
        Play.Run("AnimGorev.Level = 5", "Fabrika47/Fabrika.IsciSayisi = 3", "Company.SirketDegeri = 2000000000", "wait 0.1");
        Assert.Equal(5, ag.Level);                 // mission 6 (workers) and 16 (value) wait for their levels
        Assert.DoesNotContain("Mission_6", SteamUserStats.Stored);
        // At level 6 the workers' goal completes at once, and the banner moves to mission 7.
        Play.Run("AnimGorev.Level = 6", "wait 0.1");
        Assert.Equal(7, ag.Level);
        Assert.Contains("Mission_6", SteamUserStats.Stored);
        Assert.Equal("Mission 7", ag.LevelText.text);
    }

    [Fact]
    public void EachAchievementIsStoredOnceUnderItsOwnName()
    {
        Play.GameScene();
        StringWriter printed = new StringWriter();
        TextWriter console = Console.Out;
        // Console output is captured, and the finally block restores it even when a call throws.
        Console.SetOut(printed);
        try { foreach (int n in Enumerable.Range(1, 16)) Play.Run("Basarimlar.Mission" + n, "Basarimlar.Mission" + n); }
        finally { Console.SetOut(console); }
        string output = printed.ToString();
        // Each mission is called twice, yet the stored set is exactly Mission_1 to Mission_16.
        Assert.Equal(Enumerable.Range(1, 16).Select(n => "Mission_" + n).OrderBy(s => s), SteamUserStats.Stored.OrderBy(s => s));
        // \b keeps "Mission_1" from also matching Mission_10 to Mission_16.
        Assert.All(Enumerable.Range(1, 16), n => Assert.True(Regex.Matches(output, "unlocked: Mission_" + n + "\\b").Count <= 1));
        Assert.Single(Regex.Matches(output, "unlocked: Mission_1\\b"));
    }

    [Fact]
    public void TutorialStepsOnlyInOrderAndOgreticiWalksItsPanels()
    {
        GameStart gs = Play.GameScene();
        // TutorialT set before starting opens the tutorial at step 0.
        Play.Run("wait 1", "GameStart.sirketismigir = Fizz", "GameStart.TutorialT = true", "GameStart.OyunaBasla");
        Tutorial t = Play.Get<Tutorial>();
        Assert.Equal(0, t.TutorialInt);
        Assert.True(gs.TutorialGO.activeSelf && t.Tutorialler[0].activeSelf);
        // A step other than the next one is ignored. Repeating step 1 advances only once.
        Play.Run("Tutorial.OhaTutorial 2");
        Assert.Equal(0, t.TutorialInt);
        Play.Run("Tutorial.OhaTutorial 1", "Tutorial.OhaTutorial 1");
        Assert.Equal(1, t.TutorialInt);
        Assert.True(t.Tutorialler[1].activeSelf && !t.Tutorialler[0].activeSelf);
        Play.Run("GameStart.TutorialKapat");
        Assert.False(gs.TutorialGO.activeSelf);

        Ogretici o = Play.Get<Ogretici>("Ogretici");
        // The panel order that Okey walks through, one per press.
        GameObject[] panels = { o.Hosgeldin, o.FabrikaBilgileri, o.Uretim, o.ReklamPaneli, o.DepoPaneli, o.HaritaPaneli, o.UlkePaneli };
        for (int step = 1; step <= 7; step++)
        {
            Play.Run("Ogretici.Okey");
            Assert.True(o.OgreticiGameObject.activeSelf);
            Assert.Equal(Enumerable.Range(1, 7).Select(i => i == step), panels.Select(p => p.activeSelf));
        }
        // The eighth press closes the guide and every panel.
        Play.Run("Ogretici.Okey", "wait 0.02");
        Assert.False(o.OgreticiGameObject.activeSelf || panels.Any(p => p.activeSelf));
    }

    [Fact]
    public void EventLogFiltersAndEntriesAndHelpPopupsFollowTheHelperToggle()
    {
        Play.NewGame();
        PastTheOpeningDays();
        Outliner ol = Play.Get<Outliner>();
        // Each filter toggles, so two presses leave Diger off. On shows the red sprite and off
        // shows the blue one.
        Play.Run("Outliner.FabrikaVoid", "Outliner.DigerVoid", "Outliner.DigerVoid", "Outliner.MarketVoid");
        Assert.True(ol.FabrikaBoolu && !ol.DigerBoollar && ol.MarketBoolu);
        Assert.Same(ol.Kirmizi, ol.FabrikaButonu.image.sprite);
        Assert.Same(ol.Mavi, ol.DigerButonlar.image.sprite);
        Play.Run("Outliner.OutlinerKapat");
        Assert.True(ol.OutlinerKapali.activeSelf && !ol.OutlinerAcik.activeSelf);
        Play.Run("Outliner.OutlinerAc");
        Assert.True(ol.OutlinerAcik.activeSelf && !ol.OutlinerKapali.activeSelf);

        Play.Run("zaman.ciftsayiteksayi = 6");   // the factory hint comes every 7th day
        NextDay();
        Play.Run("wait 0.02");
        // One log box is used, showing the factory hint, and the second stays hidden.
        Assert.Equal(1, ol.DolulukSayisi);
        Assert.Contains("OutlinerBox0.AcıklayiciText: Your factory isn't working.", Play.Run("screen"));
        Assert.False(ol.OutlinerBoxesGJ[1].activeSelf);

        GameObject popup = ol.OutlinerKapali;
        // With the helper off, entering shows no popup. With it on, entering shows it and leaving
        // hides it.
        Play.Run("OyunuDurdur.Helper = false", "Helper.Giris " + popup.name);
        Assert.False(popup.activeSelf);
        Play.Run("OyunuDurdur.Helper = true", "Helper.Giris " + popup.name);
        Assert.True(popup.activeSelf);
        Play.Run("Helper.Cikis " + popup.name);
        Assert.False(popup.activeSelf);
        Play.Run("Helper.CreateHelper " + popup.name);
        Assert.True(popup.activeSelf);
        Play.Run("Helper.DeleteHelper " + popup.name);
        // The popup is destroyed, and Unity's == treats a destroyed object as null.
        Assert.True(popup == null);
        Highlited h = Play.Get<Highlited>("Highlited");
        // Hovering swaps the normal and highlighted objects.
        Play.Run("Highlited.OnMousEnter");
        Assert.True(h.Anormal.activeSelf && !h.Normal.activeSelf);
        Play.Run("Highlited.OnMousExit");
        Assert.True(h.Normal.activeSelf && !h.Anormal.activeSelf);
    }

    [Fact]
    public void CharacterCardShowsPortraitNameAndLevelsUpAboveTheCap()
    {
        GameStart gs = Play.GameScene();
        // Kadin picks the female portraits, and FotoArtir moves the index the card then shows.
        Play.Run("wait 1", "GameStart.sirketismigir = Fizz", "GameStart.OyuncuIsmi = Ada", "GameStart.Kadin", "GameStart.FotoArtir", "GameStart.OyunaBasla");
        Character c = Play.Get<Character>();
        Assert.Same(gs.PatronResimleriKadin[gs.PatronResmiInt], c.KarakterImage.sprite);
        Assert.Equal("Ada", c.KarakterIsmiText.text);
        // 150 of 200 fills 150 / 200 = 0.75, and the upgrades stay locked.
        Play.Run("Character.Exp = 150");
        Assert.Equal("150/200", c.KarakterExpiText.text);
        Assert.Equal(0.75f, c.ExpInputfield.fillAmount);
        Assert.False(c.Upgradeler[0].activeSelf);
        // Exactly 200 does not level up. 201 does: the text shows 0 of a 500 cap and all upgrades
        // unlock.
        Play.Run("Character.Exp = 200", "wait 0.02");
        Assert.Equal("Level : 0(0)", c.KarakterLeveliText.text);
        Play.Run("Character.Exp = 201", "wait 0.02");
        Assert.Equal("Level : 1(1)", c.KarakterLeveliText.text);
        Assert.Equal("0/500", c.KarakterExpiText.text);
        Assert.True(c.Upgradeler.All(u => u.activeSelf));

        // Level 2 with coefficient 3 gives a bonus of 6.
        Play.Run("CharacterFeatures.Level = 2", "CharacterFeatures.BonusKatsayisi = 3");
        CharacterFeatures f = Play.Get<CharacterFeatures>("CharacterFeatures");
        Assert.Equal(6, f.Bonus);
        Assert.Equal("Level : 2", f.LevelText.text);
    }
}
