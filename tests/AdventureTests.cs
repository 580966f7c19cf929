/*
 * Checks the Adventure scene's player, sound, sign, inventory and platform behaviours. Each test
 * loads the scene fresh through Play.Load, then drives it with Engine.Step holding named buttons,
 * with Engine.Contact and with Input fields, and asserts on component state. Input is static and
 * outlives a load.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class AdventureTests
{
    static PlayerController Hero()
    {
        Play.Load("Adventure");
        return Object.FindObjectOfType<PlayerController>();
    }

    [Fact]
    public void HeroWalksTurnsJumpsThrowsSwooshesAndSharesItsPosition()
    {
        var hero = Hero();
        var body = hero.GetComponent<Rigidbody2D>();
        Input.horizontal = 1;
        Engine.Step(Play.Frame);
        Assert.Equal((5f, 1f), (body.velocity.x, hero.transform.localScale.x));
        Input.horizontal = -1;
        Engine.Step(Play.Frame);
        Input.horizontal = 0;
        hero.transform.position = new Vector3(3, 0, 0);
        // The previous frame held nothing, so Jump and Fire1 are both fresh presses for
        // GetButtonDown in this one frame.
        Engine.Step(Play.Frame, "Jump", "Fire1");
        Assert.Equal((-5f, -1f), (body.velocity.x, hero.transform.localScale.x));
        // The expected upward speed is 5 / 1.5, about 3.333, compared to 5 decimal places.
        Assert.Equal(5 / 1.5f, body.velocity.y, 5);
        Assert.Equal(new Vector2(-10, 0), Play.Find<Rigidbody2D>("Swoosh(Clone)").velocity);
        // The hero was moved to (3, 0, 0) by hand, and StaticHolder1.PlayerPos is expected to
        // match it after the frame.
        Assert.Equal(hero.transform.position, StaticHolder1.PlayerPos);
    }

    [Fact]
    public void SoundsPlayOnInputAndEachMTogglesMuting()
    {
        var sound = Hero().GetComponent<audio>();
        Input.horizontal = 1;
        Engine.Step(Play.Frame, "Jump", "Fire1");
        Assert.True(sound.jump.isPlaying && sound.attack.isPlaying && sound.walk.isPlaying);
        foreach (var muted in new[] { true, false })
        {
            // Each pass presses M for one frame and releases it on the next, so the expected mute
            // state alternates true, false; walk stays unmuted both times.
            Engine.Step(Play.Frame, "M");
            Engine.Step(Play.Frame);
            Assert.Equal((muted, muted, false), (sound.jump.mute, sound.attack.mute, sound.walk.mute));
        }
    }

    [Theory]
    [InlineData(19, 1)]
    [InlineData(14, 0.5f)]
    [InlineData(0, 0)]
    public void VolumeIsFullNearSilentFarAndLinearBetween(float x, float volume)
    {
        Hero().transform.position = new Vector3(x, 0, 0);
        Engine.Step(Play.Frame);
        Assert.Equal(volume, Play.Find<AudioSource>("Waterfall").volume, 5);
    }

    [Fact]
    public void SubmitShowsResAndCancelRes1()
    {
        Play.Load("Adventure");
        var sign = Play.Find<SpriteRenderer>("Sign");
        Engine.Step(Play.Frame, "Submit");
        Assert.Equal("Res", sign.sprite.name);
        Engine.Step(Play.Frame, "Cancel");
        Assert.Equal("Res1", sign.sprite.name);
    }

    [Fact]
    public void TouchedTabItemIsCountedAndRemoved()
    {
        Play.Load("Adventure");
        Engine.Contact(GameObject.Find("Bag"), GameObject.FindGameObjectsWithTag("tab")[0], "OnCollisionEnter2D");
        Engine.Step(Play.Frame);
        Assert.Equal(1, Object.FindObjectOfType<inventoryyy>().inventory[0]);
        // The stool is expected gone only after the Step, since the stub removes destroyed objects
        // at the frame's end.
        Assert.Single(GameObject.FindGameObjectsWithTag("tab"));
    }

    [Fact]
    public void Fire1ThrowsAPlatformAtTheMouseWhileCountLasts()
    {
        Hero().transform.position = new Vector3(3, 0, 0);
        // With the camera at the origin at 60 pixels per unit around (400, 300), this point lies
        // at world (-2, 2.5), left of and above the hero at x 3.
        Input.mousePosition = new Vector3(280, 450, 0);
        for (int i = 0; i < 3; i++)
        {
            Engine.Step(Play.Frame, "Fire1");
            Engine.Step(Play.Frame);
        }
        var thrown = Engine.objects.Where(o => o.name == "Platform(Clone)").ToList();
        Assert.Equal(2, thrown.Count);
        Assert.All(thrown, p => Assert.Equal(new Vector2(-10, 5), p.GetComponent<Rigidbody2D>().velocity));
        // Three presses against a count of 2 yield two platforms, and count is expected to end at
        // 0.
        Assert.Equal(0, Object.FindObjectOfType<platforms>().count);
    }
}
