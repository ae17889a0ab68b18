// The host example's scene table: each build index's objects, made in code with their
// components and values. Each public UI or asset field that a builder leaves empty is filled
// with a new object (or asset) named after the field; the buttons are wired to the handlers that
// the game's code offers for them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Register fills Engine.scenes, and Engine.Load runs a builder from there, then sends Awake only
/// to the objects made after the load began. That means every value a builder sets, and every
/// object Fill makes, is in place before any Awake or Start of the game's code runs.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Host.Start calls this after Engine.Reset. The indexer overwrites each key, so a second start
    /// leaves the same table.
    /// </summary>
    public static void Register()
    {
        Engine.scenes[0] = Splash;
        // Besides its script, scene 12 gets an empty object named Brisi, with no components.
        Engine.scenes[12] = () => { Add<StartScene1>("StartScene1"); new GameObject("Brisi"); };
        Engine.scenes[11] = () => Add<StartSceneMenu>("StartSceneMenu");
        // Build indices 1 and 6 share one builder, as 9 and 5 share Round(true).
        Engine.scenes[1] = Menu;
        Engine.scenes[6] = Menu;
        Engine.scenes[7] = () => Add<StartSceneLoading>("StartSceneLoading");
        Engine.scenes[8] = () => Add<StartSceneShop>("StartSceneShop");
        Engine.scenes[3] = Shop;
        Engine.scenes[2] = () => Round(false);
        Engine.scenes[9] = () => Round(true);
        Engine.scenes[5] = () => Round(true);
        Engine.scenes[10] = () => Add<StartSceneCurka>("StartSceneCurka");
        Engine.scenes[4] = Bonus;
        Engine.scenes[13] = () => Add<StartScenePosle>("StartScenePosle");
        Engine.scenes[14] = () => Add<StartSceneSpica>("StartSceneSpica");
    }

    static void Splash()
    {
        Add<BannerControl>("AdManager");
        Muzika muzika = Add<Muzika>("Muzika");
        // Muzika's fields and its AudioSource are set before Load sends Awake, so the script sees
        // them from its first message on.
        muzika.sec = 1f;
        muzika.gameObject.AddComponent<AudioSource>();
        Add<StartScene>("StartScene");
    }

    static void Menu()
    {
        MenuGameController menu = Add<MenuGameController>("MenuGameController");
        Add<MenuPrikazMagija>("MenuPrikazMagija");
        PlanePosition plane = Add<PlanePosition>("Avion");
        plane.target = new Vector3(40f, 10f, 150f);
        plane.speed = 0.5f;
        PlanePosition1 plane1 = Add<PlanePosition1>("Avion1");
        plane1.target = new Vector3(-40f, 20f, 150f);
        plane1.speed = 0.5f;
        MenuScript meni = Add<MenuScript>("MenuScript");
        // The label Text sits on the sign button's own object. Because dugmeText is set here, Fill
        // leaves it alone, since Fill only touches null fields.
        menu.dugmeText = Button("signDugme", menu.SignDugme).gameObject.AddComponent<Text>();
        Button("leaderboardDugme", menu.LeaderboardOtvori);
        Button("play", () => meni.loadScene(7));
        Button("shop", () => meni.loadScene(8));
        // Fill must come before the On calls below. Fields such as menu.help are null until Fill
        // makes them, and AddListener on a null button would throw.
        Fill();
        On(menu.help, menu.Help);
        On(menu.backtomenu, menu.BackToManu);
        On(menu.soundOnDugme, menu.SoundOFF);
        On(menu.soundOffDugme, menu.SoundON);
        // After this, Live skips the off-sound button, so it is neither updated nor found by Tap
        // or Click until the game activates it.
        menu.soundOffDugme.gameObject.SetActive(false);
    }

    static void Shop()
    {
        GameObject kostim = new GameObject("Kostim");
        kostim.AddComponent<Renderer>();
        TextureSwapping swap = Textures(kostim);
        TextureMenu shop = kostim.AddComponent<TextureMenu>();
        // shop.dugme is set here, so Fill keeps this wired button instead of making a bare one.
        shop.dugme = Button("dugme", shop.Unlock);
        shop.dugmeText = shop.dugme.gameObject.AddComponent<Text>();
        Button("desni", swap.Desni);
        Button("levi", swap.Levi);
        RewardVideo coins = Add<RewardVideo>("RewardVideo");
        coins.collectDugme = Button("collectCoins", coins.Collect);
        RewardVideoMagnet shuriken = Add<RewardVideoMagnet>("RewardVideoMagnet");
        shuriken.collectDugme = Button("collectShuriken", shuriken.Collect);
        Button("testt", shuriken.Testt);
        Add<GetCoinsPref>("Reward Controller");
        Add<GetCoinsPref>("Reward Controller Shuriken");
        // The GetCoinsPref1 object is made inline only to give the coins40 button its handler.
        Button("coins40", Add<GetCoinsPref1>("GetCoinsPref1").GetCoins);
        MenuScript meni = Add<MenuScript>("MenuScript");
        Button("back", () => meni.loadScene(11));
        Fill();
        On(shop.yesDugme, shop.Yes);
        On(shop.noDugme, shop.No);
        On(shop.okDugme, shop.Ok);
        On(shop.butScoreMultiplier, shop.Multiplier);
        On(shop.butScoreMagnet, shop.Magnet);
        On(shop.MultiButUpgrade, shop.MultiplierTime);
        On(shop.MagnetButUpgrade, shop.MagnetTime);
        On(coins.coinDugme, coins.adButton);
        On(shuriken.magnetDugme, shuriken.adButton);
    }

    /// <summary>
    /// A round; drugi picks the "1" script set (after a continue, after the bonus).
    /// </summary>
    static void Round(bool drugi)
    {
        // The tag is what lets Camera.main, which looks up FindWithTag("MainCamera"), find this
        // camera.
        Add<Camera>("Main Camera").gameObject.tag = "MainCamera";
        foreach (string zvuk in new[] { "loptaZvuk", "novcicZvuk", "boomZvuk", "boomLeti", "bonus", "powerup" })
        {
            Add<AudioSource>(zvuk);
        }
        new GameObject("Shadow");
        // Engine.Prefab objects stay out of Live, so they are never updated, never filled and
        // never found. The game only uses them as templates to clone.
        GameObject splash = Engine.Prefab("Splash");
        GameObject effect = Engine.Prefab("Effect");

        GameObject lopta = Body(Engine.Prefab("Lopta", "lopte"));
        lopta.AddComponent<PropustenaLopta>();
        // The cast gives the conditional one common type. dynamic then sets scoreValue on
        // whichever class was picked, bound at run time, so a chosen class without that member
        // would throw here.
        dynamic klik = drugi ? (Component)lopta.AddComponent<clickToDestroy1>() : lopta.AddComponent<clickToDestroy>();
        klik.scoreValue = 10;

        // Body adds a Rigidbody, a SphereCollider and a RandomRotation with tumble 5. The "bomba"
        // tag is kept on this prefab.
        GameObject bomba = Body(Engine.Prefab("Bomba FINAL", "bomba"));
        bomba.AddComponent<Animator>();
        dynamic bum = drugi ? (Component)bomba.AddComponent<clickToDestroyBomba1>() : bomba.AddComponent<clickToDestroyBomba>();
        bum.sec = 1.5f;
        bum.lifetime = 1f;
        bum.splashReference = Engine.Prefab("Boom Splash p");

        GameObject novcic = Engine.Prefab("Novcic");
        novcic.AddComponent<Rigidbody>();
        novcic.AddComponent<SphereCollider>();
        dynamic coin = drugi ? (Component)novcic.AddComponent<clickToCoin1>() : novcic.AddComponent<clickToCoin>();
        coin.coinValue = 1;
        coin.target = new Vector3(-100f, 80f, 0f);
        coin.speed = 2f;

        GameObject blokada = Engine.Prefab("Blokada", "blok");
        blokada.AddComponent<RadiNista>();
        blokada.AddComponent<Collider>();

        GameController1 gc = Add<GameController1>("GameController");
        // PropustenaLopta and clickToCure find this controller by this tag in their Start, and
        // they touch its lives and cureC.
        gc.gameObject.tag = "GameController";
        gc.LoptaReference = lopta;
        gc.BombaReference = bomba;
        gc.CoinReference = novcic;
        gc.BlokadaReference = blokada;
        gc.CureReference = Engine.Prefab("Cura");
        gc.CureReference.AddComponent<Collider>();
        gc.CureReference.AddComponent<clickToCure>();
        gc.BrojLopti = 2;
        gc.startWait = 0.5f;
        gc.spawnWait = 0.5f;
        gc.waveWait = 1f;
        gc.delaySpawn = 0.1f;
        gc.viseBombi = 1;
        gc.BrojBombi = 1;
        gc.startWaitBomba = 2f;
        gc.spawnWaitBomba = 1f;
        gc.waveWaitBomba = 4f;
        gc.BrojCoin = 1;
        gc.startWaitCoin = 1f;
        gc.spawnWaitCoin = 1f;
        gc.waveWaitCoin = 2f;
        gc.BrojCura = 1;
        gc.startWaitCure = 1f;
        gc.waveWaitCure = 5f;
        // Each ball that falls below spawnValues.y takes one of these 3 lives (PropustenaLopta).
        // Each tapped cure lowers cureC by one (clickToCure).
        gc.lives = 3;
        gc.cureC = 3;
        gc.fadePanel = new GameObject("fadePanel");
        gc.fadeAnim = gc.fadePanel.AddComponent<Animator>();
        gc.fadePanelIMG = gc.fadePanel.AddComponent<Image>();
        gc.fadePanelB = new GameObject("fadePanelB");
        gc.fadeAnimB = gc.fadePanelB.AddComponent<Animator>();
        gc.fadePanelIMGB = gc.fadePanelB.AddComponent<Image>();
        gc.ninja = new GameObject("ninja");
        gc.anim = gc.ninja.AddComponent<Animator>();
        // These fields hold a Transform, a type Make does not handle, so they are set here. The
        // Image gives Show a fill value to print.
        gc.ProgressBar = Add<Image>("ProgressBar").transform;
        gc.ProgressBarMagnet = Add<Image>("ProgressBarMagnet").transform;
        gc.ninja.AddComponent<Renderer>();
        Textures(gc.ninja);
        gc.ninja.AddComponent<PamtiTexturu>();
        RewardVideoContinue video = Add<RewardVideoContinue>("RewardVideoContinue");
        video.videoDugme = Button("videoDugme", video.adButton);

        GameObject zaAnimaciju = new GameObject("ZaAnimaciju");
        zaAnimaciju.tag = "ZaAnimaciju";
        // Both branches assign this, and the three fields below are bound at run time on
        // SplashScript or SplashScript1.
        dynamic splashScript;
        if (drugi)
        {
            zaAnimaciju.AddComponent<ZaAnimaciju1>();
            splashScript = zaAnimaciju.AddComponent<SplashScript1>();
            AktiiranjeAnimacije1 animacije = zaAnimaciju.AddComponent<AktiiranjeAnimacije1>();
            animacije.ninja = gc.ninja;
            animacije.splashReference = splash;
            animacije.sec = 0.2f;
        }
        else
        {
            zaAnimaciju.AddComponent<ZaAnimaciju>();
            splashScript = zaAnimaciju.AddComponent<SplashScript>();
        }
        splashScript.splashReference = splash;
        splashScript.effectReference = effect;
        splashScript.sec = 0.2f;

        MenuScript meni = Add<MenuScript>("MenuScript");
        // The two reparenting lines need gc.continueProzor, which Fill makes. With the video and
        // its button under that window, they drop out of Live whenever the window is inactive.
        Fill();
        video.transform.parent = gc.continueProzor.transform;
        video.videoDugme.transform.parent = gc.continueProzor.transform;
        On(gc.butScoreMultiplier, gc.Multiplier);
        On(gc.butMagnet, gc.MagnetV);
        On(gc.pauseDugme, gc.Pause);
        On(gc.backToGameDugme, gc.BackToG);
        On(gc.novcicDugme, gc.NovciciContinue);
        On(gc.shurikenDugme, gc.ShurikeniContinue);
        On(gc.closeDugme, gc.CloseContinue);
        On(gc.restartDugme, () => meni.loadScene(7));
        On(gc.restartDugme2, () => meni.loadScene(7));
        On(gc.homeDugme, () => meni.loadScene(11));
        On(gc.homeDugme2, () => meni.loadScene(11));
    }

    static void Bonus()
    {
        Add<CurkaGameController>("GameController").gameObject.tag = "GameController";
        clickToCurka curka = Add<clickToCurka>("Curka");
        curka.scoreValue = 5;
        // Tap only picks objects with an enabled Collider. Without this one, "tap Curka" would
        // answer "nothing to tap".
        curka.gameObject.AddComponent<Collider>();
        Add<AudioSource>("zvukShuriken");
        MenuScript meni = Add<MenuScript>("MenuScript");
        Button("next", () => meni.loadScene(13));
        Fill();
    }

    /// <summary>
    /// The new object's name is what Tap, Click and Show match and print.
    /// </summary>
    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static Button Button(string name, Action click)
    {
        Button button = Add<Button>(name);
        On(button, click);
        return button;
    }

    /// <summary>
    /// AddListener appends, so wiring one button twice would run its handler twice per click.
    /// </summary>
    static void On(Button button, Action click)
    {
        button.onClick.AddListener(click);
    }

    /// <summary>
    /// The 16 costumes, as named blank textures.
    /// </summary>
    static TextureSwapping Textures(GameObject g)
    {
        TextureSwapping swap = g.AddComponent<TextureSwapping>();
        // The loop length comes from the array that TextureSwapping itself allocates. Each slot
        // gets a blank texture named kostim0, kostim1 and so on, which Show prints as texture=.
        for (int i = 0; i < swap.myTextures.Length; i++)
        {
            swap.myTextures[i] = new Texture { name = "kostim" + i };
        }
        return swap;
    }

    static GameObject Body(GameObject g)
    {
        g.AddComponent<Rigidbody>();
        g.AddComponent<SphereCollider>();
        g.AddComponent<RandomRotation>().tumble = 5f;
        return g;
    }

    static void Fill()
    {
        // The ToList snapshot is needed because Make adds objects while the loop runs. Those new
        // objects are not filled in turn, and inactive ones are skipped. Type.GetFields() returns
        // public static fields as well, so a null static of a handled type is filled too. Example:
        // MenuGameController.help is null, so a Button object named "help" is made; the On call in
        // Menu wires it, and "click help" can then press it.
        foreach (MonoBehaviour b in Engine.Live().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList())
        {
            foreach (FieldInfo field in b.GetType().GetFields().Where(f => f.GetValue(b) == null))
            {
                field.SetValue(b, Make(field.FieldType, field.Name));
            }
        }
    }

    /// <summary>
    /// The match is on the exact type, not assignability, so a field of a base type such as
    /// Component gets null and stays empty. Sprite and Texture are assets, not scene objects.
    /// </summary>
    static Object Make(Type type, string name)
    {
        if (type == typeof(Text)) return Add<Text>(name);
        if (type == typeof(Image)) return Add<Image>(name);
        if (type == typeof(Button)) return Add<Button>(name);
        if (type == typeof(Sprite)) return new Sprite { name = name };
        if (type == typeof(Texture)) return new Texture { name = name };
        return null;
    }
}
