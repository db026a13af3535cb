/*
 * Each test loads a scene with Engine.Load, feeds typed lines to Host.Run and checks the returned
 * screen line or the objects in Engine.objects. A frame is 1/60 s, so 60 frames make one second.
 * Engine and Input are shared static state, which is why each test first loads its own scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each thing the game does, through the host's scenes and typed lines, then the rules it rests on.
public class GameTests
{
    static GameTests() => Host.Scenes();

    /// <summary>
    /// Only the last screen line is returned, since Aggregate discards each earlier one.
    /// </summary>
    static string Play(string scene, params string[] lines)
    {
        Engine.Load(scene);
        return lines.Aggregate("", (shown, line) => Host.Run(line));
    }

    /// <summary>
    /// First throws when no live object has the name, which fails the test.
    /// </summary>
    static GameObject Named(string name) => Engine.objects.First(o => o.name == name);

    static GameObject[] Tagged(string tag) => Engine.objects.Where(o => o.tag == tag).ToArray();

    [Fact]
    public void TitleShowsEachModeAndLoadsIt()
    {
        var line = Play("Start", "1");
        Assert.Contains("Explain1", line);
        Assert.DoesNotContain("Explain2", line);
        Assert.Equal(169f / 255, Named("Select").GetComponent<Text>().color.r, 3);
        Assert.StartsWith("Danmaku |", Host.Run("1 Mouse0"));

        // Select sits at y 50 after 100 frames, and by frame 201 Explain2 has replaced Explain1.
        line = Play("Start", "100");
        Assert.Equal(50, Named("Select").transform.position.y);
        line = Host.Run("101");
        Assert.Contains("Explain2", line);
        Assert.DoesNotContain("Explain1", line);
        Assert.Equal(205f / 255, Named("Select").GetComponent<Text>().color.r, 3);
        Assert.StartsWith("Sabaku |", Host.Run("1 Mouse0"));

        Assert.StartsWith("Danmaku |", Play("Start", "press DanmakuButton"));
        Assert.StartsWith("Sabaku |", Play("Start", "press SabakuButton"));
    }

    [Fact]
    public void DanmakuPlayerMovesAndDiesOutsideOrOnAnEnemy()
    {
        // One frame moves 0.1 on each axis; 59 frames left take x from 0.10 to -5.80, and 60
        // frames up take y from -0.10 to 5.90, ending in GameOver.
        Assert.Contains("Player (0.10, -0.10, 0.00) | Time: 0.0", Play("Danmaku", "1 RightArrow DownArrow"));
        Assert.Contains("Player (-5.80, -0.10, 0.00) | Time: 1.0", Host.Run("59 LeftArrow"));
        Assert.Equal("GameOver", Host.Run("60 UpArrow"));
        Assert.Equal("GameOver", Play("Danmaku", "60 DownArrow"));
        Assert.Equal("GameOver", Play("Danmaku", "130", "hit enemy"));
    }

    [Fact]
    public void DanmakuStepShrinksAfterThirtySeconds()
    {
        // 1790 frames are 29.83 s, before the step shrinks; 20 more pass 30 s, and 3600 frames
        // after that a step shows no move at two decimals.
        Play("Danmaku", "1790");
        var player = Named("Player").GetComponent<PlayerScript>();
        Assert.Equal(0.1f, player.y);
        Host.Run("20");
        Assert.True(player.y < 0.1f);
        Host.Run("3600");
        Assert.Contains("Player (0.00, 0.00, 0.00)", Host.Run("1 UpArrow"));
    }

    [Fact]
    public void DanmakuEnemiesAndAsteroidsComeMoveAndGo()
    {
        // The first enemy appears between x 19.5 and 19.9 and moves 0.1 left per frame, which is 6
        // units a second.
        Play("Danmaku", "125");
        var enemy = Tagged("enemy").Single().transform;
        Assert.InRange(enemy.position.y, -5, 5);
        Assert.InRange(enemy.position.x, 19.5f, 19.9f);
        float x = enemy.position.x;
        Host.Run("1");
        Assert.Equal(x - 0.1f, enemy.position.x, 3);

        // By frame 306 an asteroid waits at x 13, is still there at frame 416, then moves 0.3 left
        // per frame.
        Host.Run("180");
        var asteroid = Tagged("asteroid").Single().transform;
        Assert.Equal(13, asteroid.position.x);
        Host.Run("110");
        Assert.Equal(13, asteroid.position.x);
        Host.Run("10");
        x = asteroid.position.x;
        Assert.True(x < 13);
        Host.Run("1");
        Assert.Equal(x - 0.3f, asteroid.position.x, 3);

        // The first enemy is still live at frame 707 and gone by frame 727.
        Host.Run("280");
        Assert.Contains(enemy.gameObject, Engine.objects);
        Host.Run("20");
        Assert.DoesNotContain(enemy.gameObject, Engine.objects);
        Assert.Equal("GameOver", Host.Run("hit asteroid"));
    }

    [Fact]
    public void SabakuSpeedDrivesThePlayerUntilGameOver2()
    {
        // One forward frame moves z by 0.33, about 20 units a second; after 60 frames the speed
        // label reads 19.5.
        Assert.Contains("Player (0.00, 0.00, 0.33) RGBA(1.000, 0.682, 0.365, 1.000)", Play("Sabaku", "1 UpArrow"));
        Assert.Contains("Speed: 19.5", Host.Run("59"));
        var body = Named("Player").GetComponent<Rigidbody>();
        // After 90 frames holding D, UpArrow drives along negative x and RightArrow along positive
        // z.
        Host.Run("90 D");
        Host.Run("1 UpArrow");
        Assert.Equal(-Player2Script.speed(), body.velocity.x, 3);
        Assert.Equal(0, body.velocity.z, 3);
        Host.Run("1 RightArrow");
        Assert.Equal(Player2Script.speed(), body.velocity.z, 3);

        // The colour holds at frame 1190 and is black by frame 1210; 1200 frames more end in
        // GameOver2 with a score of 40.0.
        Assert.Contains("RGBA(1.000, 0.682, 0.365, 1.000)", Play("Sabaku", "1190"));
        Assert.Contains("RGBA(0.000, 0.000, 0.000, 1.000)", Host.Run("20"));
        Assert.Equal("GameOver2 | Score: 40.0", Host.Run("1200"));
    }

    [Fact]
    public void SabakuSnackAndPortionRefillAndAreEaten()
    {
        // Eating an item removes it from the counts; a snack adds 3 to the speed and a portion
        // adds 5.
        Play("Sabaku", "490");
        float speed = Player2Script.speed();
        Assert.DoesNotContain("snack", Host.Run("hit snack"));
        Assert.Equal(speed + 3, Player2Script.speed(), 3);

        Host.Run("420");
        speed = Player2Script.speed();
        Assert.DoesNotContain("portion", Host.Run("hit portion"));
        Assert.Equal(speed + 5, Player2Script.speed(), 3);
    }

    [Fact]
    public void SabakuTerrainResetsTheDrainAndLeavingItPulls()
    {
        // Right after leaving the terrain the vertical velocity is -10/60; the speed then drains
        // to 0.0 and stays there until touching the terrain again brings it back to 17.0.
        Play("Sabaku", "1", "leave terrain");
        Assert.Equal(-10f / 60, Named("Player").GetComponent<Rigidbody>().velocity.y, 3);
        Assert.Contains("Speed: 0.0", Host.Run("310 UpArrow"));
        Assert.Contains("Speed: 0.0", Host.Run("60"));
        Host.Run("hit terrain");
        Assert.Contains("Speed: 17.0", Host.Run("60 UpArrow"));
    }

    [Fact]
    public void SabakuItemsAppearOverTheDesert()
    {
        // Items appear at height 100, within x 216 to 742 and z 262 to 785.
        Play("Sabaku", "490");
        var snack = Tagged("snack").Single().transform.position;
        Assert.InRange(snack.x, 216, 742);
        Assert.Equal(100, snack.y);
        Assert.InRange(snack.z, 262, 785);
        Host.Run("420");
        Assert.Single(Tagged("snack"));
        var portion = Tagged("portion").Single().transform.position;
        Assert.InRange(portion.x, 216, 742);
        Assert.Equal(100, portion.y);
        Assert.InRange(portion.z, 262, 785);
    }

    [Fact]
    public void MouseTurnsTheMainCamera()
    {
        // MouseX=1 for 60 frames turns the yaw to 80; MouseY=1 for 30 frames pitches to -40, shown
        // as 320 because angles wrap into 0 to 360.
        Assert.Contains("Camera (0.0, 80.0, 0.0)", Play("Sabaku", "60 MouseX=1"));
        Assert.Contains("Camera (320.0, 80.0, 0.0)", Host.Run("30 MouseY=1"));
    }

    [Theory]
    [InlineData("GameOver", "A", "Danmaku")]
    [InlineData("GameOver", "S", "Start")]
    [InlineData("GameOver2", "A", "Sabaku")]
    [InlineData("GameOver2", "S", "Start")]
    [InlineData("Clear", "A", "Danmaku")]
    [InlineData("Clear", "S", "Start")]
    public void AfterAGameAKeyChoosesTheNext(string scene, string key, string next)
    {
        // A replays the game that ended and S returns to Start.
        Assert.StartsWith(next + " |", Play(scene, "1 " + key));
    }
}
