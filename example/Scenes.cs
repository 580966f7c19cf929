// The scenes, built in code as their scene files would hold them (those are not written): objects,
// components, inspector fields, UI and blank sprites, registered in build order.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Every GameObject made here joins Engine.objects through its constructor, and each builder runs
/// from Engine.Load after the previous scene's objects are cleared.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Pet builds its sliders and its buttons in this order, so the slider list and gm.buttons line
    /// up by index with these names.
    /// </summary>
    public static readonly string[] Stats = { "hp", "happiness", "money", "pureness" };

    public static void Register()
    {
        // Clearing first lets Register run again without duplicate entries. The list index is the
        // build index used by LoadScene(int), so Game is 0 and Menu is 1.
        Engine.scenes.Clear();
        Engine.scenes.Add(("Game", Game));
        Engine.scenes.Add(("Menu", Menu));
        Engine.scenes.Add(("Pet", Pet));
        Engine.scenes.Add(("Runner", Runner));
        Engine.scenes.Add(("Adventure", Adventure));
    }

    /// <summary>
    /// Positions always have z 0; only x and y can be given.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged", float x = 0, float y = 0)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    /// <summary>
    /// The new object holds its Transform plus this one component.
    /// </summary>
    static T Add<T>(string name) where T : Component, new() => Make(name).AddComponent<T>();

    /// <summary>
    /// Sprites carry only a name, which is what the printed output shows.
    /// </summary>
    static Sprite Blank(string name) => new Sprite { name = name };

    static Button Button(string name, Action click)
    {
        var button = Add<Button>(name);
        // This replaces any handler instead of adding one, so each button has a single action.
        button.onClick = click;
        return button;
    }

    static void Pet()
    {
        var gm = Add<GameManager>("GameManager");
        gm.uc = Add<UiController>("Sliders");
        foreach (var stat in Stats)
        {
            var slider = Add<Slider>(stat + " slider");
            // maxValue must come before value: Slider clamps on every set and maxValue starts at
            // 1, so setting 100 first would store 1.
            slider.maxValue = 100;
            slider.value = 100;
            gm.uc.uiSliders.Add(slider);
        }
        var sc = gm.sc = Add<SpriteController>("Pet");
        sc.playerImage = sc.gameObject.AddComponent<Image>();
        sc.gameOverSprite = Blank("game over");
        sc.normalSprite = Blank("normal");
        sc.happySprite = Blank("happy");
        sc.sadSprite = Blank("sad");
        sc.sickSprite = Blank("sick");
        sc.wealthySprite = Blank("wealthy");
        // The pet starts on the wealthy sprite.
        sc.playerImage.sprite = sc.wealthySprite;
        foreach (var stat in Stats)
        {
            var action = Add<ButtonsAction>(stat + " button");
            action.gm = gm;
            var button = action.gameObject.AddComponent<Button>();
            // The foreach variable is fresh on each pass, so each lambda passes its own stat, "hp"
            // through "pureness".
            button.onClick = () => action.StatClick(stat);
            gm.buttons.Add(button);
        }
        gm.gameOverCanvas = Make("GameOverCanvas");
        // Starts inactive; Program waits for it to become active.
        gm.gameOverCanvas.SetActive(false);
        Button("Restart", gm.Restart);
    }

    static void Menu()
    {
        var settings = Add<hp>("Settings");
        settings.timeField = Add<TMP_InputField>("time field");
        settings.hpField = Add<TMP_InputField>("HP field");
        settings.speedField = Add<TMP_InputField>("speed field");
        settings.timeText = Add<TMP_Text>("time text");
        settings.hpText = Add<TMP_Text>("HP text");
        settings.speedText = Add<TMP_Text>("speed text");
        // Button handlers are bound as method groups on the components created just above, so each
        // click calls that scene's own instance.
        Button("Apply", settings.UpdateValues);
        var menu = Add<canvass>("MainMenu");
        Button("Start", menu.StartLoad);
        Button("Exit", menu.GameExit);
        var volume = Add<silderVolume>("Volume");
        // A fresh mixer with no parameters, so GetFloat fails on it until something calls
        // SetFloat.
        volume.globalMixer = new AudioMixer { name = "Master" };
        volume.volumeSlider = volume.gameObject.AddComponent<Slider>();
        volume.volumeSlider.minValue = -80;
        // The slider's stored value starts at 0, the top of this -80..0 range.
        volume.volumeSlider.maxValue = 0;
    }

    static void Game()
    {
        var gm = Add<GameManager1>("GameManager");
        var player = Add<NewBehaviourScript>("Player");
        player.gameObject.AddComponent<Rigidbody2D>();
        player.anim = player.gameObject.AddComponent<Animator>();
        player.HP = 100;
        player.jumping = 7;
        player.gm = gm;
        // Ground sits at y -1 with the tag "Ground" and no behaviours, so contacts reach only the
        // player's side.
        Make("Ground", "Ground", 0, -1);
        // One frog starts in the scene at x 5; the spawner's three enemies are prefabs, kept out
        // of Engine.objects, that only run once instantiated.
        Enemy(Make("Frog", "Enemy", 5));
        gm.spawner = Add<Spawner>("Spawner");
        // Enemy returns its argument, so each prefab is set up and assigned in one expression.
        gm.spawner.frog = Enemy(Engine.Prefab("Frog"));
        gm.spawner.opposum = Enemy(Engine.Prefab("Opposum"));
        gm.spawner.eagle = Enemy(Engine.Prefab("Eagle"));
        gm.enemySelect = Add<TMP_Dropdown>("Enemy dropdown");
        foreach (var enemy in new[] { "Frog", "Opposum", "Eagle" })
            gm.enemySelect.options.Add(new TMP_Dropdown.OptionData(enemy));
        gm.doEnemySpawn = Add<Toggle>("Spawn toggle");
        gm.hpBar = Add<Slider>("HP bar");
        gm.hpBar.maxValue = gm.hpBar.value = gm.playerHP = 100;
        Add<bg>("Background").gameObject.AddComponent<Rigidbody2D>();
        var menu = Add<pause>("Pause");
        menu.canva = Make("PauseCanvas");
        // The pause canvas starts hidden.
        menu.canva.SetActive(false);
        Button("Resume", menu.PauseOff);
        Button("Menu", menu.MainMenu);
    }

    /// <summary>
    /// Enemy is used both for the frog in the scene and for the three prefabs, so every enemy gets
    /// the "Enemy" tag, a Rigidbody2D and EnemyMove.
    /// </summary>
    static GameObject Enemy(GameObject enemy)
    {
        enemy.tag = "Enemy";
        enemy.AddComponent<Rigidbody2D>();
        enemy.AddComponent<EnemyMove>();
        return enemy;
    }

    static void Runner()
    {
        var player = Add<playercontroller>("Runner");
        player.gameObject.AddComponent<Rigidbody2D>();
        player.gameObject.AddComponent<CircleCollider2D>();
        player.runSprite = Blank("run");
        player.crouchSprite = Blank("crouch");
        // The runner starts on its run sprite.
        player.gameObject.AddComponent<SpriteRenderer>().sprite = player.runSprite;
        player.scoreText = Add<TMP_Text>("Score");
        // The two foods in the scene start at (6, 1) and (9, 2).
        Food(Make("Apple", "Food", 6, 1));
        Food(Make("Cherry", "Food", 9, 2));
        Make("Pit", "Respawn", 15, -3).AddComponent<CircleCollider2D>();
        // The scrolling backgrounds start at x -15 and -18, each at speed 0.5; only Clouds has
        // isRandom set.
        Scroll("Hills", -15, false);
        Scroll("Clouds", -18, true);
        var level = Add<NewBehaviourScript1>("Level");
        // Berry is a prefab, so the level has one food and one danger to place copies of, with
        // counts of 3 and 2.
        level.foodList.Add(Food(Engine.Prefab("Berry")));
        var spikes = Engine.Prefab("Spikes");
        // Instantiate(original) copies the prefab's own position, so spikes placed that way start
        // at y -1.
        spikes.transform.position = new Vector3(0, -1, 0);
        spikes.AddComponent<CircleCollider2D>();
        level.dangersList.Add(spikes);
        level.foodCount = 3;
        level.dangersCount = 2;
        // The Bird starts at (0, 5), the point Program compares its later position against.
        Make("Bird", "Untagged", 0, 5).AddComponent<random>();
    }

    static GameObject Food(GameObject food)
    {
        food.tag = "Food";
        food.AddComponent<CircleCollider2D>();
        // Foods get the same backmover as the scenery, with its default speed, since Scroll is the
        // only place that sets a speed.
        food.AddComponent<backmover>();
        return food;
    }

    static void Scroll(string name, float x, bool isRandom)
    {
        var mover = Make(name, "Untagged", x).AddComponent<backmover>();
        mover.isRandom = isRandom;
        // A speed of 0.5 is the starting value that Program prints again after the hills wrap.
        mover.speed = 0.5f;
    }

    static void Adventure()
    {
        var player = Add<PlayerController>("Hero");
        player.gameObject.AddComponent<Rigidbody2D>();
        player.swoosh = Engine.Prefab("Swoosh");
        player.swoosh.AddComponent<Rigidbody2D>();
        var sound = player.gameObject.AddComponent<audio>();
        sound.jump = Sound("jump");
        sound.attack = Sound("attack");
        sound.walk = Sound("walk");
        // The waterfall stands at x 20, so a hero placed at x lies 20 - x away.
        var waterfall = Make("Waterfall", "Untagged", 20);
        waterfall.AddComponent<AudioSource>();
        waterfall.AddComponent<volumeHolder>();
        var sign = Add<SpriteRenderer>("Sign");
        var look = sign.gameObject.AddComponent<asssets>();
        look.Res = Blank("Res");
        look.Res1 = Blank("Res1");
        Add<inventoryyy>("Bag");
        // Both stools share the name "Stool", so GameObject.Find returns only the first; they are
        // reached by their tag "tab".
        Make("Stool", "tab", 3);
        Make("Stool", "tab", 5);
        // The camera is made at the origin, which the screen-point arithmetic in Program and the
        // tests relies on.
        Add<Camera>("Main Camera");
        var thrower = player.gameObject.AddComponent<platforms>();
        thrower.spawn = Engine.Prefab("Platform");
        thrower.spawn.AddComponent<Rigidbody2D>();
        // With count 2, the tests expect exactly two platforms however many times Fire1 is
        // pressed.
        thrower.count = 2;
    }

    static AudioSource Sound(string name)
    {
        var source = Add<AudioSource>(name + " sound");
        source.clip = new AudioClip { name = name };
        return source;
    }
}
