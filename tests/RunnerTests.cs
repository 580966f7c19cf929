/*
 * Exercises the Runner scene: the runner's jump, its crouch while S is held, scoring food and
 * respawning after a pit, scrolling pieces that jump ahead once past x -20, and the level fill
 * that places food, dangers and one randomly moved object. Each test reloads the scene, so
 * positions and the score start from its setup.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class RunnerTests
{
    [Fact]
    public void RunnerJumpsCrouchesWhileSIsHeldScoresFoodAndRespawns()
    {
        Play.Load("Runner");
        var runner = GameObject.Find("Runner");
        // A jump from the start sets y velocity to 4 and leaves x at 0.
        Engine.Step(Play.Frame, "Jump");
        Assert.Equal(new Vector2(0, 4), runner.GetComponent<Rigidbody2D>().velocity);
        // Two frames with S held keep the crouch sprite and disable the circle collider. The first
        // frame without S restores run and the collider.
        foreach (var (held, crouched) in new[] { ("S", true), ("S", true), ("", false) })
        {
            Engine.Step(Play.Frame, held);
            Assert.Equal(crouched ? "crouch" : "run", runner.GetComponent<SpriteRenderer>().sprite.name);
            Assert.Equal(!crouched, runner.GetComponent<CircleCollider2D>().enabled);
        }
        var apple = GameObject.Find("Apple");
        float x = apple.transform.position.x;
        Engine.Contact(runner, apple, "OnTriggerEnter2D");
        Assert.Equal("1", Play.Find<TMP_Text>("Score").text);
        // Eaten food is moved 38 to 144 ahead on x and is not destroyed.
        Assert.InRange(apple.transform.position.x - x, 37.999f, 144.001f);
        // Falling into the pit replaces the runner with a new object after a frame and resets the
        // score to 0.
        Engine.Contact(runner, GameObject.Find("Pit"), "OnTriggerEnter2D");
        Engine.Step(Play.Frame);
        Assert.NotSame(runner, GameObject.Find("Runner"));
        Assert.Equal("0", Play.Find<TMP_Text>("Score").text);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void PiecesScrollLeftAndPastMinusTwentyJumpAheadFaster(bool isRandom)
    {
        Play.Load("Runner");
        var piece = GameObject.Find("Hills").GetComponent<backmover>();
        piece.isRandom = isRandom;
        Engine.Step(Play.Frame);
        Assert.Equal(-16, piece.transform.position.x, 3);
        piece.transform.position = new Vector3(-19.8f, 0, 0);
        Engine.Step(Play.Frame);
        // Measured from -20.3, half a unit left of -19.8. With isRandom set the piece lands
        // exactly 57 ahead, and without it anywhere from 38 to 144. Speed ends at 0.505 after the
        // jump.
        float jump = piece.transform.position.x + 20.3f;
        if (isRandom)
            Assert.Equal(57, jump, 3);
        else
            Assert.InRange(jump, 37.999f, 144.001f);
        Assert.Equal(0.505f, piece.speed, 5);
    }

    [Fact]
    public void LevelFillPlacesFoodAndDangersAndRandomMovesItsObject()
    {
        Play.Load("Runner");
        var food = Engine.objects.Where(o => o.name == "Berry(Clone)").Select(o => o.transform.position).ToList();
        var dangers = Engine.objects.Where(o => o.name == "Spikes(Clone)").Select(o => o.transform.position).ToList();
        // The fill makes three berries within x 0 to 25 and y 0 to 4.5, and two spikes over the
        // same x range at y -1.
        Assert.Equal((3, 2), (food.Count, dangers.Count));
        Assert.All(food, p => Assert.True(p.x >= 0 && p.x <= 25 && p.y >= 0 && p.y <= 4.5f));
        Assert.All(dangers, p => Assert.True(p.x >= 0 && p.x <= 25 && p.y == -1));
        var bird = GameObject.Find("Bird").transform.position;
        Assert.InRange(bird.x, -10, 9);
        Assert.InRange(bird.y, -5, 14);
        // The bird ends at a whole-number x from -10 to 9 and a y from -5 to 14. Comparing x with
        // its int cast checks that x has no fraction.
        Assert.Equal((float)(int)bird.x, bird.x);
    }
}
