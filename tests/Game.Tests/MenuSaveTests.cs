// Menu, music, how-to-play, the GUI animator demo, pause, save and load, language.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts its own scene or new game. The save tests write through SaveLoad and
/// PlayerPrefs, and one test points PlayerPrefs at a temporary file so that two runs share it.
/// </summary>
public class MenuSaveTests
{
    /// <summary>
    /// Finds the object by name, then its first component whose runtime type name matches; First
    /// throws when none does.
    /// </summary>
    static Component Part(string obj, string type) => GameObject.Find(obj).Components.First(c => c.GetType().Name == type);

    // A value or two of each part that a slot holds: object, component, field, a value to save.
    const string Hub = "Olaylar";
    /// <summary>
    /// Each value is boxed with the field's exact type (float, int, bool or string). The later
    /// check compares with Equals, and Fill(false) builds each default from the value's type.
    /// </summary>
    static readonly (string obj, string type, string field, object value)[] Saved =
    {
        (Hub, "Company", "Para", 12345f), (Hub, "zaman", "gun", 12), (Hub, "zaman", "ay", 7), (Hub, "zaman", "yil", 1975),
        (Hub, "zaman", "hafta", 5.25f), (Hub, "AylıkRapor", "Sales", 800), (Hub, "GameStart", "LogoInt", 5),
        (Hub, "FactoryInfo", "maas", 1500), (Hub, "FactoryInfo", "MutlulukDiger", 12.5f), (Hub, "Storage", "BogurtlenKG", 4000),
        (Hub, "Storage", "BogurtlenAroma", 40f), (Hub, "IcecekUretimi", "IcecekTadi", 60),
        (Hub, "IcecekUretimi", "TatlandiricidanGelen", 9), (Hub, "NeededMaterials", "UretimBasladi", true),
        (Hub, "Arastirma", "arastirmapuani", 4.5f), (Hub, "ReklamKodu", "KarakterIsmi", "Deniz"), (Hub, "Character", "Exp", 50),
        (Hub, "FocusedCountry", "FocusedCountryHangisi", 4), (Hub, "MarketingReputation", "MarketingReputationFloat", 0.5f),
        ("Görevler", "AnimGorev", "Level", 3), ("Banka1", "Banking", "GunSayisi", 20), ("Fabrika7", "Fabrika", "FabrikaSeviyesi", 2),
        ("Ulke3", "Ulke", "Prestij", 7.5f), ("Şirket2", "Sirketler", "SirketIsmi", "Rakip"),
    };

    /// <summary>
    /// When saved is true, writes each table value by reflection. Otherwise writes an empty string
    /// for strings and the type's default (0, 0f, false) for the rest, so a load that skips a field
    /// leaves it visibly wrong.
    /// </summary>
    static void Fill(bool saved)
    {
        foreach (var (obj, type, field, value) in Saved)
            Part(obj, type).GetType().GetField(field).SetValue(Part(obj, type), saved ? value : value is string ? "" : Activator.CreateInstance(value.GetType()));
    }

    /// <summary>
    /// The three menu prefs as one tuple, for a single comparison.
    /// </summary>
    static (int, float, float) Stored() => (PlayerPrefs.GetInt("Dil"), PlayerPrefs.GetFloat("Müzik"), PlayerPrefs.GetFloat("Ses"));
    static void SetDate(int gun, int ay, int yil) { zaman z = Play.Get<zaman>(); z.gun = gun; z.ay = ay; z.yil = yil; }

