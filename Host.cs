// The Unity player's part: builds the scene, plays frames.
using System;
using TMPro;
using UnityEngine;

/// <summary>
/// Runs gameScript outside the Unity player: Scene builds a ball with a Rigidbody, a camera and two
/// score texts, then sends Start. Frame plays one frame from a text line, and Main replays stdin
/// lines until end of input, printing ball position and score after each.
/// </summary>
public static class Host
{
    public static gameScript Scene()
    {
        GameObject ball = new();
        ball.AddComponent<Rigidbody>();
        gameScript game = new() { ball = ball, cam = new(), scoreOne = new(), scoreTwo = new() };
        game.SendMessage("Start");
        return game;
    }

    public static void Frame(gameScript game, string line)
    {
        string[] words = line.Split(' ');
        // An empty line gives no touches, and "Ended 300 0" gives one Ended touch at (300, 0).
        Input.touches = line == "" ? new Touch[0] : new[] { new Touch { phase = Enum.Parse<TouchPhase>(words[0]), position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0) } };
        game.SendMessage("Update");
        Rigidbody rb = game.ball.GetComponent<Rigidbody>();
        Vector3 p = rb.transform.position, v = rb.velocity;
        rb.transform.position = new Vector3(p.x + v.x / 10, p.y + v.y / 10, p.z + v.z / 10);
    }

    public static void Main()
    {
        gameScript game = Scene();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Frame(game, line);
            Console.WriteLine($"ball {game.ball.transform.position} score {game.scoreOne.text}:{game.scoreTwo.text}");
        }
    }
}
