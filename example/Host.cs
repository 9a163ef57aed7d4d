// Does the Unity engine's part in a console: builds the scenes, feeds input and time, sends messages.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
    /// <summary>
    /// Current scene name; only "Menu" and "Main2" build objects, and any other name only ends up
    /// in the state line.
    /// </summary>
    string scene;
    prince menu;
    MoveBackGround background;
    public movePlayer player;
    public timeManager timer;

    public Host()
    {
        // The invariant culture makes frame arguments parse with a dot and makes the state line
        // print "-0.05" and not "-0,05", which the tests compare as text.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Load("Menu");
    }

    /// <summary>
    /// A name such as "Lose" or "win" builds nothing, so Run then ignores every command and State
    /// prints just the name.
    /// </summary>
    void Load(string name)
    {
        scene = name;
        if (name == "Menu") menu = new GameObject().AddComponent<prince>();
        if (name != "Main2") return;
        background = new GameObject().AddComponent<MoveBackGround>();
        var body = new GameObject();
        body.AddComponent<Rigidbody2D>();
        body.AddComponent<Animator>();
        body.AddComponent<SpriteRenderer>();
        player = body.AddComponent<movePlayer>();
        var clock = new GameObject();
        clock.AddComponent<Text>();
        timer = clock.AddComponent<timeManager>();
        // This is set before Awake and Start are sent.
        timer.startingTime = 60;
        // Awake reaches all three scripts before any of them gets Start, because Send covers every
        // script for one message before the next message.
        foreach (var message in new[] { "Awake", "Start" }) Send(message);
    }

    void Send(string message)
    {
        // SendMessage goes to every component on that object, not only the script.
        foreach (var script in new MonoBehaviour[] { background, player, timer }) script.gameObject.SendMessage(message);
    }

    public string Run(string line)
    {
        // Extra spaces are dropped for "frame" and "hit", but "play" and "quit" are compared
        // against the whole line, so they must match exactly.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var done = "";
        if (scene == "Menu" && line == "play") menu.Play();
        if (scene == "Main2" && line == "quit") background.Quit();
        // The line is ignored unless it has exactly four words and all three numbers parse; "frame
        // -1 0 0.1" sets Horizontal to -1, Vertical to 0 and deltaTime to 0.1 for one Update.
        if (scene == "Main2" && words.Length == 4 && words[0] == "frame" && float.TryParse(words[1], out var h)
            && float.TryParse(words[2], out var v) && float.TryParse(words[3], out var seconds))
        {
            Input.axes["Horizontal"] = h;
            Input.axes["Vertical"] = v;
            Time.deltaTime = seconds;
            Send("Update");
        }
        if (scene == "Main2" && words.Length == 2 && words[0] == "hit")
        {
            // The tagged object is new for each hit, so its destroyed flag shows only what the
            // player's handler did with this one.
            var other = new GameObject { tag = words[1] };
            player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });
            if (other.destroyed) done = $"destroyed {words[1]}; ";
        }
        // LoadScene only records a name, so the switch happens here after the command; the name is
        // cleared so that the next command doesn't load it again.
        var next = SceneManager.loaded;
        SceneManager.loaded = null;
        if (next != null && next != scene) Load(next);
        return done + State();
    }

    string State()
    {
        if (scene != "Main2") return "scene " + scene;
        var velocity = player.GetComponent<Rigidbody2D>().velocity;
        return $"Main2 x={background.transform.position.x} scroll={MoveBackGround.movespeed} speed={player.speed} "
            + $"velocity=({velocity.x},{velocity.y}) moving={player.GetComponent<Animator>().bools.GetValueOrDefault("moving")} "
            + $"flipX={player.GetComponent<SpriteRenderer>().flipX} time={timer.GetComponent<Text>().text}";
    }

    public static void Main()
    {
        var host = new Host();
        Console.WriteLine(host.State());
        // The state is printed once before the first command, and the loop ends at end of input or
        // after Application.Quit.
        string line;
        while (!Application.quitCalled && (line = Console.ReadLine()) != null) Console.WriteLine(host.Run(line));
    }
}
