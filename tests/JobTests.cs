/*
 * Each fact builds a small scene with the Scene base class's helpers, then drives the scripts by
 * sending messages through Engine.Send, pressing keys and running Engine frames. It then asserts
 * on what the stub engine recorded: Application.loadedLevel, quitAsked and openedURL, the lines
 * OnGUI left in Engine.screen, Engine.log, the state of sounds and animations, and which objects
 * remain in Engine.objects. A default frame is 0.02 s of game time scaled by Time.timeScale, and
 * deadlines are checked from both sides, such as 1.98 s and then 0.02 s more. Pressed buttons stay
 * held until released, while the down and up sets last only one frame because Engine.Frame clears
 * them at its end.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test for each job of shared/jobs.md, numbered as there.</summary>
public class JobTests : Scene
{
    [Fact]
    public void Job01_StartButtonBlinksAndLoadsLevel3()
    {
        var button = Make("Start", typeof(Start), typeof(pic), typeof(AudioSource));
        var picture = Get<pic>(button);
        // The picture starts off, so each blink shows below as one off-to-on change.
        picture.enabled = false;
        Engine.Send(button, "OnMouseDown");
        // Engine.Send delivers OnMouseDown at once, so the cursor lock and the click sound are
        // checked before any frame runs.
        Assert.True(Screen.lockCursor && Get<AudioSource>(button).isPlaying);
        int blinks = 0;
        bool was = false;
        // Runs 589 frames, reading the state before each one, so a change made by a frame is
        // counted on the next pass. The expected result is 48 blinks and no level yet, then level
        // 3 on the 590th frame, 11.8 s in at a time scale of 1.
        for (int frame = 1; frame < 590; frame++)
        {
            if (picture.enabled && !was)
                blinks++;
            was = picture.enabled;
            Engine.Frame();
        }
        Assert.Equal(48, blinks);
        Assert.Equal(-1, Application.loadedLevel);
        Engine.Frame();
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void Job02_QuitButtonQuitsTwoSecondsLater()
    {
        var button = Make("Quit", typeof(quit), typeof(AudioSource));
        Get<quit>(button).fadeout = Prefab("Fade");
        Engine.Send(button, "OnMouseDown");
        Assert.True(Screen.lockCursor && Get<AudioSource>(button).isPlaying);
        // The fade is created at the click itself, before any frame.
        Assert.Equal(1, Spawned("Fade"));
        // Checks both sides of the two-second mark: 1.98 s must not quit yet, and the next 0.02 s
        // must.
        Run(1.98);
        Assert.False(Application.quitAsked);
        Run(0.02);
        Assert.True(Application.quitAsked);
    }

    [Fact]
    public void Job03_ExtrasButtonLoadsLevel27()
    {
        var button = Make("Extras", typeof(extras), typeof(AudioSource));
        Get<extras>(button).fadeout = Prefab("Fade");
        Engine.Send(button, "OnMouseDown");
        Assert.True(Screen.lockCursor && Get<AudioSource>(button).isPlaying && Spawned("Fade") == 1);
        Run(2);
        Assert.Equal(27, Application.loadedLevel);
    }

    [Fact]
    public void Job04_WebsiteButtonOpensThePage()
    {
        var button = Make("Web", typeof(website));
        Engine.Send(button, "OnMouseDown");
        Assert.True(Screen.lockCursor);
        // The page must open one second after the click, not earlier.
        Run(0.98);
        Assert.Null(Application.openedURL);
        Run(0.02);
        Assert.Equal("http://www.game-studio.example/", Application.openedURL);
    }

    [Fact]
    public void Job05_LevelButtonsLoadTheirScenes()
    {
        var buttons = new[] { typeof(LevelButton28), typeof(LevelButton29), typeof(LevelButton37), typeof(LevelButton38) };
        // Pairs each button with its expected level in order. Each round adds another button to
        // the same scene, and the next load overwrites loadedLevel.
        foreach (var (type, level) in buttons.Zip(new[] { 28, 29, 37, 38 }))
        {
            var button = Make("Level", type, typeof(AudioSource), typeof(Animation));
            Engine.Send(button, "OnMouseDown");
            // Animation.Play() with no clip name records "default".
            Assert.True(Get<AudioSource>(button).isPlaying && Get<Animation>(button).playing == "default");
            Run(1);
            Assert.Equal(level, Application.loadedLevel);
        }
    }

    [Fact]
    public void Job06_EscapeLeadsBackToMenus()
    {
        var menu = Make("Back", typeof(EscapeToLevel5));
        // A frame with no key pressed must not load anything.
        Engine.Frame();
        Assert.Equal(-1, Application.loadedLevel);
        // Key puts Escape in both the down and up sets for the next frame only. Input.GetKeyUp
        // matches it through the name of KeyCode.Escape.
        Engine.Key("Escape");
        Engine.Frame();
        Assert.Equal(5, Application.loadedLevel);
        // The first script is switched off so that only the newly added one answers the second
        // Escape. Being new, it has its Start run by Engine.Frame ahead of the Update pass in that
        // same frame.
        Get<EscapeToLevel5>(menu).enabled = false;
        menu.AddComponent(typeof(EscapeToLevel27));
        Engine.Key("Escape");
        Engine.Frame();
        Assert.Equal(27, Application.loadedLevel);
    }

    [Fact]
    public void Job07_IntroLoadsLevel6AfterItsTimeOrOnEscape()
    {
        Make("Intro", typeof(loadDollFactory));
        // After 114 s nothing is loaded yet; the very next frame must load level 6.
        Run(114);
        Assert.Equal(-1, Application.loadedLevel);
        Engine.Frame();
        Assert.Equal(6, Application.loadedLevel);
        // loadedLevel is cleared by hand so the next check sees a load caused by Escape alone.
        Application.loadedLevel = -1;
        Engine.Key("Escape");
        Engine.Frame();
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void Job08_GalleryShowsAPictureUntilJump()
    {
        var frame = Make("Frame", typeof(gallery), typeof(pic), typeof(picOFF));
        Get<pic>(frame).Background = new Texture2D { name = "painting" };
        // Both picture scripts start off, and the click turns the full-screen one on.
        Get<pic>(frame).enabled = Get<picOFF>(frame).enabled = false;
        Engine.Send(frame, "OnMouseDown");
        Engine.Frame();
        // The full-screen Rect comes from the stub Screen's fixed 1280 by 720.
        Assert.Equal(new[] { "DrawTexture (0, 0, 1280, 720) painting" }, Engine.screen);
        // Jump stays held from here on, but it is down only in the next frame.
        Engine.Press("Jump");
        Engine.Frame();
        Engine.Frame();
        // Engine.Frame clears the screen before each OnGUI pass, so an empty list means nothing
        // was drawn in the last frame.
        Assert.Empty(Engine.screen);
    }

    [Fact]
    public void Job09_HoverHighlights()
    {
        var lamp = Make("Lamp", typeof(leucht), typeof(Renderer));
        Engine.Send(lamp, "OnMouseEnter");
        // Hovering sets the material's green to 5, and leaving returns it to 1, the default white.
        Assert.Equal(5, Get<Renderer>(lamp).material.color.g);
        Engine.Send(lamp, "OnMouseExit");
        Assert.Equal(1, Get<Renderer>(lamp).material.color.g);
    }

    [Fact]
    public void Job10_SceneChangeTriggers()
    {
        var door = Make("Door", typeof(szenenwechsel));
        // szenenwechsel loads whatever level its szene field holds, while doorsstore always loads
        // 22.
        Get<szenenwechsel>(door).szene = 14;
        Touch(door, Player());
        Assert.Equal(14, Application.loadedLevel);
        Touch(Make("Store", typeof(doorsstore)), Player());
        Assert.Equal(22, Application.loadedLevel);
    }

    [Fact]
    public void Job11_GameOverSequencesLoadLevel2()
    {
        Make("Seen", typeof(detected));
        // detected must not load level 2 within 1.1 s, but must load it on the frame after.
        Run(1.1);
        Assert.Equal(-1, Application.loadedLevel);
        Engine.Frame();
        Assert.Equal(2, Application.loadedLevel);
        // Reset empties the scene and sets loadedLevel back to -1 between the three cases.
        Engine.Reset();
        Make("Water", typeof(drowning));
        Run(3.02);
        Assert.Equal(2, Application.loadedLevel);
        Engine.Reset();
        var death = Make("Dead", typeof(death2));
        Get<death2>(death).ersatzobjekt = Prefab("Corpse");
        // With time at 0.5, the corpse appears on the first frame and level 2 follows 0.5 s later.
        Get<death2>(death).time = 0.5f;
        Engine.Frame();
        Assert.Equal(1, Spawned("Corpse"));
        Run(0.5);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void Job12_FullScreenPictureAndVideo()
    {
        var movie = new MovieTexture { name = "film" };
        var screen = Make("Screen", typeof(save), typeof(video3), typeof(Renderer));
        Get<save>(screen).pic = new Texture2D { name = "saved" };
        Get<video3>(screen).movieTexture = movie;
        Get<Renderer>(screen).material.mainTexture = movie;
        Engine.Frame();
        // Both scripts draw full screen. OnGUI runs in component order, so save's picture comes
        // before video3's film.
        Assert.Equal(new[] { "DrawTexture (0, 0, 1280, 720) saved", "DrawTexture (0, 0, 1280, 720) film" }, Engine.screen);
        Assert.True(!movie.loop && movie.isPlaying);
    }

    [Fact]
    public void Job13_NoteShowsWhileJumpIsHeldNearby()
    {
        Player();
        var note = Make("Note", typeof(letter), typeof(AudioSource));
        Get<letter>(note).zettel = new Texture2D { name = "note" };
        Engine.Frame();
        // The player is near but Jump is not pressed, so nothing shows.
        Assert.Empty(Engine.screen);
        Engine.Press("Jump");
        Engine.Frame();
        Assert.Equal(new[] { "DrawTexture (0, 0, 1280, 720) note" }, Engine.screen);
        Assert.True(Get<AudioSource>(note).isPlaying);
        Engine.Frame();
        // Jump is still held in the third frame, yet the note's sound line must appear in the log
        // only once.
        Assert.Single(Engine.log, line => line.EndsWith("Note sound plays"));
    }

    [Fact]
    public void Job14_PlayerAnimations()
    {
        var walker = Make("Walker", typeof(PlayerAnimator), typeof(Animation));
        var sprinter = Make("Sprinter", typeof(sprint), typeof(Animation));
        var shooter = Make("Shooter", typeof(ShotAnimation), typeof(Animation));
        var thrower = Make("Thrower", typeof(throwanimation), typeof(Animation));
        var recoil = Make("Recoil", typeof(rückstoß), typeof(Animation));
        Engine.axes["Vertical"] = 1;
        Engine.Frame();
        Assert.Equal("walk", Get<Animation>(walker).playing);
        // Nothing releases these keys, so GetKey and GetButton keep reading them in the third
        // frame too.
        Engine.Press("left shift");
        Engine.Press("Fire1");
        Engine.Frame();
        Assert.Equal(new[] { "sprint", "sprint", "ShotAnimation", "throw", "rückstoß" },
            new[] { walker, sprinter, shooter, thrower, recoil }.Select(g => Get<Animation>(g).playing));
        Engine.axes["Vertical"] = 0;
        Engine.Press("Fire2");
        Engine.Frame();
        // With Vertical back at 0 and Fire2 pressed, the walker and recoil animations must be
        // stopped.
        Assert.Null(Get<Animation>(walker).playing);
        Assert.Null(Get<Animation>(recoil).playing);
    }

    [Fact]
    public void Job15_ShootingAndItsPause()
    {
        var gun = Make("Gun", typeof(stealth), typeof(StealthToggle));
        Get<stealth>(gun).ShotPrefab = Prefab("Shot");
        Engine.Press("Fire1");
        Engine.Frame();
        // Each Fire1 press fires one shot.
        Assert.Equal(1, Spawned("Shot"));
        Engine.Key("Escape");
        Engine.Frame();
        // The first Escape pauses and switches shooting off; the second undoes both.
        Assert.True(Get<StealthToggle>(gun).paused);
        Assert.False(Get<stealth>(gun).enabled);
        Engine.Key("Escape");
        Engine.Frame();
        Assert.False(Get<StealthToggle>(gun).paused);
        Assert.True(Get<stealth>(gun).enabled);
        Get<stealth>(gun).enabled = false;
        var storm = Make("Storm", typeof(thunderstealth));
        // Touching the player makes thunderstealth switch its otherObject's stealth script back
        // on.
        Get<thunderstealth>(storm).otherObject = gun;
        Touch(storm, Player());
        Assert.True(Get<stealth>(gun).enabled);
    }

    [Fact]
    public void Job16_BulletImpact()
    {
        var bullet = Make("Bullet", typeof(BulletImpact));
        Get<BulletImpact>(bullet).ersatzobjekt = Prefab("Wreck");
        Get<BulletImpact>(bullet).messer = Prefab("Knife");
        var enemy = Make("Enemy");
        enemy.tag = "enemy";
        var target = Make("Target");
        target.tag = "zielscheibe";
        // Against the "enemy" tag the bullet leaves a Wreck; against the "zielscheibe" tag it
        // leaves a Knife.
        Touch(bullet, enemy);
        Touch(bullet, target);
        Assert.Equal((1, 1), (Spawned("Wreck"), Spawned("Knife")));
        Engine.Frame();
        // Destroy only queues the bullet, and Engine.Frame removes it from Engine.objects at the
        // end of the frame.
        Assert.DoesNotContain(bullet, Engine.objects);
    }

    [Fact]
    public void Job17_ScoreRoundEndsWithResults()
    {
        var round = Make("Round", typeof(countdown), typeof(score), typeof(score_results), typeof(EscapeToLevel27));
        Get<countdown>(round).countdownn = 2;
        // The results and the way back start off and are expected to come on when the round ends.
        Get<score_results>(round).enabled = Get<EscapeToLevel27>(round).enabled = false;
        var target = Make("Target", typeof(score));
        Get<score>(target).Blut = Prefab("Blood");
        Get<score>(target).points = Prefab("Points");
        var bonus = Make("Bonus", typeof(bonusfail));
        Get<bonusfail>(bonus).points = Prefab("Minus");
        var bullet = Make("Bullet");
        bullet.tag = "bullet";
        // Two hits on the target and one on the bonus must give a score of -30.
        Touch(target, bullet);
        Touch(target, bullet);
        Touch(bonus, bullet);
        Run(1.04);
        Assert.Contains("Label (50, 50, 400, 200) SCORE: -30", Engine.screen);
        // About a second into the two-second round, the countdown label reads 1.
        Assert.Contains("Label (580, 700, 400, 200) 1", Engine.screen);
        Run(1);
        Assert.False(Get<countdown>(round).enabled || Get<score>(round).enabled);
        Engine.Frame();
        // OnGUI runs object by object in creation order. So the round's RESULT label comes before
        // the SCORE label of the later target, whose score script is still on.
        Assert.Equal(new[] { "Label (400, 300, 400, 200) RESULT: -30", "Label (50, 50, 400, 200) SCORE: -30" }, Engine.screen);
        // Time is stopped, but Engine.Frame still calls Update at a time scale of 0, so the Escape
        // below still works.
        Assert.Equal(0, Time.timeScale);
        Engine.Key("Escape");
        Engine.Frame();
        Assert.Equal(27, Application.loadedLevel);
    }

    [Fact]
    public void Job18_CameraFollowsItsTarget()
    {
        var target = Make("Target");
        target.transform.position = new Vector3(1, 2, 3);
        target.transform.forward = new Vector3(1, 0, 0);
        var follower = Get<FollowTransform>(Make("Camera", typeof(FollowTransform)));
        follower.targetTransform = target.transform;
        follower.faceForward = true;
        Engine.Frame();
        // The follower must copy the target's position and, with faceForward set, its direction.
        Assert.Equal("(1, 2, 3)", follower.transform.position.ToString());
        Assert.Equal("(1, 0, 0)", follower.transform.forward.ToString());
    }

    [Fact]
    public void Job19_NearClipPlaneLiesOnThePlaneObject()
    {
        var plane = Make("Water");
        plane.transform.position = new Vector3(0, -2, 10);
        var camera = Make("Camera", typeof(Camera), typeof(ObliqueNear));
        camera.transform.position = new Vector3(1, 0, 0);
        Get<ObliqueNear>(camera).plane = plane.transform;
        var before = Get<Camera>(camera).projectionMatrix;
        Engine.Frame();
        var projection = Get<Camera>(camera).projectionMatrix;
        // (3, -2, 7) has the same y as the plane object at (0, -2, 10), so it lies on that
        // object's level plane. It is taken into camera space here.
        var onPlane = Get<Camera>(camera).worldToCameraMatrix.MultiplyPoint(new Vector3(3, -2, 7));
        var clip = projection * new Vector4(onPlane.x, onPlane.y, onPlane.z, 1);
        // In OpenGL-style clip space, z equals -w on the near plane. This checks to three decimals
        // that the moved near plane passes through the point.
        Assert.Equal(-clip.w, clip.z, 3);
        // Index 3 + 4 * 2 is row 3, column 2: the -1 that makes w follow depth. It and the x and y
        // scales must keep their values.
        Assert.Equal((before[0], before[5], before[3 + 4 * 2]), (projection[0], projection[5], projection[3 + 4 * 2]));
    }

    [Fact]
    public void Job20_TimeAndVolumeReset()
    {
        Make("Reset", typeof(timescale));
        Time.timeScale = 0.1f;
        AudioListener.volume = 0.5f;
        Engine.Frame();
        // One frame of the timescale script must restore both values to 1.
        Assert.Equal((1f, 1f), (Time.timeScale, AudioListener.volume));
    }

    [Fact]
    public void Job21_ChasingEnemy()
    {
        var player = Player(10);
        var enemy = Make("Enemy", typeof(enemyattack), typeof(enemyattack2), typeof(enemyattack3));
        enemy.transform.forward = new Vector3(0, 0, -1);
        Get<enemyattack>(enemy).target = player.transform;
        Get<enemyattack2>(enemy).enabled = false;
        // After 2 s of chasing, the enemy's x is expected between 1 and 10.
        Run(2);
        Assert.InRange(enemy.transform.position.x, 1, 10);
        // Engine.Send reaches disabled scripts too, so becoming visible can switch enemyattack2 on
        // and enemyattack off. Becoming invisible swaps them back.
        Engine.Send(enemy, "OnBecameVisible");
        Assert.True(Get<enemyattack2>(enemy).enabled);
        Assert.False(Get<enemyattack>(enemy).enabled);
        Engine.Send(enemy, "OnBecameInvisible");
        Assert.False(Get<enemyattack2>(enemy).enabled);
        Assert.True(Get<enemyattack>(enemy).enabled);
        Get<enemyattack2>(enemy).spawnOrgin = new Vector3(50, 0, 50);
        Get<enemyattack2>(enemy).maximum = new Vector3(60, 0, 60);
        // Touching the player must stop the chase and place the enemy inside the box from (50, 0,
        // 50) to (60, 0, 60) within a second.
        Touch(enemy, player);
        Assert.False(Get<enemyattack>(enemy).enabled);
        Run(1);
        Assert.InRange(enemy.transform.position.x, 50, 60);
        Assert.InRange(enemy.transform.position.z, 50, 60);
    }

    [Fact]
    public void Job22_Watchers()
    {
        var player = Player(10);
        player.transform.position = new Vector3(10, 5, 0);
        var turret = Get<look>(Make("Turret", typeof(look)));
        turret.target = player.transform;
        turret.rotSpeed = 100;
        Make("Statue", typeof(lookat));
        Make("Doll", typeof(gegner2));
        var eye = Make("Eye", typeof(ah));
        Engine.Frame();
        // The turret's forward must come out level, (1, 0, 0), even though the player stands
        // higher.
        Assert.Equal("(1, 0, 0)", turret.transform.forward.ToString());
        // Objects 2 and 3 are the statue and the doll, made after the player and the turret. Each
        // looks from the origin at the player at (10, 5, 0), so its forward is (10, 5, 0) / √125 =
        // (0.894, 0.447, 0).
        Assert.Equal("(0.894, 0.447, 0)", Engine.objects[2].transform.forward.ToString());
        Assert.Equal("(0.894, 0.447, 0)", Engine.objects[3].transform.forward.ToString());
        Engine.Send(eye, "OnBecameVisible");
        // On becoming visible, the eye must take the player's transform as its target.
        Assert.Same(player.transform, Get<ah>(eye).target);
    }

    [Fact]
    public void Job23_WalkingMannequinStepsForward()
    {
        var mannequin = Make("Mannequin", typeof(walkingmannequin));
        mannequin.transform.forward = new Vector3(1, 0, 0);
        Run(0.1);
        // 0.1 s must carry the mannequin exactly one unit along its forward, +x.
        Assert.Equal("(1, 0, 0)", mannequin.transform.position.ToString());
    }

    [Fact]
    public void Job24_BossFightInTheStorm()
    {
        var boss = Make("Boss", typeof(fight), typeof(bosskill), typeof(Animation));
        Get<fight>(boss).enabled = false;
        Get<bosskill>(boss).ersatzobjekt = Prefab("Dying");
        var storm = Make("Storm", typeof(thunder), typeof(stealth), typeof(Light), typeof(AudioSource));
        Get<thunder>(storm).otherObject = boss;
        // Waits frame by frame for the lightning flash, which is expected between 5 and 19.03 s.
        while (Get<Light>(storm).intensity != 3)
            Engine.Frame();
        Assert.InRange(Engine.time, 5, 19.03);
        Assert.True(Get<fight>(boss).enabled && Get<AudioSource>(storm).isPlaying);
        Assert.False(Get<stealth>(storm).enabled);
        // Press adds Fire1 to the down set again each time, and Engine.Frame clears that set at
        // its end, so each of the ten frames sees a fresh click.
        for (int press = 0; press < 10; press++)
        {
            Engine.Press("Fire1");
            Engine.Frame();
        }
        Assert.DoesNotContain(boss, Engine.objects);
        Run(1);
        // A second later the light must be out and the storm's stealth back on.
        Assert.Equal(0, Get<Light>(storm).intensity);
        Assert.True(Get<stealth>(storm).enabled);
        var other = Make("Boss2", typeof(bosskill), typeof(Animation));
        Get<bosskill>(other).ersatzobjekt = Prefab("Dying");
        // A second boss with bosskill must die on touching any object at all.
        Touch(other, Make("Anything"));
        Assert.Equal(("default", 1), (Get<Animation>(other).playing, Spawned("Dying")));
    }

    [Fact]
    public void Job25_QuickTimeEvents()
    {
        var player = Player();
        var house = Make("House", typeof(quicktimehouse), typeof(AudioSource), typeof(Animation));
        Get<quicktimehouse>(house).ersatzobjekt = Prefab("Shock");
        Touch(house, player);
        // Entering the house slows time to 0.1.
        Assert.Equal(0.1f, Time.timeScale);
        Assert.True(Get<AudioSource>(house).isPlaying && Get<Animation>(house).playing == "default");
        // The shock must come five seconds after entering, not before, and must put the time scale
        // back to 1.
        Run(4.98);
        Assert.Equal(0, Spawned("Shock"));
        Run(0.02);
        Assert.Equal((1, 1f), (Spawned("Shock"), Time.timeScale));
        Time.timeScale = 0.1f;
        // Leaving early must also bring the shock at once and restore normal time.
        Touch(house, player, "OnTriggerExit");
        Assert.Equal((2, 1f), (Spawned("Shock"), Time.timeScale));
        Touch(house, player);
        Run(1);
        Touch(house, player, "OnTriggerExit");
        // Enter, leave after 1 s, then wait 5 s: the count must be 3, so leaving spawns the third
        // shock and no timed shock follows.
        Run(5);
        Assert.Equal(3, Spawned("Shock"));

        var (struggle, parts) = Struggle();
        // Each of the three presses gets two OnTriggerStay messages in its frame. Fire1 is down
        // for both, yet only one blood per press is expected.
        for (int press = 1; press <= 3; press++)
        {
            Engine.Press("Fire1");
            Touch(struggle, player, "OnTriggerStay");
            Touch(struggle, player, "OnTriggerStay");
            Engine.Frame();
        }
        Assert.Equal(3, Spawned("Blood"));
        Assert.All(parts, part => Assert.True(part.active));
        // After the third press, time must run normally, one Dead must exist, every part must be
        // active and the struggle object must be gone.
        Assert.Equal((1f, 1), (Time.timeScale, Spawned("Dead")));
        Assert.DoesNotContain(struggle, Engine.objects);
    }

    [Fact]
    public void Job26_SpawnReplaceAndRemove()
    {
        var player = Player();
        // Names each object after its script. Any script with an ersatzobjekt field gets a prefab
        // named after the script plus "Spawn", so Spawned(name + "Spawn") counts what that script
        // made.
        GameObject With<T>() where T : Component
        {
            var g = Make(typeof(T).Name, typeof(T));
            typeof(T).GetField("ersatzobjekt")?.SetValue(Get<T>(g), Prefab(typeof(T).Name + "Spawn"));
            return g;
        }
        var enter = new[] { With<krakenkill>(), With<tausch>(), With<spawnobject>(), With<destroyObject>() };
        var stay = new[] { With<death>(), With<trigger>(), With<leaver>() };
        var start = new[] { With<spawn>(), With<nursekill>(), With<tausch2>(), With<verschwinden>() };
        // tausch2 is given 2 s before it swaps.
        Get<tausch2>(start[2]).time = 2;
        foreach (var g in enter)
            Touch(g, player);
        Touch(stay[0], player, "OnTriggerStay");
        Touch(stay[1], player, "OnTriggerStay");
        // leaver reacts to Jump, so Jump is pressed just before leaver's stay message.
        Engine.Press("Jump");
        Touch(stay[2], player, "OnTriggerStay");
        Run(0.04);
        // Expected counts in the order krakenkill, tausch, spawnobject, destroyObject, death,
        // trigger, leaver, spawn, nursekill, tausch2, verschwinden. At 0.04 s, nursekill and
        // tausch2 must not have spawned yet, and destroyObject and verschwinden spawn nothing.
        Assert.Equal(new[] { 1, 1, 1, 0, 1, 1, 1, 1, 0, 0, 0 }, enter.Concat(stay).Concat(start).Select(g => Spawned(g.name + "Spawn")));
        // Skipping the player, this lists the first six objects left, so tausch, destroyObject,
        // trigger and leaver, which stood between them, must be gone.
        Assert.Equal(new[] { "krakenkill", "spawnobject", "death", "spawn", "nursekill", "tausch2" }, Engine.objects.Skip(1).Take(6).Select(g => g.name));
        Run(3);
        // The product is 1 only if nursekill and tausch2 have each spawned exactly once.
        Assert.Equal(1, Spawned("nursekillSpawn") * Spawned("tausch2Spawn"));
    }

    [Fact]
    public void Job27_ToggledObjects()
    {
        var player = Player();
        var sekte = Make("Sekte");
        var trigger = Make("Trigger", typeof(SekteOn), typeof(storedoor));
        Get<SekteOn>(trigger).sekte = sekte;
        var door = Get<storedoor>(trigger).door = Make("Door");
        Touch(trigger, player, "OnTriggerStay");
        // A stay message without Jump leaves the door alone.
        Assert.True(door.active);
        Engine.Press("Jump");
        Touch(trigger, player, "OnTriggerStay");
        // Two stay messages in the frame of one press must switch the door off once, not off and
        // then on again.
        Touch(trigger, player, "OnTriggerStay");
        Assert.False(door.active);
        Engine.Frame();
        // In the next frame Jump is held but no longer down, so another stay message must change
        // nothing.
        Touch(trigger, player, "OnTriggerStay");
        Assert.False(door.active);
        // Entering must switch the Sekte object off and remove the trigger by the next frame.
        Touch(trigger, player);
        Engine.Frame();
        Assert.False(sekte.active);
        Assert.DoesNotContain(trigger, Engine.objects);
    }

    [Fact]
    public void Job28_MovingWallAndAmbience()
    {
        var wall = Make("Wall", typeof(movingwall), typeof(Animation));
        Touch(wall, Player());
        Assert.Equal("default", Get<Animation>(wall).playing);
        var ambience = Make("Ambience", typeof(az), typeof(AudioSource), typeof(Animation));
        // Nothing may play by 19.98 s.
        Run(19.98);
        Assert.Null(Get<Animation>(ambience).playing);
        while (!Get<AudioSource>(ambience).isPlaying)
            Engine.Frame();
        // The sound must start between 20 and 39.03 s, together with the default animation.
        Assert.InRange(Engine.time, 20, 39.03);
        double started = Engine.time;
        Assert.Equal("default", Get<Animation>(ambience).playing);
        while (Get<AudioSource>(ambience).isPlaying)
            Engine.Frame();
        // The sound must play for 9 s, to three decimals.
        Assert.Equal(9, Engine.time - started, 3);
    }

    [Fact]
    public void Job29_ScriptSwitchesItselfOffAfterTheScene()
    {
        var g = Make("Scripted", typeof(script), typeof(ScriptOff));
        // ScriptOff starts disabled, so Engine.Frame does not run its Start in the first frame.
        Get<ScriptOff>(g).enabled = false;
        Engine.Frame();
        Assert.True(Get<script>(g).enabled);
        Touch(g, Player());
        // A second after the touch, ScriptOff must be on. The next frame then runs its Start,
        // which switches script off.
        Run(1);
        Assert.True(Get<ScriptOff>(g).enabled);
        Engine.Frame();
        Assert.False(Get<script>(g).enabled);
    }
}
