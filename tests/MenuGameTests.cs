/*
 * Drives the Menu and Game scenes through Play and Engine and checks what the player sees: applied
 * settings shown as text and kept in StaticHolder1 across a reload, the Start and Exit buttons,
 * the volume slider, walking and jumping, enemy contact, the timed spawner and the pause canvas.
 * Each test loads its scene first. StaticHolder1 and Application.quitCalled stay static between
 * tests, so a test that depends on one of them sets it itself.
 */
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class MenuGameTests
{
    /// <summary>
    /// Prefixes for the UI object names. Each one names an input field "&lt;prefix&gt; field" and a
    /// label "&lt;prefix&gt; text", in the order that Type takes its values.
    /// </summary>
    static readonly string[] Settings = { "time", "HP", "speed" };

    /// <summary>
    /// Writes values[i] into the i-th field without applying it. Callers must pass at least three
    /// values, or the index runs past the array.
    /// </summary>
    static void Type(params string[] values)
    {
        for (int i = 0; i < 3; i++)
            Play.Find<TMP_InputField>(Settings[i] + " field").text = values[i];
    }

    /// <summary>
    /// Joins the three labels in Settings order, giving for example "time : 30, HP : 80, speed :
    /// 6".
    /// </summary>
    static string Shown() => string.Join(", ", Settings.Select(t => Play.Find<TMP_Text>(t + " text").text));

    [Fact]
    public void AppliedSettingsShowAndStayButTextThatIsNoWholeNumberThrows()
    {
        Play.Load("Menu");
        Type("30", "80", "6");
        Play.Find<Button>("Apply").Click();
        Assert.Equal("time : 30, HP : 80, speed : 6", Shown());
        // 6.5 is not a whole number, so the update must throw before anything is stored. The next
        // assert shows the statics still hold 30, 80, 6, so the 45 was not taken either.
        Type("45", "80", "6.5");
        Assert.Throws<FormatException>(Object.FindObjectOfType<hp>().UpdateValues);
        Assert.Equal((30, 80, 6), (StaticHolder1.time, StaticHolder1.hp, StaticHolder1.speed));
        // Reloading rebuilds the labels, and they still show the applied values, so those values
        // outlive the scene.
        Play.Load("Menu");
        Assert.Equal("time : 30, HP : 80, speed : 6", Shown());
    }

    [Fact]
    public void StartLoadsSceneZeroAndExitQuits()
    {
        Play.Load("Menu");
        // Cleared first because the flag is static and another test may have set it.
        Application.quitCalled = false;
        Play.Find<Button>("Exit").Click();
        Assert.True(Application.quitCalled);
        // Clicked after Exit, which shows that the quit request does not stop the scene change.
        Play.Find<Button>("Start").Click();
        Assert.Equal("Game", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void VolumeSliderSetsTheMastersVolume()
    {
        Play.Load("Menu");
        var volume = Object.FindObjectOfType<silderVolume>();
        // The mixer's masterVolume must read back exactly -20, so the slider value reaches it with
        // no conversion.
        volume.volumeSlider.value = -20;
        volume.SetVolume();
        Assert.True(volume.globalMixer.GetFloat("masterVolume", out float master));
        Assert.Equal(-20, master);
    }

    /// <summary>
    /// Loads a fresh Game scene and returns its player. StaticHolder1.speed must be set before
    /// calling, as the walking test below does.
    /// </summary>
    static NewBehaviourScript Player()
    {
        Play.Load("Game");
        return Object.FindObjectOfType<NewBehaviourScript>();
    }

    [Fact]
    public void PlayerWalksAtTheSettingsSpeedAndJumpsOnlyFromTheGround()
    {
        StaticHolder1.speed = 6;
        var player = Player();
        var ground = GameObject.Find("Ground");
        var body = player.GetComponent<Rigidbody2D>();
        // Touching Ground makes the player grounded, which the first jump needs.
        Engine.Contact(player.gameObject, ground, "OnCollisionEnter2D");
        Input.horizontal = 1;
        Engine.Step(Play.Frame, "Jump");
        // x is horizontal input 1 times speed 6, and y is the jump speed 7.
        Assert.Equal(new Vector2(6, 7), body.velocity);
        Assert.True(player.anim.GetBool("jump"));
        Assert.Equal((6f, 7f), (player.anim.GetFloat("speedness"), player.anim.GetFloat("VerticalSpeed")));
        // After leaving the ground, one frame passes without Jump and then Jump is pressed. y
        // still reads 7, so the airborne press adds no second jump.
        Engine.Contact(player.gameObject, ground, "OnCollisionExit2D");
        Engine.Step(Play.Frame);
        Engine.Step(Play.Frame, "Jump");
        Assert.Equal(7, body.velocity.y);
    }

    [Fact]
    public void AnEnemyCostsTenHpAndIsDestroyed()
    {
        var player = Player();
        // One frog contact lowers the HP bar from 100 to 90. A frame later no Enemy-tagged object
        // is left.
        Engine.Contact(player.gameObject, GameObject.Find("Frog"), "OnCollisionEnter2D");
        Engine.Step(Play.Frame);
        Assert.Equal(90, Play.Find<Slider>("HP bar").value);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
    }

    [Fact]
    public void SpawnerMakesTheChosenEnemyEveryTwoSecondsFromOne()
    {
        Play.Load("Game");
        var gm = Object.FindObjectOfType<GameManager1>();
        // The toggle and the dropdown are changed directly, so their Update methods must be called
        // to pass the new values on. Index 1 selects the opossum.
        gm.doEnemySpawn.isOn = true;
        gm.UpdateDoSpawn();
        gm.enemySelect.value = 1;
        gm.UpdateSpawnEnemy();
        // After 0.9 s nothing has spawned. 0.2 s more passes the one-second mark, and a frame
        // later the clone moves at -3 on x.
        Engine.Step(0.9f);
        Assert.Null(GameObject.Find("Opposum(Clone)"));
        Engine.Step(0.2f);
        Engine.Step(Play.Frame);
        Assert.Equal(new Vector2(-3, 0), Play.Find<Rigidbody2D>("Opposum(Clone)").velocity);
        // Two more seconds add exactly one more clone, and Background scrolls at -2 on x.
        Engine.Step(2f);
        Assert.Equal(2, Engine.objects.Count(o => o.name == "Opposum(Clone)"));
        Assert.Equal(new Vector2(-2, 0), Play.Find<Rigidbody2D>("Background").velocity);
    }

    [Theory]
    [InlineData(false, "Frog")]
    [InlineData(true, "frog")]
    public void SpawnerMakesNothingWhenOffOrForAnUnknownName(bool on, string enemy)
    {
        // With spawning off, or on with the lowercase "frog" that matches no enemy, three seconds
        // add nothing, and the one Enemy-tagged object found is the frog already in the scene.
        Play.Load("Game");
        var spawner = Object.FindObjectOfType<Spawner>();
        (spawner.doSpawn, spawner.enemyToSpawn) = (on, enemy);
        Engine.Step(3f);
        Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"));
    }

    [Fact]
    public void EscapeTogglesThePauseCanvasAndItsButtonsResumeOrGoToTheMenu()
    {
        Play.Load("Game");
        var canvas = GameObject.Find("PauseCanvas");
        // An empty frame between presses makes each Escape a new key-down, so every press toggles
        // the canvas.
        Engine.Step(Play.Frame, "Escape");
        Assert.True(canvas.activeSelf);
        Engine.Step(Play.Frame);
        Engine.Step(Play.Frame, "Escape");
        Assert.False(canvas.activeSelf);
        Engine.Step(Play.Frame);
        Engine.Step(Play.Frame, "Escape");
        // The third press opens the canvas again so Resume has something to close. Menu is then
        // clicked from the resumed state.
        Play.Find<Button>("Resume").Click();
        Assert.False(canvas.activeSelf);
        Play.Find<Button>("Menu").Click();
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }
}
