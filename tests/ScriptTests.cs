// Each test wires the scripts as the inspector would and drives them with SendMessage, as the engine
// does. The stand-in keeps its state in statics, so tests run one at a time and set that state.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    /// <summary>
    /// Each call makes a fresh object holding one component, so a SendMessage to it reaches only
    /// that script.
    /// </summary>
    static T Make<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    /// <summary>
    /// Covers x and y from 100 up to but not including 150; it is the only GUITexture these tests
    /// give a nonzero pixelInset.
    /// </summary>
    static GUITexture Button()
    {
        var button = Make<GUITexture>();
        button.pixelInset = new Rect(100, 100, 50, 50);
        return button;
    }

    // A touch at x 120 lies on Button(), one at x 10 beside it.
    static void Frame(Component script, float x, TouchPhase phase, int finger = 0)
    {
        // Replaces the whole touch list with this single touch, so no frame holds two fingers at
        // once; only Update is sent, never OnGUI.
        Input.touches = new[] { new Touch(finger, new Vector2(x, 120), phase) };
        script.gameObject.SendMessage("Update");
    }

    static GameObject Hit(yerhealth target, bool isEnemyShot, bool isPolis, int damage)
    {
        var shot = Make<firebal>();
        shot.isEnemyShot = isEnemyShot;
        shot.isPolis = isPolis;
        shot.damage = damage;
        // The collider goes on the shot's own object, so the target can reach the firebal through
        // it. Returning that object lets callers check destroyed, which marks a shot as used up.
        target.gameObject.SendMessage("OnTriggerEnter2D", shot.gameObject.AddComponent<BoxCollider2D>());
        return shot.gameObject;
    }

    [Fact]
    public void Texture_is_drawn_at_its_offsets_a_fifth_of_the_screen_in_size()
    {
        // The expected size is a fifth of the screen: 1920 / 5 = 384 wide and 1080 / 5 = 216 high.
        // The offsets take x 10 from yukseklik and y 20 from genislik_mesafesi.
        Screen.width = 1920;
        Screen.height = 1080;
        var tex = Make<texture>();
        tex.yukseklik = 10;
        tex.genislik_mesafesi = 20;
        tex.gameObject.SendMessage("OnGUI");
        Assert.Equal(new Rect(10, 20, 384, 216), GUI.lastDrawn);
    }

    [Fact]
    public void Health_takes_shots_from_the_other_side_until_it_dies()
    {
        var enemy = Make<yerhealth>();
        enemy.hp = 3;
        // The hit takes hp from 3 to 1 and uses up the shot, yet the target stays alive.
        Assert.True(Hit(enemy, false, false, 2).destroyed);
        Assert.Equal(1, enemy.hp);
        Assert.False(enemy.oldumu || enemy.gameObject.destroyed);

        // The second hit takes hp from 1 to 0, and the test expects death and a destroy delay of
        // 0.37 s.
        Hit(enemy, false, false, 1);
        Assert.True(enemy.oldumu && enemy.gameObject.destroyed);
        Assert.Equal(.37f, enemy.gameObject.destroyDelay);
    }

    [Fact]
    public void Health_ignores_its_own_side_and_is_not_the_end_of_an_isPolis_shot()
    {
        var player = Make<yerhealth>();
        player.isEnemy = false;
        player.hp = 5;
        // A player-side shot against a player-side target does no damage, and the shot is not used
        // up either, whether or not it has isPolis.
        Assert.False(Hit(player, false, false, 1).destroyed);
        Assert.False(Hit(player, false, true, 1).destroyed);
        Assert.Equal(5, player.hp);
        // An enemy shot takes hp from 5 to 3, but because it has isPolis it is still not
        // destroyed.
        Assert.False(Hit(player, true, true, 2).destroyed);
        Assert.Equal(3, player.hp);
    }

    [Fact]
    public void Camera_follows_the_x_at_height_4_and_depth_minus_10()
    {
        Camera.main = Make<Camera>();
        var follow = Make<cameratakip>();
        // The player's y of 2 and z of 3 are set only to show that they are ignored; the expected
        // camera keeps just x 7.
        follow.transform.position = new Vector3(7, 2, 3);
        follow.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(7, 4, -10), Camera.main.transform.position);
    }

    [Fact]
    public void Checkpoint_keeps_the_local_position_of_checkpoint_tagged_contacts_only()
    {
        var cp = Make<checkpoint>();
        foreach (var (tag, x) in new[] { ("checkpoint", 5f), ("Untagged", 9f) })
        {
            var other = Make<BoxCollider2D>();
            other.gameObject.tag = tag;
            other.transform.localPosition = new Vector3(x, 1, 0);
            // position is set to a different value from localPosition, so the assertion tells
            // which one was kept: 5, 1, 0 rather than -5, -1, 0.
            other.transform.position = new Vector3(-x, -1, 0);
            cp.gameObject.SendMessage("OnTriggerEnter2D", other);
        }
        // The Untagged contact at 9 came second, so this also shows that it overwrote nothing.
        Assert.Equal(new Vector3(5, 1, 0), cp.cekpointKonum);
    }

    [Fact]
    public void Tutorial_forces_landscape_and_loads_its_level_on_a_release_over_the_button()
    {
        // Reset because the statics keep whatever an earlier test left there.
        Screen.orientation = ScreenOrientation.Portrait;
        Application.loadedLevel = 0;
        var tutorial = Make<egitim>();
        tutorial.GUIbuton = Button();
        tutorial.bolum = 3;
        tutorial.gameObject.SendMessage("Start");
        Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);

        // A press on the button loads nothing, and neither does a release beside it; only the
        // release over the button loads level bolum, 3.
        Frame(tutorial, 120, TouchPhase.Began);
        Frame(tutorial, 10, TouchPhase.Ended);
        Assert.Equal(0, Application.loadedLevel);
        Frame(tutorial, 120, TouchPhase.Ended);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void Shoot_button_holds_from_a_touch_on_it_until_that_finger_lifts_or_is_cancelled()
    {
        var shoot = Make<tekbuton>();
        shoot.tus_Z = Button();
        // A touch that begins beside the button sets nothing. Finger 2 lifting does not clear a
        // hold that finger 1 started; only finger 1 lifting does. A cancel by finger 3 also ends
        // its hold.
        Frame(shoot, 10, TouchPhase.Began, 1);
        Assert.False(shoot.bdShoot);
        Frame(shoot, 120, TouchPhase.Began, 1);
        Frame(shoot, 120, TouchPhase.Began, 2);
        Frame(shoot, 120, TouchPhase.Ended, 2);
        Assert.True(shoot.bdShoot);
        Frame(shoot, 10, TouchPhase.Ended, 1);
        Assert.False(shoot.bdShoot);
        Frame(shoot, 120, TouchPhase.Began, 3);
        Frame(shoot, 120, TouchPhase.Canceled, 3);
        Assert.False(shoot.bdShoot);
    }

    static yataydik Hud()
    {
        // Camera.main is replaced so Start sets orthographicSize on a camera this test owns.
        Camera.main = Make<Camera>();
        var hud = Make<yataydik>();
        hud.gameObject.AddComponent<AudioSource>();
        // These GUITextures keep a zero pixelInset, and HitTest on a zero-size rectangle is always
        // false, so a touch at 120 can only hit the music button.
        hud.guiLeft = Make<GUITexture>(); hud.guiRight = Make<GUITexture>(); hud.guiJump = Make<GUITexture>();
        hud.Ztus = Make<GUITexture>(); hud.Alt = Make<GUITexture>(); hud.Ust = Make<GUITexture>();
        hud.ananasT = Make<GUITexture>(); hud.kasetT = Make<GUITexture>(); hud.maklubeT = Make<GUITexture>();
        hud.scoreText = Make<GUIText>(); hud.ananasText = Make<GUIText>(); hud.maklubeText = Make<GUIText>();
        hud.music_buton = Button();
        hud.music_on = new Texture2D();
        hud.music_off = new Texture2D();
        // Start is sent only after every field is wired.
        hud.gameObject.SendMessage("Start");
        return hud;
    }

    // yatay 1 is portrait; a key never set reads as 0, landscape.
    [Theory, InlineData(true), InlineData(false)]
    public void Hud_shows_one_control_set_for_its_layout(bool portrait)
    {
        // Clears any yatay left by an earlier run of this theory. The orientation starts opposite
        // to the one expected, so the assertion proves that Start sets it.
        PlayerPrefs.DeleteAll();
        if (portrait) PlayerPrefs.SetInt("yatay", 1);
        Screen.orientation = portrait ? ScreenOrientation.Landscape : ScreenOrientation.Portrait;
        var hud = Hud();
        Assert.Equal(portrait ? ScreenOrientation.Portrait : ScreenOrientation.Landscape, Screen.orientation);
        // Portrait expects a camera size of 8.5, landscape 5.5.
        Assert.Equal(portrait ? 8.5f : 5.5f, Camera.main.orthographicSize);
        Assert.All(new[] { hud.guiLeft, hud.guiRight, hud.guiJump, hud.Ztus }, b => Assert.Equal(!portrait, b.enabled));
        Assert.All(new[] { hud.Alt, hud.Ust }, b => Assert.Equal(portrait, b.enabled));
    }

    [Fact]
    public void Music_button_release_toggles_the_icon_and_the_audio()
    {
        var hud = Hud();
        var audio = hud.GetComponent<AudioSource>();
        // A press leaves music on with its icon and audio; each following release toggles all
        // three together, off and then on again.
        Frame(hud, 120, TouchPhase.Began);
        Assert.Equal((true, hud.music_on, true), (hud.music_is_on, hud.music_buton.texture, audio.isPlaying));
        Frame(hud, 120, TouchPhase.Ended);
        Assert.Equal((false, hud.music_off, false), (hud.music_is_on, hud.music_buton.texture, audio.isPlaying));
        Frame(hud, 120, TouchPhase.Ended);
        Assert.Equal((true, hud.music_on, true), (hud.music_is_on, hud.music_buton.texture, audio.isPlaying));
    }
}
