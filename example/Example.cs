// The host's part: builds one scene as the inspector wires it and calls the scripts as the engine
// does, frame by frame, through the stand-in. Argument 1 saves the portrait preference.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Example
{
    /// <summary>
    /// Every object Add creates, in creation order; Start and Frame send their messages to these
    /// objects and to nothing else.
    /// </summary>
    static readonly List<GameObject> scene = new List<GameObject>();

    /// <summary>
    /// Without go, makes a new object and registers it in scene; with go, adds a further component
    /// to that object, so one SendMessage to it reaches every script on it.
    /// </summary>
    static T Add<T>(GameObject go = null) where T : Component, new()
    {
        if (go == null) scene.Add(go = new GameObject());
        return go.AddComponent<T>();
    }

    /// <summary>
    /// A 100 by 100 button with its lower left corner at x, y 0; Button(600) passes HitTest for x
    /// from 600 up to but not including 700.
    /// </summary>
    static GUITexture Button(float x)
    {
        var button = Add<GUITexture>();
        button.pixelInset = new Rect(x, 0, 100, 100);
        return button;
    }

    /// <summary>
    /// A negative x means no touch this frame; otherwise there is one touch at x + 50, y 50, the
    /// centre of the button made by Button(x). Frame(700) touches 750, 50, inside the shoot button.
    /// </summary>
    static void Frame(float x = -1, TouchPhase phase = TouchPhase.Ended, int finger = 0)
    {
        Input.touches = x < 0 ? new Touch[0] : new[] { new Touch(finger, new Vector2(x + 50, 50), phase) };
        // Loops over a copy, so an object added to scene while messages run does not break the
        // loop; each object gets Update and then OnGUI before the next object gets either.
        foreach (var go in scene.ToArray()) { go.SendMessage("Update"); go.SendMessage("OnGUI"); }
    }

    static void Main(string[] args)
    {
        Screen.width = 1920;
        Screen.height = 1080;
        // Stored before any Start message is sent, so scripts that read yatay in Start see it.
        if (args.Length > 0) PlayerPrefs.SetInt("yatay", int.Parse(args[0]));

        Camera.main = Add<Camera>();
        var hud = Add<yataydik>();
        hud.guiLeft = Button(0); hud.guiRight = Button(100); hud.guiJump = Button(200); hud.Ztus = Button(300);
        hud.Alt = Button(400); hud.Ust = Button(500); hud.music_buton = Button(600);
        hud.ananasT = Add<GUITexture>(); hud.kasetT = Add<GUITexture>(); hud.maklubeT = Add<GUITexture>();
        hud.scoreText = Add<GUIText>(); hud.ananasText = Add<GUIText>(); hud.maklubeText = Add<GUIText>();
        hud.music_on = new Texture2D(); hud.music_off = new Texture2D();
        // The AudioSource shares the hud's object, the same place the music button test reads it
        // from.
        var audio = Add<AudioSource>(hud.gameObject);
        var follow = Add<cameratakip>();
        // The object carrying cameratakip is the player; checkpoint, tekbuton and a yerhealth join
        // it, so one message to player reaches all four.
        var player = follow.gameObject;
        var cp = Add<checkpoint>(player);
        var shoot = Add<tekbuton>(player);
        shoot.tus_Z = Button(700);
        Add<yerhealth>(player).isEnemy = false;
        var enemy = Add<yerhealth>();
        enemy.hp = 2;
        var tex = Add<texture>();
        tex.m_texture = new Texture2D(); tex.yukseklik = 10; tex.genislik_mesafesi = 20;
        var next = Add<nextlevel>();

        foreach (var go in scene.ToArray()) go.SendMessage("Start");
        Console.WriteLine($"layout {Screen.orientation}, camera size {Camera.main.orthographicSize}, side controls and Z on {hud.guiLeft.enabled && hud.guiRight.enabled && hud.guiJump.enabled && hud.Ztus.enabled}, Alt and Ust on {hud.Alt.enabled && hud.Ust.enabled}");
        for (int i = 0; i < 3; i++)
        {
            // The first frame has no touch and prints the music state as Start left it; the next
            // two each release a finger at 650, on the music button.
            Frame(i == 0 ? -1 : 600);
            Console.WriteLine($"music on {hud.music_is_on}, icon {(hud.music_buton.texture == hud.music_on ? "music_on" : "music_off")}, playing {audio.isPlaying}");
        }

        // Finger 1 presses the shoot button, finger 2 presses and lifts there, then finger 1
        // lifts; the tekbuton test expects bdShoot to stay set until finger 1 lifts.
        Frame(700, TouchPhase.Began, 1); Console.WriteLine($"finger 1 down on shoot: bdShoot {shoot.bdShoot}");
        Frame(700, TouchPhase.Began, 2); Frame(700, TouchPhase.Ended, 2); Console.WriteLine($"finger 2 up: bdShoot {shoot.bdShoot}");
        Frame(700, TouchPhase.Ended, 1); Console.WriteLine($"finger 1 up: bdShoot {shoot.bdShoot}");

        player.transform.position = new Vector3(3, 1, 0);
        // An empty frame lets cameratakip's Update see the moved player before both positions are
        // printed; its test expects the camera at the player's x, height 4, depth -10.
        Frame(); Console.WriteLine($"player at {player.transform.position}, camera at {Camera.main.transform.position}");

        // The third contact is Untagged, and the checkpoint test expects it to leave cekpointKonum
        // at the second contact's local position.
        foreach (var (tag, x) in new[] { ("checkpoint", 10f), ("checkpoint", 20f), ("Untagged", 30f) })
        {
            var other = Add<BoxCollider2D>();
            other.gameObject.tag = tag;
            other.transform.localPosition = new Vector3(x, 1, 0);
            Frame(); player.SendMessage("OnTriggerEnter2D", other);
            Console.WriteLine($"touched {tag} at x {x}: checkpoint {cp.cekpointKonum}");
        }

        foreach (var (name, enemyShot, polis) in new[] { ("enemy's own shot", true, false), ("player's shot", false, false), ("isPolis shot", false, true) })
        {
            var shot = Add<firebal>();
            shot.isEnemyShot = enemyShot; shot.isPolis = polis;
            // Each shot gets its own object, and the collider is added to that object, so the
            // enemy can reach the shot's firebal through the collider it is handed.
            Frame(); enemy.gameObject.SendMessage("OnTriggerEnter2D", Add<BoxCollider2D>(shot.gameObject));
            Console.WriteLine($"{name}: enemy hp {enemy.hp}, dead {enemy.oldumu}, destroyed {enemy.gameObject.destroyed} after {enemy.gameObject.destroyDelay} s, shot used up {shot.gameObject.destroyed}");
        }

        // Made after the Start pass, so it gets its own Start here; being in scene, it then
        // receives the frame calls below.
        var tutorial = Add<egitim>();
        tutorial.GUIbuton = Button(800);
        tutorial.gameObject.SendMessage("Start");
        // The release at 950 misses Button(800), which covers 800 to 899; the release at 850 in
        // the next frame lands on it.
        Frame(900); Console.WriteLine($"tutorial {Screen.orientation}, released outside its button: level {Application.loadedLevel}");
        Frame(800); Console.WriteLine($"released on it: level {Application.loadedLevel}");
        // lastDrawn holds only the most recent DrawTexture call made by any script during these
        // frames.
        Console.WriteLine($"texture drawn at {GUI.lastDrawn}, next level {next.yuklenecekLevel}");
    }
}
