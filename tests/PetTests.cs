/*
 * Checks the pet's stats, kept in the static StaticHolder.stats dictionary, against the Pet scene:
 * decay each second and its floor at zero, the stat buttons with their shared half-second lock,
 * game over and restart, the cap at 100 and which sprite the state check picks. Pet() sets every
 * stat to 100 before loading, because the dictionary outlives scenes and earlier tests.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class PetTests
{
    static Dictionary<string, float> Stats => StaticHolder.stats;

    static GameManager Pet()
    {
        foreach (var stat in Scenes.Stats)
            Stats[stat] = 100;
        Play.Load("Pet");
        return Object.FindObjectOfType<GameManager>();
    }

    [Fact]
    public void EachSecondEveryStatLosesOneToFiveAndTheSlidersShowIt()
    {
        var gm = Pet();
        var before = new Dictionary<string, float>(Stats);
        Engine.Step(1f);
        foreach (var stat in Scenes.Stats)
        {
            // The 0.001 margins around 1 and 5 absorb float rounding of the random loss.
            Assert.InRange(before[stat] - Stats[stat], 0.999f, 5.001f);
            Assert.Equal(Stats[stat], Play.Find<Slider>(stat + " slider").value);
        }
        // Stats of 95 to 99 are above every threshold in the sprite table below, so the sprite is
        // wealthy.
        Assert.Equal("wealthy", gm.sc.playerImage.sprite.name);
    }

    [Fact]
    public void StatButtonAddsOneToTenAndLocksEveryButtonForHalfASecond()
    {
        var gm = Pet();
        // 50 plus 1 to 10 lands in 51 to 60. Happiness 60 lies between the normal and wealthy rows
        // of the table, so the sprite is happy whatever money holds.
        Stats["money"] = 50;
        Stats["happiness"] = 60;
        Play.Find<Button>("money button").Click();
        Assert.InRange(Stats["money"], 51, 60);
        Assert.Equal(Stats["money"], Play.Find<Slider>("money slider").value);
        Assert.Equal("happy", gm.sc.playerImage.sprite.name);
        Assert.All(gm.buttons, b => Assert.False(b.interactable));
        Engine.Step(0.5f);
        Assert.All(gm.buttons, b => Assert.True(b.interactable));
    }

    [Fact]
    public void HpAtZeroStopsTheGameAndRestartStartsFull()
    {
        var gm = Pet();
        // 1 minus a loss of at least 1 reaches zero within one second.
        Stats["hp"] = 1;
        Engine.Step(1f);
        Assert.True(gm.gameOverCanvas.activeSelf);
        Assert.Equal("game over", gm.sc.playerImage.sprite.name);
        // Two seconds later the buttons are still locked and every stat reads 100, so the stats
        // are refilled while the game-over screen stays up.
        Engine.Step(2f);
        Assert.All(gm.buttons, b => Assert.False(b.interactable));
        Assert.All(Stats.Values, v => Assert.Equal(100, v));
        Play.Find<Button>("Restart").Click();
        // Restart reloads the scene, which gives a new GameManager and a hidden game-over canvas.
        Assert.NotSame(gm, Object.FindObjectOfType<GameManager>());
        Assert.False(GameObject.Find("GameOverCanvas").activeSelf);
    }

    [Fact]
    public void AddStatCapsAtHundred()
    {
        var gm = Pet();
        // 99.5 plus at least 1 would pass 100, so the result is clamped to exactly 100.
        Stats["hp"] = 99.5f;
        gm.AddStat("hp");
        Assert.Equal(100, Stats["hp"]);
    }

    [Fact]
    public void DecayStopsAtZeroAndAStatAtZeroDrainsTwoFromTheNext()
    {
        Pet();
        Stats["hp"] = 100;
        // Each 0.5 decays to 0 and stops there. Happiness then ends at -2, and hp loses 2 on top
        // of its 1 to 5, which gives 93 to 97, so a drain can take a stat below zero.
        Stats["happiness"] = Stats["money"] = Stats["pureness"] = 0.5f;
        Engine.Step(1f);
        Assert.Equal(0, Stats["money"]);
        Assert.Equal(-2, Stats["happiness"]);
        Assert.Equal(0, Stats["pureness"]);
        Assert.InRange(Stats["hp"], 92.999f, 97.001f);
    }

    [Theory]
    [InlineData(0, 90, 90, 10, "game over")]
    [InlineData(90, 10, 90, 50, "sick")]
    [InlineData(90, 24, 90, 90, "sad")]
    [InlineData(90, 49, 90, 90, "normal")]
    [InlineData(90, 74, 90, 90, "happy")]
    [InlineData(90, 75, 51, 90, "wealthy")]
    [InlineData(90, 75, 50, 90, null)]
    public void SpriteFollowsTheFirstCheckThatHolds(float hp, float happiness, float money, float pureness, string sprite)
    {
        var sc = Pet().sc;
        (Stats["hp"], Stats["happiness"], Stats["money"], Stats["pureness"]) = (hp, happiness, money, pureness);
        // Cleared so that a null result shows ChangeState set nothing, instead of an old sprite
        // being kept.
        sc.playerImage.sprite = null;
        sc.ChangeState();
        Assert.Equal(sprite, sc.playerImage.sprite?.name);
    }
}
