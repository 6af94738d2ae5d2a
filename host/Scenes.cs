// The scenes of this game, built in code: in Unity the engine loads them from scene files, which are not
// written here. Each holds the plainest content that lets the scripts run: the objects that the scripts
// Find by name or index, placeholder numbers and blank sprites where the inspector held data, a blank
// object of the field's type for any other reference, and empty strings and arrays where Unity leaves
// them empty. A `Kamera` field is the hub "Olaylar"; a field typed as one of the game's classes is that
// class's object in the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scenes builds each scene's objects in code for EngineLoop, then gives every public field of the
/// game's scripts that is still unset a blank value, so the scripts find objects, widgets and array
/// slots where they look.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// These are the build indices that Build accepts and that Install registers under the scene
    /// names.
    /// </summary>
    public const int Menu = 0, Game = 1, HowToPlay = 2, Splash = 3, Loading = 4;

    /// <summary>
    /// The menu's DilDrop and the game's DilDD both list the languages in this order, so option
    /// indices match between the two scenes.
    /// </summary>
    public static readonly string[] LanguageNames = { "English", "Türkçe", "Deutsch", "Français" };
    /// <summary>
    /// Each name becomes a MeyveAlKodu object in the game scene and a "Storage.&lt;name&gt;Dolacak"
    /// entry in Empty, so one list drives both.
    /// </summary>
    static readonly string[] FruitNames = { "Elma", "Bogurtlen", "Kiraz", "Greyfurt", "Uzum", "Limon", "Portakal", "Seftali", "Ananas", "Nar", "Cilek", "Karpuz", "Armut" };

    // The least sizes of the arrays that the scripts index (../shared/scene-notes.md); any other is empty.
    static readonly Dictionary<string, int> Sizes = new Dictionary<string, int>
    {
        ["GameStart.Bayraklar"] = 29, ["GameStart.Logolar"] = 24, ["GameStart.PatronResimleriErkek"] = 8,
        ["GameStart.PatronResimleriKadin"] = 8, ["UlkePaneliKodu.Spritelar"] = 5, ["UlkePaneliKodu.Sirketler"] = 4,
        ["Tutorial.Tutorialler"] = 13, ["FactoryInfo.Tatiller"] = 7, ["FactoryInfo.ButonKirmizi"] = 7,
        ["FactoryInfo.ButonSari"] = 7, ["FactoryInfo.ButonYesil"] = 7, ["FactoryInfo.On"] = 10,
        ["IcecekUretimi.Sayfalar"] = 8, ["IcecekUretimi.Togglelar"] = 4, ["IcecekUretimi.NamesI"] = 2,
        ["IcecekUretimi.NamesT"] = 6, ["IcecekUretimi.Yazilar"] = 8, ["IcecekUretimi.KatkiMaddeleri"] = 3,
        ["IcecekUretimi.KatkiMaddeleriYuzdeleri"] = 3, ["IcecekUretimi.IcecekTipleri"] = 3, ["IcecekUretimi.Colors"] = 7,
        ["IcecekUretimi.Stickerlar"] = 13, ["IcecekUretimi.StickerRenkler"] = 13, ["IcecekUretimi.RaporlarSoda"] = 4,
        ["Arastirma.IcecekButonlari"] = 4, ["Arastirma.IcecekButonlariB"] = 4, ["Arastirma.CasuslukButonlari"] = 4,
        ["Arastirma.CasuslukButonlariB"] = 5, ["Arastirma.PazarlamaButonlari"] = 4, ["Arastirma.PazarlamaButonlariB"] = 5,
        ["Arastirma.Kilitler"] = 3, ["ReklamKodu.KarakterDiksiyonuImage"] = 5, ["ReklamKodu.KarakterGoruntusuImage"] = 5,
        ["ReklamKodu.KarakterUnuImage"] = 5, ["ReklamKodu.KarakterTecrubesiImage"] = 5, ["ReklamKodu.KarakterIsimHavuzu"] = 1,
        ["ReklamKodu.KarakterSoyIsimHavuzu"] = 1, ["ReklamKodu.KarakterMeslegi"] = 1, ["ReklamKodu.KarakterResimHavuzu"] = 1,
        ["OutlinerBoxes.OlasiIkonlar"] = 5, ["Haberler.HaberlerInt"] = 15, ["Haberler.HaberYazilari"] = 15,
        ["Haberler.BaslikYazilari"] = 15, ["Haberler.OyunIsimleri1"] = 1, ["Haberler.OyunIsimleri2"] = 1,
        ["MacOynayis.takımlara"] = 5, ["MacOynayis.takımlarb"] = 5, ["PrestijSpawn.SpawnLocations"] = 8,
        ["Character.Ozellikler"] = 3, ["Statistics.PazarPaylariAylik"] = 12, ["Statistics.PazarPaylariYillik"] = 12,
        ["Statistics.PazarPayiTablolar"] = 12, ["Statistics.Aylik"] = 12, ["Statistics.Yillik"] = 12,
        ["Ulke.SirketPrestijler"] = 4, ["Ulke.SirketPazarPaylari"] = 4, ["Ulke.SirketPazarPaylariYuzde"] = 4,
        ["Ulke.SirketMarketingReputation"] = 4, ["Sirketler.OdakPuanlari"] = 5, ["MeyveAlKodu.Mevsimler"] = 7,
        ["MeyveAlKodu.MevsimlereGore"] = 4, ["FruitManager.MeyveButonlari"] = 13, ["FruitManager.MevsimSpritelar"] = 4,
        ["FruitManager.MevsimlereGore"] = 4, ["FruitManager.SariBeyaz"] = 2, ["FruitManager.YesilKirmizi"] = 2,
        ["Banking.Borc1Borc2"] = 2, ["Banking.Renkler"] = 2, ["Tarim.Meyve"] = 3, ["AnimGorev.TurkceLevelStringler"] = 17,
        ["AnimGorev.IngilizceLevelStringler"] = 17, ["AnimGorev.FransizcaLevelStringler"] = 17,
        ["LevelLoader.SetTut"] = 4, ["LevelLoader.Tutorials"] = 3, ["MusicPlayer.Clips"] = 1, ["SaveLoadSlot.Logos"] = 24,
        ["GifPlayer.GifImages"] = 2, ["PanellerManagement.Videolar"] = 3, ["PanellerManagement.Textler"] = 3,
        ["PanellerManagement.Butonlar"] = 3, ["VideoYoneticisi.Clones"] = 3, ["VideoYoneticisi.Butonlar"] = 3,
        ["VideoYoneticisi.Yazilar"] = 3, ["NeededMaterials.Meyveler"] = 13, ["IcecekUretme.Renkler"] = 7,
        ["IcecekUretme.StickerImages"] = 13, ["IcecekUretme.StickerRenkler"] = 13, ["IcecekUretme.MaviKirmizi"] = 2,
        ["IcecekUretme.Eksilikler"] = 3, ["Character.Upgradeler"] = 3,
        ["Sirketler.Logolar"] = 24, ["Sirketler.Bir"] = 1, ["Sirketler.Iki"] = 1,
        ["DilKodu.OyunBaslangic"] = 9, ["Diller.Textler"] = 1,
    };

    // Placeholder data that the inspector held, where a blank would not do: letters for the rivals' names, a
    // spokesperson's profession.
    static readonly Dictionary<string, string[]> Texts = new Dictionary<string, string[]>
    {
        ["Sirketler.Harfler"] = "ABCDEFGHIJKLMNOPRSTUVYZ".Select(ch => ch.ToString()).ToArray(),
        ["Sirketler.SesliHarfler"] = new[] { "a", "e", "i", "o", "u" },
        ["Sirketler.SessizHarfler"] = "bcdfgklmnprstvyz".Select(ch => ch.ToString()).ToArray(),
        ["ReklamKodu.KarakterMeslegi"] = new[] { "Chef" },
        ["Diller.IngilizceYazilar"] = new[] { "Start" }, ["Diller.TurkceYazilar"] = new[] { "Başla" },
        ["Diller.AlmancaYazilar"] = new[] { "Starten" }, ["Diller.FransizcaYazilar"] = new[] { "Commencer" },
        ["DropdownTranslate.ValueNamesEnglish"] = new[] { "Easy", "Hard" }, ["DropdownTranslate.ValueNamesTurkish"] = new[] { "Kolay", "Zor" },
    };

    // Panels and popups that the scene holds hidden until a script opens them.
    static readonly HashSet<string> Hidden = new HashSet<string>((
        "GameStart.ArastirmaP GameStart.FabrikaP GameStart.ReklamP GameStart.icecekuretmeP GameStart.icecekdetayP " +
        "GameStart.DepoP GameStart.StaticsP GameStart.DigerSirketler GameStart.FabrikaPaneli GameStart.SaveGJ " +
        "GameStart.Ticaret GameStart.UlkePaneliYeni GameStart.UlkeUlkeReklam GameStart.UlkePaneliYonetimi " +
        "GameStart.TarimPanelleriObje OyunuDurdur.DurdurmaPaneli OyunuDurdur.Settings OyunuDurdur.Save OyunuDurdur.Load " +
        "RakipSirketler.CasuslukOkey RakipSirketler.CasuslukHata FocusedCountry.FocusedSecGO FabrikaPaneli.EminMisin " +
        "FabrikaPaneli.ChangeName").Split(' '));

    // Progress bars that a script fills over time: the scene holds them empty.
    static readonly HashSet<string> Empty = new HashSet<string>(FruitNames.Select(n => "Storage." + n + "Dolacak")
        .Concat(new[] { "MeyveAl.DolanSey", "IcecekUretimi.IcecekOlusturuluyorSlider", "IcecekUretimi.RaporOlusturuluyorImage", "NeededMaterials.Uretim" }));

    // The older fruit form: one a fruit that its switch names.
    static readonly string[] FormFruits = { "Limon", "Portakal", "Greyfurt", "Ananas", "Böğürtlen", "Çilek", "Kiraz", "Karpuz", "Elma", "Üzüm", "Şeftali", "Armut" };

    /// <summary>
    /// The scene's hub, or null in scenes that make none; Blank hands it to GameObject fields named
    /// Kamera or kamera. Build clears it before each scene, so a hub left from an earlier scene is
    /// never handed out.
    /// </summary>
    static GameObject hub;

    /// <summary>Builds the scene with that build index; false when this build has none.</summary>
    public static bool Build(int index)
    {
        // Loading is a known scene with nothing in it; any other unlisted index gives null, and
        // Build returns false without touching the engine.
        Action make = index switch
        {
            Menu => BuildMenu,
            Game => BuildGame,
            HowToPlay => BuildHowToPlay,
            Splash => BuildSplash,
            Loading => () => { },
            _ => null,
        };
        if (make == null) return false;
        // The builder makes the scene's own objects and references first, then FillAll blanks only
        // what they left unset; in the other order, blanks would be made for fields the builder
        // then overwrites.
        EngineLoop.Build(() => { hub = null; make(); FillAll(); });
        return true;
    }

    /// <summary>Plays the engine's part for the host and the tests: scene loading and the scene names.</summary>
    public static void Install()
    {
        // The name table is cleared before filling, so calling Install again leaves exactly these
        // five names.
        EngineLoop.SceneBuilder = Build;
        EngineLoop.SceneNames.Clear();
        EngineLoop.SceneNames["Menu"] = Menu;
        EngineLoop.SceneNames["Game"] = Game;
        EngineLoop.SceneNames["HowToPlay"] = HowToPlay;
        EngineLoop.SceneNames["Splash"] = Splash;
        EngineLoop.SceneNames["Loading"] = Loading;
    }

    /// <summary>
    /// Components are added in the order given, which is the order GetComponent and the component
    /// list see them in.
    /// </summary>
    static GameObject Make(string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        foreach (Type t in components) go.AddComponent(t);
        return go;
    }

    static T Get<T>(GameObject go) where T : Component { return go.GetComponent<T>(); }

    /// <summary>
    /// The menu's hub has no components and exists so Kamera fields get an object. One AudioSource
    /// serves both LevelLoader.Muzik and MusicPlayer.MpPlayer, and the three save slots get Value
    /// 1, 2 and 3.
    /// </summary>
    static void BuildMenu()
    {
        hub = Make("Olaylar");
        GameObject music = Make("Müzik", typeof(AudioSource), typeof(MusicPlayer), typeof(Dontdestroy));
        LevelLoader loader = Get<LevelLoader>(Make("LevelLoader", typeof(LevelLoader)));
        loader.DilDrop = Dropdown("DilDrop", LanguageNames);
        loader.Muzik = Get<AudioSource>(music);
        Get<MusicPlayer>(music).MpPlayer = Get<AudioSource>(music);
        for (int i = 1; i <= 3; i++) Get<SaveLoadSlot>(Make("Slot" + i, typeof(SaveLoadSlot))).Value = i;
    }

    static void BuildHowToPlay()
    {
        Make("PanelKontrol", typeof(PanelKontrol));
        GameObject videos = Make("PanellerManagement", typeof(PanellerManagement));
        PanellerManagement pm = Get<PanellerManagement>(videos);
        // Three MovieTexturePlayer objects stand for the videos; FillAll fills their fields even
        // though MovieTexturePlayer is not one of the game's classes.
        pm.Videolar = Enumerable.Range(0, 3).Select(i => Make("Video" + i, typeof(MovieTexturePlayer))).ToArray();
        pm.Kirmizi = new Color(1, 0, 0); pm.Beyaz = Color.white;
        VideoYoneticisi clones = Get<VideoYoneticisi>(Make("VideoYoneticisi", typeof(VideoYoneticisi)));
        // The clones are made assets, so they do not run in the scene; only copies made from them
        // do.
        clones.Clones = Enumerable.Range(0, 3).Select(i => Asset(Make("Clone" + i))).ToArray();
        clones.Kirmizi = new Color(1, 0, 0); clones.Beyaz = Color.white;
        Make("GifPlayer", typeof(GifPlayer));
    }

    /// <summary>
    /// The splash scene makes no hub, so any Kamera field there is left null.
    /// </summary>
    static void BuildSplash()
    {
        Make("Panel (Middle Center)");
        Make("GA_FREE_Demo00", typeof(GA_FREE_Demo00));
    }

    // The game's own script classes, less those that stand on objects of their own in the game scene.
    static readonly Type[] OwnObjects =
    {
        typeof(Ulke), typeof(Fabrika), typeof(FabrikaAc), typeof(Sirketler), typeof(MeyveAlKodu), typeof(Banking), typeof(Tarim),
        typeof(OutlinerBoxes), typeof(PrestijTopla), typeof(UlkePaneliAc), typeof(Diller), typeof(AnimGorev), typeof(CameraMovement),
        typeof(DropdownTranslate), typeof(SaveLoadSlot), typeof(LevelLoader), typeof(MusicPlayer), typeof(Dontdestroy),
        typeof(PanelKontrol), typeof(PanellerManagement), typeof(VideoYoneticisi), typeof(GifPlayer), typeof(GA_FREE_Demo00),
        typeof(Helper), typeof(Highlited), typeof(Engeller), typeof(Destroy), typeof(OpenFactory), typeof(MouseCursor),
        typeof(CharacterFeatures), typeof(KarakterOzellikleri), typeof(DilKodu), typeof(Ogretici), typeof(MacOynayis), typeof(MeyveAl),
    };
    /// <summary>
    /// Every other concrete MonoBehaviour of the game goes on the hub. They are sorted by name
    /// because reflection gives no fixed type order, so the hub's component order is the same on
    /// every run.
    /// </summary>
    static readonly Type[] Managers = typeof(GameStart).Assembly.GetTypes()
        .Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !OwnObjects.Contains(t)).OrderBy(t => t.Name).ToArray();

    public const int CountryCount = 32, FactoryCount = 61;

    // Each factory stands in one country: the start factory that GameStart.OyunaBasla gives a flag is in
    // that flag's country (country index: factory), any other factory in country (index mod 32).
    static readonly Dictionary<int, int> StartFactories = new Dictionary<int, int>
    {
        [0] = 1, [1] = 4, [2] = 5, [4] = 7, [5] = 6, [6] = 32, [7] = 46, [8] = 45, [9] = 14, [10] = 24, [11] = 8, [12] = 10,
        [13] = 9, [14] = 18, [15] = 44, [16] = 43, [17] = 39, [18] = 15, [19] = 16, [20] = 21, [21] = 27, [22] = 25,
        [23] = 28, [24] = 31, [29] = 47, [30] = 58, [31] = 60,
    };
    /// <summary>
    /// A factory that is some country's start factory belongs to that country, and any other to its
    /// index mod 32: factory 46 goes to country 7, factory 32 to country 6, and factory 33 to 33 %
    /// 32 = 1. Countries 3 and 25 to 28 have no start factory.
    /// </summary>
    public static int CountryOf(int factory)
    {
        return StartFactories.Where(kv => kv.Value == factory).Select(kv => kv.Key).DefaultIfEmpty(factory % CountryCount).First();
    }

    static void BuildGame()
    {
        // the camera heads the scene, so its CameraMovement starts before GameStart.Start switches it off
        GameObject camera = Make("Main Camera", typeof(Camera), typeof(CameraMovement));
        // The hub, made second, holds one of every manager script; the blanks for its fields are
        // named "Olaylar.<field>".
        hub = Make("Olaylar", Managers);
        GameObject demo = Make("Demo", typeof(Diller));
        Get<Diller>(demo).DilDD = Dropdown("DilDD", LanguageNames);
        // A second dropdown holding the two difficulty options carries a DropdownTranslate with
        // Sayi 2, and it is the only entry of Diller.Dropdownlar.
        GameObject translated = Dropdown("DropdownTranslate", "Easy", "Hard").gameObject;
        translated.AddComponent<DropdownTranslate>().Sayi = 2;
        Get<Diller>(demo).Dropdownlar = new[] { translated };
        // One object with AnimGorev and an Animator is shared by every country as Ulke.X.
        GameObject tasks = Make("Görevler", typeof(AnimGorev), typeof(Animator));

        // Four rivals named Şirket1 to Şirket4, with SirketKac 0 to 3 in the same order.
        GameObject[] rivals = Enumerable.Range(1, 4).Select(i => Make("Şirket" + i, typeof(Sirketler))).ToArray();
        for (int i = 0; i < 4; i++) Get<Sirketler>(rivals[i]).SirketKac = i;
        Get<RakipSirketler>(hub).SirketinTipi = 1;
        // FactoryInfo.On gets ten objects with an Image each, the size Sizes lists for it.
        Get<FactoryInfo>(hub).On = Enumerable.Range(0, 10).Select(i => Make("On" + i, typeof(Image))).ToArray();
        // Blank makes the slider as a hub widget, "Olaylar.MasrafBelirle" inside its own panel,
        // and it then gets the range 1 to 3; set before FillAll runs, it is not replaced.
        Slider masraf = (Slider)Blank(typeof(Slider), Get<FabrikaPaneli>(hub), "MasrafBelirle");
        masraf.minValue = 1; masraf.maxValue = 3;
        Get<FabrikaPaneli>(hub).MasrafBelirle = masraf;
        Get<Istanbul>(hub).VerilecekPara = 1;
        GameObject[] countries = Enumerable.Range(0, CountryCount).Select(i => Make("Ulke" + i, typeof(Ulke))).ToArray();
        GameObject[] factories = Enumerable.Range(0, FactoryCount).Select(i => Make("Fabrika" + i, typeof(Fabrika))).ToArray();
        // Each factory icon has a BoxCollider and a FabrikaAc whose FabrikaNo, set below, is its
        // index.
        GameObject[] icons = Enumerable.Range(0, FactoryCount).Select(i => Make("FabrikaIkon" + i, typeof(BoxCollider), typeof(FabrikaAc))).ToArray();
        GameObject[] farms = Enumerable.Range(0, CountryCount).Select(i => Make("Tarim" + i, typeof(Tarim))).ToArray();
        GameObject[] fruits = FruitNames.Select(n => Make(n, typeof(MeyveAlKodu))).ToArray();
        GameObject[] banks = Enumerable.Range(1, 3).Select(i => Make("Banka" + i, typeof(Banking))).ToArray();
        GameObject[] boxes = Enumerable.Range(0, 6).Select(i => Make("OutlinerBox" + i, typeof(OutlinerBoxes))).ToArray();
        // The prestige token is an asset and takes no part in the scene itself; it is the only
        // entry of PrestijSpawn.Prestiges, set below.
        GameObject token = Asset(Make("TurkiyeP", typeof(BoxCollider), typeof(PrestijTopla)));
        // Each of these scripts gets an object named after its type, so a lookup by that name
        // finds it.
        foreach (Type t in new[] { typeof(Helper), typeof(Highlited), typeof(Engeller), typeof(Destroy), typeof(OpenFactory), typeof(MouseCursor),
                     typeof(CharacterFeatures), typeof(KarakterOzellikleri), typeof(DilKodu), typeof(Ogretici) })
            Make(t.Name, t);
        for (int i = 1; i <= 3; i++) Get<SaveLoadSlot>(Make("Slot" + i, typeof(SaveLoadSlot))).Value = i;

        for (int i = 0; i < CountryCount; i++)
        {
            Ulke u = Get<Ulke>(countries[i]);
            u.UlkeIsmi = "Ulke" + i;
            u.Nufus = 10;
            u.X = tasks;
            u.Sirketler = rivals;
            // A country's Fabrikalar are the factories CountryOf places there: country 1 gets
            // Fabrika4, its start factory, and Fabrika33, since 33 % 32 = 1.
            u.Fabrikalar = factories.Where((f, n) => CountryOf(n) == i).ToArray();
            // Each country has a clickable marker whose UlkePaneliAc points back at it, and each
            // farm's TarimGO is its own object.
            GameObject marker = Make("UlkeMarker" + i, typeof(BoxCollider), typeof(UlkePaneliAc));
            Get<UlkePaneliAc>(marker).Ulke = countries[i];
            Get<Tarim>(farms[i]).TarimGO = farms[i];
        }
        for (int i = 0; i < FactoryCount; i++)
        {
            Get<Fabrika>(factories[i]).FabrikaIsmi = "Fabrika" + i;
            // Ulkeler holds the single country CountryOf gives, so Fabrika46 points at Ulke7.
            Get<Fabrika>(factories[i]).Ulkeler = new[] { countries[CountryOf(i)] };
            // Every factory holds an inactive child named "Fabrika<i> upgrade" under its
            // transform.
            GameObject upgrade = Make("Fabrika" + i + " upgrade");
            upgrade.transform.SetParent(factories[i].transform);
            upgrade.SetActive(false);
            Get<FabrikaAc>(icons[i]).FabrikaNo = i;
        }
        foreach (GameObject f in fruits) Get<MeyveAlKodu>(f).MeyveIsmi = f.name;
        // a season curve (two months a value, the last slot for Start's copy of the first): cheap in summer
        foreach (GameObject f in fruits) Get<MeyveAlKodu>(f).Mevsimler = new[] { .2f, .4f, .6f, .8f, .6f, .4f, 0f };

        GameStart gs = Get<GameStart>(hub);
        gs.Ulkeler = countries; gs.Fabrikalar = factories; gs.FabrikaIkonlari = icons; gs.Sirketler = rivals;
        gs.TarimGO = farms; gs.MeyveGO = fruits; gs.MainCamera = camera; gs.MainCameraC = Get<Camera>(camera);
        // ZTDD offers the five options "0" to "4" and starts at 0.
        gs.ZTDD = Dropdown("ZTDD", "0", "1", "2", "3", "4");
        // panels that the scene holds hidden: the quarterly report, and the betting panel with its MacOynayis
        gs.AylikRapor = Make("AylikRapor"); gs.AylikRapor.SetActive(false);
        // The same inactive betting object serves as both GameStart.IddaaP and FactoryInfo.Iddaa.
        gs.IddaaP = Get<FactoryInfo>(hub).Iddaa = Make("Iddaa", typeof(MacOynayis)); gs.IddaaP.SetActive(false);
        MacOynayis mac = Get<MacOynayis>(gs.IddaaP);
        mac.oran0 = mac.oran1 = mac.oran2 = 2; mac.ATakimiGuc = mac.BTakimiGuc = 200;
        (mac.ParayıCek = (Button)Blank(typeof(Button), mac, "ParayıCek")).interactable = false; // opens after a won match
        // the bank panel that GameStart opens is each bank's; the tutorial's steps stand under TutorialGO; the
        // bankruptcy message and the crisis texts stand in their popups
        gs.BankaP = Make("Olaylar.BankaP"); gs.BankaP.SetActive(false);
        // All three banks share the one hidden BankaP.
        foreach (GameObject b in banks) Get<Banking>(b).Banka = gs.BankaP;
        gs.TutorialGO = Make("Olaylar.TutorialGO");
        // The thirteen steps, "Olaylar.Tutorialler0" to "Olaylar.Tutorialler12", are children of
        // TutorialGO, matching the size Sizes gives Tutorial.Tutorialler.
        Get<Tutorial>(hub).Tutorialler = Enumerable.Range(0, 13).Select(i => Inside(gs.TutorialGO, "Olaylar.Tutorialler" + i)).ToArray();
        Company co = Get<Company>(hub);
        co.SirketBatti = Make("Olaylar.SirketBatti"); co.SirketBatti.SetActive(false);
        // Diller.Battin is a Text inside the hidden bankruptcy popup, so it shows only while the
        // popup is active; the crisis title and text stand in their popup the same way.
        Get<Diller>(demo).Battin = Inside(co.SirketBatti, "Demo.Battin", typeof(Text)).GetComponent<Text>();
        EkonomikKriz ek = Get<EkonomikKriz>(hub);
        ek.EkonomikKrizObje = Make("Olaylar.EkonomikKrizObje"); ek.EkonomikKrizObje.SetActive(false);
        ek.Baslik = Inside(ek.EkonomikKrizObje, "Olaylar.Baslik", typeof(Text)).GetComponent<Text>();
        ek.Yazi = Inside(ek.EkonomikKrizObje, "Olaylar.Yazi", typeof(Text)).GetComponent<Text>();
        // One MeyveAl per name in FormFruits, each with price 2 and that name in ArtacakSey.
        foreach (string fruit in FormFruits)
        {
            MeyveAl form = Get<MeyveAl>(Make("MeyveAl" + fruit, typeof(MeyveAl)));
            form.ArtacakSey = fruit; form.Fiyat = 2;
        }
        // Kamera here is a Camera field, set to the camera's own component; Blank's hub rule
        // covers only GameObject fields.
        Get<CameraMovement>(camera).Kamera = Get<Camera>(camera);
        zaman z = Get<zaman>(hub);
        // The four rival objects go, in order, into zaman's four rival fields.
        z.SirketGO = rivals[0]; z.SirketGOO = rivals[1]; z.SirketGOOO = rivals[2]; z.SirketGOOOO = rivals[3];
        z.Bankalar = banks;
        // Every bank starts with the same loan figures.
        foreach (GameObject b in banks) { Banking bk = Get<Banking>(b); bk.BorcMiktari = 10000; bk.Total = 12000; bk.GunSayisi = 365; }
        // One toggle serves as both zaman's and OyunuDurdur's auto-save field.
        z.OtomatikKaydetToggle = Get<OyunuDurdur>(hub).AutoSave = Make("AutoSave", typeof(Toggle)).GetComponent<Toggle>();
        SaveLoad sl = Get<SaveLoad>(hub);
        // SaveLoad gets the same factory and rival arrays as GameStart, plus the first bank.
        sl.Fabrikalar = factories; sl.Sirketler = rivals; sl.BankaG = banks[0];
        Get<FruitManager>(hub).Meyveler = fruits;
        // the drink designer: the flavour dropdown in NeededMaterials' order, the four taste sliders 0..10,
        // the older designer's five additive buttons showing "off" (MaviKirmizi[0])
        IcecekUretimi iu = Get<IcecekUretimi>(hub);
        // Option indices follow this order, which differs from FruitNames, so value 0 is
        // Bogurtlen.
        iu.Aroma = Dropdown("Aroma", "Bogurtlen", "Cilek", "Elma", "Kiraz", "Portakal", "Seftali", "Uzum", "Ananas", "Limon", "Greyfurt", "Karpuz", "Armut", "Nar");
        // Each taste slider's maximum is 10; its minimum is left at the Slider's starting value.
        iu.BagimliTat = Slider("BagimliTat", 10); iu.TatliEksi = Slider("TatliEksi", 10); iu.PH = Slider("PH", 10); iu.Gaz = Slider("Gaz", 10);
        IcecekUretme ue = Get<IcecekUretme>(hub);
        ue.MaviKirmizi = new[] { new Sprite { name = "Mavi" }, new Sprite { name = "Kirmizi" } };
        ue.Maddeler = Enumerable.Range(0, 5).Select(i => Get<Image>(Make("Madde" + i, typeof(Image)))).ToArray();
        // All five additive buttons start on the sprite MaviKirmizi[0].
        foreach (Image m in ue.Maddeler) m.sprite = ue.MaviKirmizi[0];
        Get<Outliner>(hub).OutlinerBoxesGJ = boxes;
        // The six outliner boxes start hidden.
        foreach (GameObject b in boxes) b.SetActive(false);
        PrestijSpawn ps = Get<PrestijSpawn>(hub);
        ps.Prestiges = new[] { token };
        // Eight plain spawn points, the size Sizes lists for PrestijSpawn.SpawnLocations.
        ps.SpawnLocations = Enumerable.Range(0, 8).Select(i => Make("SpawnLocation" + i).transform).ToArray();
    }

    /// <summary>Takes an object out of the scene, as a prefab asset: only its copies run.</summary>
    static GameObject Asset(GameObject go)
    {
        // After ToAsset the object is no longer among the scene's objects but is still filled,
        // since FillAll walks EngineLoop.Assets too.
        EngineLoop.ToAsset(go);
        return go;
    }

    /// <summary>
    /// The child is made at top level and then parented, so it is only visible while its parent is
    /// active.
    /// </summary>
    static GameObject Inside(GameObject parent, string name, params Type[] components)
    {
        GameObject go = Make(name, components);
        go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>
    /// The caption Text is a separate top-level object, not a child, and value is set to 0 only
    /// after the options exist.
    /// </summary>
    static Dropdown Dropdown(string name, params string[] options)
    {
        GameObject go = Make(name, typeof(Dropdown));
        Dropdown d = Get<Dropdown>(go);
        d.options = options.Select(o => new Dropdown.OptionData(o)).ToList();
        d.captionText = Make(name + " label", typeof(Text)).GetComponent<Text>();
        d.value = 0;
        return d;
    }

    static Slider Slider(string name, float max)
    {
        Slider s = Get<Slider>(Make(name, typeof(Slider)));
        s.maxValue = max;
        return s;
    }

    static void FillAll()
    {
        // Both lists are copied first because Blank adds objects and components while filling;
        // those new ones are not filled themselves. Assets are filled too, so their copies start
        // out filled.
        foreach (GameObject go in EngineLoop.Objects.Concat(EngineLoop.Assets).ToList())
            foreach (Component c in go.Components.ToList())
                if (c.GetType().Assembly == typeof(GameStart).Assembly || c is MovieTexturePlayer) Fill(c);
    }

    static void Fill(Component c)
    {
        string owner = c.GetType().Name;
        // Only public instance fields declared in the script's own assembly are filled, which
        // skips fields inherited from engine classes; MovieTexturePlayer is the exception.
        // Readonly fields are left alone.
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.IsInitOnly || f.DeclaringType.Assembly != c.GetType().Assembly && !(c is MovieTexturePlayer)) continue;
            object value = f.GetValue(c);
            Type t = f.FieldType;
            if (t.IsArray)
            {
                Array a = (Array)value;
                // An empty or null array first takes its placeholder text from Texts, as a copy so
                // that no two components share one array; otherwise it becomes an array of the
                // size in Sizes, or an empty one when none is listed.
                if ((a == null || a.Length == 0) && Texts.TryGetValue(owner + "." + f.Name, out string[] texts))
                    f.SetValue(c, a = (string[])texts.Clone());
                if (a == null || a.Length == 0)
                {
                    Sizes.TryGetValue(owner + "." + f.Name, out int size);
                    a = Array.CreateInstance(t.GetElementType(), size);
                    f.SetValue(c, a);
                }
                // Each element still unset gets a blank named after the field and its index, such
                // as "On0"; elements of value types are never unset, so numbers keep 0.
                for (int i = 0; i < a.Length; i++)
                    if (IsUnset(a.GetValue(i))) a.SetValue(Blank(t.GetElementType(), c, f.Name + i), i);
            }
            else if (value is IList list && list.Count == 0 && Sizes.TryGetValue(owner + "." + f.Name, out int count))
            {
                for (int i = 0; i < count; i++) list.Add(Blank(t.GetGenericArguments()[0], c, f.Name + i));
            }
            else if (IsUnset(value))
            {
                object blank = Blank(t, c, f.Name);
                // A null blank, as for a number or for a game script with no object in the scene,
                // leaves the field as it was.
                if (blank != null) f.SetValue(c, blank);
            }
        }
    }

    /// <summary>
    /// A UnityEngine.Object that compares equal to null through Unity's overloaded == also counts
    /// as unset, not only a null reference.
    /// </summary>
    static bool IsUnset(object v) { return v == null || v is UnityEngine.Object o && o == null; }

    static object Blank(Type t, Component owner, string field)
    {
        // Blank objects are named "<owner object>.<field>", such as "Olaylar.BankaP" for a hub
        // field.
        string name = owner.gameObject.name + "." + field;
        if (t == typeof(string)) return "";
        if (t == typeof(GameObject))
        {
            // In a scene that makes no hub this returns null, and the field stays unset.
            if (field == "Kamera" || field == "kamera") return hub;
            // An object found by the field's name is reused; otherwise a new one is named after
            // owner and field. A Hidden entry is made inactive in both cases.
            GameObject go = GameObject.Find(field) ?? Make(name);
            if (Hidden.Contains(owner.GetType().Name + "." + field)) go.SetActive(false);
            return go;
        }
        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
        if (typeof(Component).IsAssignableFrom(t))
        {
            if (t.Assembly == typeof(GameStart).Assembly)
                return EngineLoop.Objects.Select(o => o.GetComponent(t)).FirstOrDefault(x => x != null);
            if (t == typeof(Transform)) return Make(name).transform;
            // Dropdowns get the five options "0" to "4".
            if (t == typeof(Dropdown)) return Dropdown(name, "0", "1", "2", "3", "4");
            // a widget stands in a panel of its own, which a script may hide through its parent
            GameObject panel = Make(name + " panel");
            GameObject go = Make(name, t);
            go.transform.SetParent(panel.transform);
            Component widget = go.GetComponent(t);
            // An InputField gets a Text for its contents and starts at "0".
            if (widget is InputField input)
            {
                input.textComponent = Make(name + " text", typeof(Text)).GetComponent<Text>();
                input.text = "0";
            }
            // Every Selectable gets an Image on its own object as its image.
            if (widget is Selectable s) s.image = go.AddComponent<Image>();
            // A progress bar listed in Empty starts at fillAmount 0.
            if (widget is Image image && Empty.Contains(owner.GetType().Name + "." + field)) image.fillAmount = 0;
            return widget;
        }
        if (typeof(UnityEngine.Object).IsAssignableFrom(t))
        {
            // Other engine objects, such as sprites, are made with their parameterless constructor
            // and named; anything else, value types included, gets null.
            UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(t);
            o.name = name;
            return o;
        }
        return null;
    }
}