    [Fact]
    public void MenuSettingsPanelsTutorialsLanguageAndHalvedVolumes()
    {
        Play.Start(Scenes.Menu);
        LevelLoader ll = Play.Get<LevelLoader>("LevelLoader");
        // OpenPanel 2 shows the third of four panels and OpenTutorial 1 the second tutorial, while
        // the demo label hides.
        Play.Run("LevelLoader.OpenPanel 2", "LevelLoader.OpenTutorial 1");
        Assert.Equal(new[] { false, false, true, false }, ll.SetTut.Select(p => p.activeSelf));
        Assert.Equal(new[] { false, true, false }, ll.Tutorials.Select(p => p.activeSelf));
        Assert.False(ll.DemoYazisi.activeSelf);
        Play.Run("LevelLoader.DilDrop = 3", "LevelLoader.MuzikSlider = 0.8", "LevelLoader.AudioSlider = 0.4");
        // Music slider 0.8 sets the music volume to 0.4 and audio 0.4 sets Ses to 0.2; both are
        // halved, while the prefs keep the slider values.
        Assert.Equal(0.4f, GameObject.Find("Müzik").GetComponent<AudioSource>().volume);
        Assert.Equal(0.2f, ll.Ses.volume);
        Play.Run("LevelLoader.ClosePanel");
        Assert.All(ll.SetTut, p => Assert.False(p.activeSelf));
        // Closing hides every panel and shows the demo label again.
        Assert.True(ll.DemoYazisi.activeSelf);
        Assert.Equal((3, 0.8f, 0.4f), Stored());
    }

    [Fact]
    public void LoadFromTheMenuResumesTheCompanySavedInAnEarlierRun()
    {
        // A unique temp file keeps this test's prefs apart from other tests and lets the second
        // Commands.Start read what the first run saved.
        string file = Path.Combine(Path.GetTempPath(), "menusave-" + Guid.NewGuid() + ".txt");
        try
        {
            Commands.Start(Scenes.Menu, file);
            Play.Run("LevelLoader.LoadLevel 1", "GameStart.sirketismigir = Fizz", "GameStart.OyuncuIsmi = Ada", "GameStart.OyunaBasla");
            SetDate(12, 7, 1975);
            // The start factory is closed so that no expense changes the 12345 before the game is
            // saved to slot 1 and the run quits.
            Play.Run("Fabrika47/Fabrika.FabrikaSeviyesi = 0", "Company.Para = 12345", "Fabrika7/Fabrika.FabrikaSeviyesi = 2", "Ulke3/Ulke.Prestij = 7.5", "OyunuDurdur.SaveGame 1", "OyunuDurdur.OyundanCik");
            Assert.True(Application.isQuitting);

            Commands.Start(Scenes.Menu, file);
            // Choosing slot 1 and then LoadLevel 4 opens the game scene from that slot.
            Play.Run("LevelLoader.YuklenecekLevelEnter 1", "LevelLoader.LoadLevel 4", "wait 0.5");
            GameStart gs = Play.Get<GameStart>();
            zaman z = Play.Get<zaman>();
            Assert.False(gs.CreateCompany.activeSelf);
            // the saved money: the day that passes at once comes before the loaded factory's expenses are set
            Assert.Equal(("Fizz", 12345f, 7, 1975), (gs.sirketismi, Play.Get<Company>().Para, z.ay, z.yil));
            Assert.InRange(z.gun, 12, 13); // the loader sets the hour to 25, so a day passes at once
            Assert.Equal((2, 7.5f), (Play.Get<Fabrika>("Fabrika7").FabrikaSeviyesi, Play.Get<Ulke>("Ulke3").Prestij));
            RakipSirketler rp = Play.Get<RakipSirketler>();
            Assert.Equal(2 * rp.icecektadi / 10, rp.Prestij, 4);   // two days: the game starts and the slot loads once each
        }
        finally
        {
            // Detaching prefs from the file before deleting it returns later tests to their own
            // prefs.
            PlayerPrefs.UseFile(null);
            File.Delete(file);
        }
    }

