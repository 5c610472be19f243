/*
 * Checks each player-facing behaviour of the game by loading a scene through Play, holding keys or
 * aiming for a counted number of frames, then reading positions, HP, object counts and HUD text.
 * Every test starts with Play.Scene or Play.Arena. Both reset the engine and seed Random with 7,
 * so random drops come out the same on each run. Play.Arena also removes the spawner, so only the
 * enemies a test spawns are present. Many asserts depend on exact frame counts, so changing a
 * timer or speed in the game will move these numbers.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the game does, through the example's scenes and src/'s scripts.
/// </summary>
public class JobTests
{
    [Fact]
    public void TitleClickStartsTheArenaAndEscapeQuits()
    {
        // Each mouse button gets a freshly loaded title scene, because one click already leaves
        // the title.
        foreach (KeyCode button in new[] { KeyCode.Mouse0, KeyCode.Mouse1 })
        {
            Play.Scene("Scene0");
            Play.Run(1, button);
            Assert.NotNull(GameObject.Find("Player"));
        }
        Play.Scene("Scene0");
        Play.Run(1, KeyCode.Escape);
        // Engine.quit records a quit request, so Escape on the title can be checked without ending
        // the test process.
        Assert.True(Engine.quit);
    }

    [Fact]
    public void MusicSurvivesLoadsOnceAndSetsTheWindow()
    {
        Play.Scene("Scene0");
        // The title scene itself sets the window to 1600 by 900 and windowed.
        Assert.Equal((1600, 900, false), (Screen.width, Screen.height, Screen.fullScreen));
        music first = Play.Get<music>("Music");
        Play.Run(1, KeyCode.Mouse0);
        Play.Run(1);
        // Assert.Same proves the Music object is the very instance from the title, carried over
        // the load and not rebuilt.
        Assert.Same(first, Play.Get<music>("Music"));
        Play.Run(1, KeyCode.Escape);
        Play.Run(1);
        // Returning to the title loads a second Music object; only one may remain, and
        // music.Instance must still point at the first.
        Assert.Equal(1, Play.Count("Music"));
        Assert.Same(first, music.Instance);
    }

    [Fact]
    public void MovementStepsDampsDiagonalsFacesTheCursorAndSetsRun()
    {
        Player player = Play.Arena();
        // Aiming straight below the player must turn its up vector to (0, -1) after a single
        // frame.
        Play.Aim(0, -5);
        Play.Run(1);
        Assert.Equal(-1, player.transform.up.y, 3);
        Play.Run(20, KeyCode.W, KeyCode.D);
        // Diagonal steps are damped: 20 frames reach 0.70 on each axis, which is 0.035 per axis
        // per frame, against 0.05 per frame on one axis.
        Assert.Equal(0.70, player.transform.position.x, 3);
        Assert.Equal(0.70, player.transform.position.y, 3);
        Assert.True(GameObject.Find("Body").GetComponent<Animator>().GetBool("Run"));
        Play.Run(10, KeyCode.A);
        // Ten frames of A at 0.05 each take x from 0.70 to 0.20.
        Assert.Equal(0.20, player.transform.position.x, 3);
        Play.Run(2);
        // The Run flag on the Body animator clears within two frames of the keys being released.
        Assert.False(GameObject.Find("Body").GetComponent<Animator>().GetBool("Run"));
    }

    [Fact]
    public void CameraFollowsAndStaysAfterDeath()
    {
        Player player = Play.Arena();
        Transform cam = Camera.main.transform;
        Play.Run(30, KeyCode.D);
        // After 30 frames at 0.05 the player is at x 1.5; the camera trails it, landing between
        // 0.5 and 1.49, and stays at z -10.
        Assert.InRange(cam.position.x, 0.5f, 1.49f);
        Assert.Equal(-10, cam.position.z);
        player.HP = 0;
        Play.Run(1);
        float x = cam.position.x;
        Play.Run(30);
        // Once the player is dead, the camera's x must stay exactly where it was.
        Assert.Equal(x, cam.position.x);
    }

    [Fact]
    public void CrosshairSitsAtTheMouseAndHidesTheCursor()
    {
        Play.Arena();
        Play.Aim(3, -2);
        Play.Run(1);
        Vector3 at = GameObject.Find("Crosshair").transform.position;
        Assert.Equal(3, at.x, 3);
        Assert.Equal(-2, at.y, 3);
        // The crosshair matches the aimed world point on x and y and sits at z -9.
        Assert.Equal(-9, at.z);
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void PistolFiresEveryTwelveFramesAndBulletsHurtByOne()
    {
        Play.Arena();
        Enemy2 target = Play.Spawn<Enemy2>(Scenes.enemy2, 0, 10);
        Play.Aim(0, 10);
        pistol gun = Play.Get<pistol>("Pistol1");
        // Holding fire for 24 frames gives two shots, taking the magazine from 10 to 8.
        Play.Run(24, KeyCode.Mouse0);
        Assert.Equal(8, gun.bullets);
        Play.Run(12);
        // Twelve more frames let both shots cover the 10 units to the target. Each takes 1 HP and
        // leaves one Hit effect, and neither bullet survives the impact.
        Assert.Equal(1, target.HP);
        Assert.Equal(2, Play.Count("Hit(Clone)"));
        Assert.Equal(0, Play.Count("Pistolbullet(Clone)"));
    }

    [Fact]
    public void RiflePickupSwapsGunsAndSpentChargesBringThePistolBack()
    {
        Player player = Play.Arena();
        Play.Spawn<AKICON>(Scenes.riflePickup, 0, 0);
        Play.Run(2);
        // A rifle pickup sets guns to 2 and removes the pistol object.
        Assert.Equal(2, player.guns);
        Assert.Null(GameObject.Find("Pistol1"));
        AK47 rifle = Play.Get<AK47>("AK471");
        Play.Aim(0, 8);
        Play.Run(14, KeyCode.Mouse0);
        Play.Run(1);
        Assert.Equal(27, rifle.bullets);
        // Fifteen frames of fire give three rifle shots, 30 down to 27. The second figure in the
        // text is 60, matching 300 for ten charges in RuleTests.
        Assert.Equal("27/60", Play.Text("Ammo"));
        rifle.charge = 0;
        // With no charges left, R drops the rifle and restores the pistol, and guns returns to 1.
        Play.Run(1, KeyCode.R);
        Play.Run(2);
        Assert.Equal(1, player.guns);
        Assert.Null(GameObject.Find("AK471"));
        Assert.NotNull(GameObject.Find("Pistol1"));
    }

    [Fact]
    public void MeleeEnemyHaltsShowsUpCloseAndStabsEveryFrame()
    {
        Player player = Play.Arena();
        player.HP = 100;
        Enemy1 enemy = Play.Spawn<Enemy1>(Scenes.enemy1, 4, 0);
        Play.Run(1);
        // At 4 units away the melee enemy is drawn almost transparent, with alpha 0.04. Up close
        // it becomes fully opaque.
        Assert.Equal(0.04f, enemy.GetComponent<SpriteRenderer>().color.a);
        Play.Run(120);
        // After 120 frames the melee enemy must have stopped just short of the player, between x
        // 1.55 and 1.5812.
        Assert.InRange(enemy.transform.position.x, 1.55f, 1.5812f);
        Assert.Equal(1f, enemy.GetComponent<SpriteRenderer>().color.a);
        int hp = player.HP;
        Play.Run(5);
        // At that distance each frame costs the player 1 HP.
        Assert.Equal(hp - 5, player.HP);
    }

    [Fact]
    public void GunnerHaltsAndEachShotEverySixtyOneFramesHurtsByThree()
    {
        Player player = Play.Arena();
        player.HP = 100;
        Enemy2 enemy = Play.Spawn<Enemy2>(Scenes.enemy2, 9, 0);
        int hp = player.HP, lastHit = 0;
        for (int frame = 1; frame <= 400; frame++)
        {
            Play.Run(1);
            if (player.HP != hp)
            {
                Assert.Equal(hp - 3, player.HP);
                // Each hit costs exactly 3 HP, and hits after the first come 61 frames apart.
                Assert.True(lastHit == 0 || frame - lastHit == 61);
                hp = player.HP;
                lastHit = frame;
            }
        }
        // Three hits fit into 400 frames, so 100 falls to 91; the gunner halts near x 6.6.
        Assert.Equal(91, player.HP);
        Assert.InRange(enemy.transform.position.x, 6.6f, 6.64f);
    }

    [Fact]
    public void ShurikenSticksHurtsByTwoSlowsAndGoes()
    {
        Player player = Play.Arena();
        player.HP = 100;
        Enemy3 enemy = Play.Spawn<Enemy3>(Scenes.enemy3, 9, 0);
        int frames = 0;
        // The loop waits until the first hit lands, capped at 400 frames.
        while (player.HP == 100 && frames++ < 400)
        {
            Play.Run(1);
        }
        Assert.Equal(98, player.HP);
        // The thrower is removed so that no further star can land.
        Object.Destroy(enemy.gameObject);
        Transform star = GameObject.Find("Shuriken(Clone)").transform;
        Vector3 offset = star.position - player.transform.position;
        Quaternion spin = GameObject.Find("Spin").transform.rotation;
        Play.Run(10, KeyCode.W);
        // Ten frames at the slowed speed of 0.025 move the player only 0.25.
        Assert.Equal(0.25, player.transform.position.y, 3);
        Assert.Equal(offset.x, (star.position - player.transform.position).x, 3);
        // While the player walks up, the stuck star keeps its offset from the player and the Spin
        // object's rotation is unchanged.
        Assert.Equal(spin, GameObject.Find("Spin").transform.rotation);
        Play.Run(229);
        Assert.NotNull(GameObject.Find("Shuriken(Clone)"));
        Assert.Equal(0.025f, player.GetComponent<movement>().speed);
        Play.Run(2);
        Assert.Null(GameObject.Find("Shuriken(Clone)"));
        // The star is still present 239 frames after the hit, but gone within two more frames, and
        // the player's speed returns to 0.05.
        Assert.Equal(0.05f, player.GetComponent<movement>().speed);
    }

    [Fact]
    public void DeadEnemiesLeaveCorpsesScoreAndOneInNineDrops()
    {
        Play.Arena();
        Score score = Play.Get<Score>("Score");
        for (int i = 0; i < 45; i++)
        {
            // Kinds are cycled by i % 3, giving 15 of each kind spread along y 12 at x from -22 to
            // 22, all at 0 HP.
            if (i % 3 == 0) Play.Spawn<Enemy1>(Scenes.enemy1, i - 22, 12).HP = 0;
            if (i % 3 == 1) Play.Spawn<Enemy2>(Scenes.enemy2, i - 22, 12).HP = 0;
            if (i % 3 == 2) Play.Spawn<Enemy3>(Scenes.enemy3, i - 22, 12).HP = 0;
        }
        Play.Run(1);
        Assert.Equal(0, Play.Enemies());
        Assert.Equal(45, score.score);
        Assert.Equal(45, Play.Count("Corpse(Clone)"));
        int rifles = Play.Count("AKicon(Clone)"), medkits = Play.Count("Healthicon(Clone)");
        // Drops are random. Seed 7 makes the counts repeatable, and the ranges only require at
        // least one of each.
        Assert.InRange(rifles, 1, 12);
        Assert.InRange(medkits, 1, 12);
        float[] rifleAt = Engine.Objects.Where(o => o.name == "AKicon(Clone)").Select(o => o.transform.position.x).ToArray();
        // No medkit may share an x with a rifle, so no corpse yields both drops.
        Assert.DoesNotContain(Engine.Objects, o => o.name == "Healthicon(Clone)" && rifleAt.Contains(o.transform.position.x));
        Play.Run(90);
        Assert.Equal(45, Play.Count("Corpse(Clone)"));
        Play.Run(1);
        // Corpses last past frame 91 and are gone on frame 92.
        Assert.Equal(0, Play.Count("Corpse(Clone)"));
        Play.Run(509);
        Assert.Equal(rifles + medkits, Play.Count("AKicon(Clone)") + Play.Count("Healthicon(Clone)"));
        Play.Run(1);
        // Drops outlast corpses and disappear on frame 602.
        Assert.Equal(0, Play.Count("AKicon(Clone)") + Play.Count("Healthicon(Clone)"));
    }

    [Fact]
    public void SpawnerSendsAnEnemyEvery150FramesSoonerWithKillsAndNoneAfterDeath()
    {
        Play.Scene("Scene1");
        // A score of 100 is set before any spawn so that the short interval applies to the second
        // enemy.
        Play.Get<Score>("Score").score = 100;
        Play.Run(150);
        Assert.Equal(0, Play.Enemies());
        Play.Run(1);
        // The first enemy appears on frame 151, not earlier.
        Assert.Equal(1, Play.Enemies());
        Vector3 at = Engine.Objects.First(o => o.tag.StartsWith("Enemy")).transform.position;
        // Spawn points lie at a Manhattan distance of 15 from the centre.
        Assert.Equal(15, System.Math.Abs(at.x) + System.Math.Abs(at.y));
        Play.Run(44);
        Assert.Equal(1, Play.Enemies());
        Play.Run(1);
        // At score 100 the next enemy follows 45 frames later.
        Assert.Equal(2, Play.Enemies());
        Play.Get<Player>("Player").HP = 0;
        Play.Run(200);
        // Once the player is dead, no more enemies are spawned.
        Assert.Equal(2, Play.Enemies());
    }

    [Fact]
    public void HudShowsScoreStageHealthAndAmmo()
    {
        Player player = Play.Arena();
        Play.Run(1);
        // The score is shown times 100, and the stage appears beside it.
        Assert.Equal("SCORE:0      STAGE:1", Play.Text("Score"));
        Assert.Equal("100", Play.Text("Health"));
        Assert.Equal("10/∞", Play.Text("Ammo"));
        Play.Get<Score>("Score").score = 3;
        player.HP = 7;
        Play.Run(1);
        Assert.Equal("SCORE:300      STAGE:1", Play.Text("Score"));
        // Health is shown times 10, so HP 7 reads "70".
        Assert.Equal("70", Play.Text("Health"));
    }

    [Fact]
    public void HealthPickupHealsOnlyAtNineOrLess()
    {
        Player player = Play.Arena();
        player.HP = 9;
        Play.Spawn<healthicon>(Scenes.healthPickup, 0, 0);
        Play.Run(2);
        // At HP 9 the pickup restores 1 HP and is consumed.
        Assert.Equal(10, player.HP);
        Assert.Equal(0, Play.Count("Healthicon(Clone)"));
        Play.Spawn<healthicon>(Scenes.healthPickup, 0, 0);
        Play.Run(2);
        Assert.Equal(10, player.HP);
        // At HP 10 the pickup is neither used nor removed.
        Assert.Equal(1, Play.Count("Healthicon(Clone)"));
    }

    [Fact]
    public void DeathShowsGameOverStopsEnemiesAndSpaceRestarts()
    {
        Player player = Play.Arena();
        Play.Get<Score>("Score").score = 2;
        Enemy1 walker = Play.Spawn<Enemy1>(Scenes.enemy1, 0, 12);
        Play.Spawn<Enemy2>(Scenes.enemy2, 7, 0);
        Play.Run(30);
        player.HP = 0;
        Play.Run(1);
        Assert.Null(GameObject.Find("Player"));
        Assert.Equal(1, Play.Count("Corpse(Clone)"));
        // The game-over text also shows the score times 100: 2 becomes 200.
        Assert.Equal("GAME OVER!\nYOUR SCORE:200", Play.Text("GameOver"));
        Assert.Equal("Press space to restart", Play.Text("Restart"));
        Vector3 at = walker.transform.position;
        Play.Run(200);
        // After death the walking enemy freezes, and the gunner fires no revolver bullets.
        Assert.Equal(at, walker.transform.position);
        Assert.Equal(0, Play.Count("Revolverbullet(Clone)"));
        Play.Run(1, KeyCode.Space);
        Assert.Equal(10, Play.Get<Player>("Player").HP);
        // Space reloads the arena with a fresh player at 10 HP and no enemies.
        Assert.Equal(0, Play.Enemies());
    }

    [Fact]
    public void EscapeDuringPlayReturnsToTheTitle()
    {
        Play.Scene("Scene1");
        Play.Run(1, KeyCode.Escape);
        // The title's Start object replaces the arena.
        Assert.NotNull(GameObject.Find("Start"));
        Assert.Null(GameObject.Find("Player"));
    }
}
