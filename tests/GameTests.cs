// The game's rules, played through the host.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds a fresh scene through Host and checks velocity, sleep state, position or score
/// after scripted frames.
/// </summary>
public class GameTests
{
    [Fact]
    public void TouchEndingOnBallFlicksIt()
    {
        gameScript game = Host.Scene();
        Rigidbody rb = game.ball.GetComponent<Rigidbody>();
        // The stub camera maps the ball at the origin to screen (0, 0), so this swipe ends away
        // from it and must leave it still.
        Host.Frame(game, "Began 0 0");
        Host.Frame(game, "Ended 300 0");
        Assert.True(rb.IsSleeping());
        Host.Frame(game, "Began 200 300");
        Host.Frame(game, "Ended 0 0");
        Assert.Equal(new Vector3(2, 0, -600), rb.velocity);
    }

    [Fact]
    public void TouchOnMovingBallStopsIt()
    {
        gameScript game = Host.Scene();
        Rigidbody rb = game.ball.GetComponent<Rigidbody>();
        rb.velocity = new Vector3(1, 0, 0);
        Host.Frame(game, "Began 0 0");
        Assert.True(rb.IsSleeping());
    }

    [Theory]
    [InlineData(-6.6f, "0:1")]
    [InlineData(7.1f, "1:0")]
    public void BallPastAnEndScores(float x, string score)
    {
        gameScript game = Host.Scene();
        Assert.Equal("0:0", game.scoreOne.text + ":" + game.scoreTwo.text);
        game.ball.transform.position = new Vector3(x, 0, 0);
        game.ball.GetComponent<Rigidbody>().velocity = new Vector3(1, 0, 0);
        Host.Frame(game, "");
        Assert.Equal(score, game.scoreOne.text + ":" + game.scoreTwo.text);
        // Frame moves the ball by a tenth of its velocity after Update, so an exact zero here
        // means the scoring reset also cleared the (1, 0, 0) velocity; otherwise x would read 0.1.
        Assert.Equal(new Vector3(), game.ball.transform.position);
    }
}