    [Fact]
    public void MusicIsKeptAcrossScenesAndRemovedBackAtTheMenu()
    {
        Play.Start(Scenes.Menu);
        // back from how-to-play, the menu's own music object alone plays
        Play.Run("LevelLoader.LoadLevel 2", "PanelKontrol.GeriDon", "wait 0.1");
        Assert.Single(EngineLoop.Objects, o => o.name == "Müzik");
        GameObject music = GameObject.Find("Müzik");
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
        Play.Run("LevelLoader.LoadLevel 1", "wait 0.1");
        // Loading the game scene keeps the very same music object.
        Assert.Same(music, GameObject.Find("Müzik"));
        // Scene 0 brings back the menu, and the kept music object stays.
        Play.Run("OyunuDurdur.SahneyiYükle 0");
        Assert.Equal((Scenes.Menu, music), (EngineLoop.ActiveScene, GameObject.Find("Müzik")));
        // Going through scene 5 also lands on the menu but destroys the kept music; Unity's null
        // check is true for a destroyed object, and a new music object plays.
        Play.Run("LevelLoader.LoadLevel 1", "wait 0.1", "OyunuDurdur.SahneyiYükle 5");
        Assert.Equal(Scenes.Menu, EngineLoop.ActiveScene);
        Assert.True(music == null);
        Assert.True(GameObject.Find("Müzik").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void MusicFindsItsOwnSourceAndPlaysOnAfterEachTrackEnds()
    {
        // Prefs are cleared and the engine loaded directly, without Play.Start.
        PlayerPrefs.DeleteAll();
        EngineLoop.Reset(); Scenes.Install(); EngineLoop.LoadNow(Scenes.Menu);
        MusicPlayer mp = Play.Get<MusicPlayer>("Müzik");
        mp.MpPlayer = null; // left to the component lookup
        Play.Run("wait 0.02");
        AudioSource source = mp.GetComponent<AudioSource>();
        // The track plays once without looping.
        Assert.True(source.isPlaying && !source.loop);
        for (int i = 0; i < 2; i++)
        {
            source.isPlaying = false; // the track ends
            // Within 2.1 s the player notices the stop and starts the track again; running twice
            // shows it keeps doing so.
            Play.Run("wait 2.1");
            Assert.True(source.isPlaying);
        }
    }

    [Fact]
    public void HowToPlayPanelsVideosClonesAndGifWork()
    {
        Play.Start(Scenes.Menu);
        // IcecekSatisAc shows that panel alone.
        Play.Run("LevelLoader.LoadLevel 2", "PanelKontrol.IcecekSatisAc");
        PanelKontrol pk = Play.Get<PanelKontrol>("PanelKontrol");
        Assert.Equal((false, false, true), (pk.FabrikaBilgiler.activeSelf, pk.IcecekUretme.activeSelf, pk.IcecekSatis.activeSelf));

        PanellerManagement pm = Play.Get<PanellerManagement>("PanellerManagement");
        MovieTexturePlayer v0 = pm.Videolar[0].GetComponent<MovieTexturePlayer>(), v2 = pm.Videolar[2].GetComponent<MovieTexturePlayer>();
        // Panel 2 starts its video and shows its SorumluOrgan; setting time 4 lets the later
        // rewind be seen.
        Play.Run("PanellerManagement.PanelDegistir 2", "Video2/MovieTexturePlayer.time = 4");
        Assert.True(v2.isPlaying && v2.SorumluOrgan.activeSelf);
        Assert.False(v0.isPlaying || v0.SorumluOrgan.activeSelf);
        Play.Run("PanellerManagement.PanelDegistir 1");
        // Switching to panel 1 stops video 2, hides its object, rewinds it to 0 and paints text 1
        // Kirmizi.
        Assert.Equal((false, false, 0f), (v2.isPlaying, v2.SorumluOrgan.activeSelf, v2.time));
        Assert.Equal(pm.Kirmizi, pm.Textler[1].color);

        VideoYoneticisi vy = Play.Get<VideoYoneticisi>("VideoYoneticisi");
        // Clonela n puts a clone as the first child and paints button n Kirmizi.
        Play.Run("VideoYoneticisi.Clonela 1");
        Assert.Equal("Clone1(Clone)", vy.transform.GetChild(0).gameObject.name);
        Assert.Equal(vy.Kirmizi, vy.Butonlar[1].image.color);
        // Cloning 2 twice still leaves one child, so each call replaces the previous clone.
        Play.Run("VideoYoneticisi.Clonela 2", "VideoYoneticisi.Clonela 2");
        Assert.Equal("Clone2(Clone)", vy.transform.GetChild(0).gameObject.name);
        Assert.Equal(1, vy.transform.childCount);

        GifPlayer gif = Play.Get<GifPlayer>("GifPlayer");
        int frame = gif.GifInt;
        // 0.3 s is enough for at least one frame step, and the shown sprite is always the frame at
        // GifInt.
        Play.Run("wait 0.3");
        Assert.NotEqual(frame, gif.GifInt);
        Assert.Same(gif.GifImages[gif.GifInt], gif.Image.sprite);

        // Going back returns to the menu scene.
        Play.Run("PanelKontrol.GeriDon");
        Assert.Equal(Scenes.Menu, EngineLoop.ActiveScene);
    }

    [Fact]
    public void GuiAnimatorDemoMovesItsPanelThenAsksForItsNextScene()
    {
        Play.Start(Scenes.Splash);
        GameObject panel = GameObject.Find("Panel (Middle Center)");
        Assert.False(GUIAnimator.GUIAnimSystemFREE.Instance.m_AutoAnimation);
        // The panel is still shown at 2.9 s and hidden by 3.1 s.
        Play.Run("wait 2.9");
        Assert.True(panel.activeSelf);
        Play.Run("wait 0.2");
        Assert.False(panel.activeSelf);
        Commands.Run("wait 0.5");
        // The demo then asks for a scene missing from the build, and the engine records an error
        // naming it.
        Assert.Contains(EngineLoop.Errors, e => e.Contains("'GA FREE - Demo01 (960x600px)'") && e.Contains("not been added to the build"));
    }

    [Fact]
    public void PauseHoldsTheClockAndItsSettingsReachPrefsZamanAndHelper()
    {
        Play.NewGame();
        OyunuDurdur od = Play.Get<OyunuDurdur>();
        zaman z = Play.Get<zaman>();
        SetDate(12, 4, 1972);
        // Escape pauses, and setting speed 3 afterwards still leaves the day and hour unchanged
        // for a second.
        Play.Run("key Escape", "Company.ZamanHizi = 3");
        Assert.True(od.Durduruldumu && od.DurdurmaPaneli.activeSelf);
        float saat = z.saat;
        Play.Run("wait 1");
        Assert.Equal((12, saat), (z.gun, z.saat));

        // The autosave and report toggles reach zaman's OtomatikKaydet and RaporYolla.
        // Helper.Giris is then run with the helper turned off.
        Play.Run("OyunuDurdur.OpenSettings", "Diller.DilDD = 1", "OyunuDurdur.SliderMuzik = 0.6", "OyunuDurdur.SliderSes = 0.3",
            "OyunuDurdur.AutoSave = false", "OyunuDurdur.MonthlyReport = false", "OyunuDurdur.Helper = false");
        Assert.True(od.Settings.activeSelf);
        Assert.False(z.OtomatikKaydet || z.RaporYolla);
        Play.Run("OyunuDurdur.KapatSettings", "Helper.Giris Olaylar.Settings");
        Assert.True(!od.Settings.activeSelf && od.DurdurmaPaneli.activeSelf);
        // Closing settings stores language 1 and both slider values in prefs.
        Assert.Equal((1, 0.6f, 0.3f), Stored());
        Assert.Equal(0.3f, GameObject.Find("Müzik").GetComponent<AudioSource>().volume);

        // ResumeGame takes the language from Diller on "Demo" and applies it
        Play.Run("Diller.DilDD = 2", "OyunuDurdur.ResumeGame");
        Assert.False(od.Durduruldumu || od.DurdurmaPaneli.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Dil"));
        Assert.Equal("Starten", Play.Get<Diller>("Demo").Textler[0].text);
    }

    [Fact]
    public void SaveAndLoadInGameWithSlotCardsAndTheMonthlyAutosave()
    {
        GameStart gs = Play.NewGame();
        OyunuDurdur od = Play.Get<OyunuDurdur>();
        SetDate(12, 4, 1972);
        // The logo and money are set before saving, so the slot card and the load can be checked
        // against them.
        Play.Run("Fabrika47/Fabrika.FabrikaSeviyesi = 0", "GameStart.LogoInt = 5", "Company.Para = 5000", "OyunuDurdur.OpenSave");
        Assert.True(od.Save.activeSelf);
        string date = Play.Get<zaman>().TarihText.text;
        // Money is changed after saving, so the load shows that 5000 came from slot 3.
        Play.Run("OyunuDurdur.SaveGame 3", "Company.Para = 1", "OyunuDurdur.OpenLoad");
        Assert.True(od.Load.activeSelf && !od.Save.activeSelf);
        SaveLoadSlot card = Play.Get<SaveLoadSlot>("Slot3");
        Assert.False(card.Empty.activeSelf);
        // The card shows the name with a leading space, the date at save time and the sprite of
        // logo 5.
        Assert.Equal(" Fizz", card.SirketIsmi.text);
        Assert.Equal(date, card.ZamanText.text);
        Assert.Same(gs.Logolar[5], card.SirketIkon.sprite);
        Play.Run("OyunuDurdur.LoadGame 3");
        Assert.Equal((5000f, 1972), (Play.Get<Company>().Para, Play.Get<zaman>().yil));

        // the month ends: slot 2 is written on its own, while the day is still 31
        SetDate(30, 4, 1972);
        // Hour 23.9 at speed 1 rolls the date to 31 April, and the slot 2 keys hold exactly that
        // date.
        Play.Get<zaman>().saat = 23.9f;
        Play.Run("Company.ZamanHizi = 1", "wait 0.1");
        Assert.Equal((31, 4, 1972), (PlayerPrefs.GetInt("Gün2"), PlayerPrefs.GetInt("Ay2"), PlayerPrefs.GetInt("Yil2")));
    }

    [Fact]
    public void LanguageSwitchesTheTextsThatFollowDiller()
    {
        Play.Start(Scenes.Menu);
        // Language 1 picked in the menu is applied by the game scene, as the translated dropdown
        // and texts show.
        Play.Run("LevelLoader.DilDrop = 1", "LevelLoader.ClosePanel", "LevelLoader.LoadLevel 1", "wait 0.1");
        Dropdown translated = GameObject.Find("DropdownTranslate").GetComponent<Dropdown>();
        Assert.Equal(new[] { "Kolay", "Zor" }, translated.options.Select(o => o.text));
        Assert.Equal("Kolay", translated.GetComponent<DropdownTranslate>().Label.text);
        Diller dl = Play.Get<Diller>("Demo");
        Assert.Equal("Başla", dl.Textler[0].text);
        DilKodu dk = Play.Get<DilKodu>("DilKodu");
        Assert.Equal(("Sirketini Olustur", "Renk3", "Kolay"), (dk.OyunBaslangic[0].text, dk.OyunBaslangic[8].text, dk.ZorlukLabel.text));
        Banking bank = Play.Get<Banking>("Banka1");
        ReklamKodu ads = Play.Get<ReklamKodu>();
        Assert.StartsWith("*Şirketin", dl.Battin.text);
        Assert.Equal(("-Gazoz asidik olmalı.", "Görev 1"), (Play.Get<IcecekUretimi>().RaporlarSoda[0], Play.Get<AnimGorev>("Görevler").LevelText.text));
        Assert.Equal(("365 gün", "Kampanyayı Başlat"), (bank.GunText.text, ads.ReklamButonu.text));
        // A fruit purchase with no money sets the message in the current language.
        Play.Run("Company.Para = 0", "FruitManager.AlinacakTon = 1", "FruitManager.MeyveAl");
        Assert.Equal("Yeterli paraniz yok!", Play.Get<FruitManager>().Mesaj.text);

        // DilDD 0 with DilKontrolu and Dene switches every text back, and the purchase is repeated
        // to refresh the message.
        Play.Run("Diller.DilDD = 0", "Diller.DilKontrolu", "Diller.Dene", "Company.Para = 0", "FruitManager.MeyveAl");
        Assert.Equal("Start", dl.Textler[0].text);
        Assert.StartsWith("*You have gone bankrupt", dl.Battin.text);
        Assert.Equal(("365 days", "Start Campaign"), (bank.GunText.text, ads.ReklamButonu.text));
        Assert.Equal("You haven't got enough money!", Play.Get<FruitManager>().Mesaj.text);
    }

    [Fact]
    public void EachSavedPartComesBackFromItsSlot()
    {
        GameStart gs = Play.NewGame();
        SaveLoad sl = Play.Get<SaveLoad>();
        Fabrika fab = Play.Get<Fabrika>("Fabrika7");
        // The table values are written, the workers set to 30 and slot 1 saved. Every field is
        // then cleared and the name field emptied, so the load must fill them all.
        Fill(true);
        fab.IsciSayisi = 30;
        sl.OyunuKaydet(1);
        Fill(false);
        gs.sirketismigir.text = "";
        sl.OyunuYukle(1);
        // Boxed values are compared with Equals, so each value's type must match its field's. The
        // names of fields not restored appear in the failure message.
        var lost = Saved.Where(p => !p.value.Equals(Part(p.obj, p.type).GetType().GetField(p.field).GetValue(Part(p.obj, p.type))));
        Assert.Empty(lost.Select(p => p.type + "." + p.field));
        // The load also refills the company name input.
        Assert.Equal("Fizz", gs.sirketismigir.text);
        Assert.Equal(30f, fab.Repair); // the workers come back through Repair on the next day
    }

    [Fact]
    public void SlotsKeepTheirValuesApart()
    {
        GameStart gs = Play.NewGame();
        SaveLoad sl = Play.Get<SaveLoad>();
        Company c = Play.Get<Company>();
        Ulke u = Play.Get<Ulke>("Ulke3");
        Fabrika f = Play.Get<Fabrika>("Fabrika7");
        // Slot a gets money 100 × a, prestige and level a, and the names S a and R a.
        for (int a = 1; a <= 3; a++)
        {
            c.Para = a * 100; u.Prestij = a; f.FabrikaSeviyesi = a; gs.sirketismi = "S" + a;
            foreach (GameObject r in gs.Sirketler) r.GetComponent<Sirketler>().SirketIsmi = "R" + a;
            sl.OyunuKaydet(a);
        }
        // Loading out of order shows that each load replaces the previous load's values with its
        // own slot's.
        foreach (int a in new[] { 2, 1, 3 })
        {
            sl.OyunuYukle(a);
            Assert.Equal((a * 100f, (float)a, a, "S" + a), (c.Para, u.Prestij, f.FabrikaSeviyesi, gs.sirketismigir.text));
            Assert.All(gs.Sirketler, r => Assert.Equal("R" + a, r.GetComponent<Sirketler>().SirketIsmi));
        }
    }

    [Fact]
    public void EmptySlotCardsLoadButtonAndVolumeRestoreFollowTheSlotYears()
    {
        Play.Start(Scenes.Menu);
        // With no saves, every slot card shows as empty.
        Assert.All(new[] { "Slot1", "Slot2", "Slot3" }, n => Assert.True(Play.Get<SaveLoadSlot>(n).Empty.activeSelf));
        Play.Run("LevelLoader.MuzikSlider = 0.8", "LevelLoader.ClosePanel", "LevelLoader.LoadLevel 1", "wait 0.1");
        // With no slot year saved, loading is disabled; setting Yil2 enables it within 0.1 s.
        Assert.False(Play.Get<GameStart>().LoadButton.interactable);
        PlayerPrefs.SetInt("Yil2", 1972);
        Play.Run("wait 0.1");
        Assert.True(Play.Get<GameStart>().LoadButton.interactable);

        // Scene 5 returns to the menu. The music slider is restored to the 0.8 stored earlier, and
        // only the slot 2 card is filled, since only Yil2 is set.
        Play.Run("OyunuDurdur.SahneyiYükle 5", "wait 0.1");
        Assert.Equal(0.8f, Play.Get<LevelLoader>("LevelLoader").MuzikSlider.value);
        Assert.True(Play.Get<SaveLoadSlot>("Slot1").Empty.activeSelf);
        Assert.False(Play.Get<SaveLoadSlot>("Slot2").Empty.activeSelf);
    }
}
