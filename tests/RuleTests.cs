/*
 * Pins down the numbers that the game behaviours in JobTests rely on: magazine sizes, reload
 * timing, rifle charges, per-kind damage, the speed and stage bands keyed to the score, the
 * arena's edge, and bullet lifetime. Each test builds the arena through Play, so the frame counts
 * below assume the spawner is gone and Random is seeded.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules that the jobs rest on: magazines, charges, damage, speed bands, the arena's edge.
/// </summary>
public class RuleTests
{
    [Fact]
    public void PistolEmptiesTenRoundsThenReloadsAutomaticallyOrOnR()
    {
        Play.Arena();
        Play.Aim(0, 5);
        pistol gun = Play.Get<pistol>("Pistol1");
        Play.Run(110, KeyCode.Mouse0);
        // Ten shots at one every 12 frames fit in 110 frames.
        Assert.Equal(0, gun.bullets);
        Play.Run(111, KeyCode.Mouse0);
        Assert.Equal("0/∞", Play.Text("Ammo"));
        Play.Run(1, KeyCode.Mouse0);
        // The empty magazine still reads 0 at frame 221 and refills by itself on frame 222.
        Assert.Equal(10, gun.bullets);
        Play.Run(19, KeyCode.Mouse0);
        Assert.Equal(9, gun.bullets);
        Play.Run(1, KeyCode.R);
        // One shot in 19 frames leaves 9, and R refills to 10 at once.
        Assert.Equal(10, gun.bullets);
    }

    [Fact]
    public void RifleRefusesNearTheBodySpendsAChargeAReloadAndPickupsAddUpToTen()
    {
        Play.Arena();
        Play.Spawn<AKICON>(Scenes.riflePickup, 0, 0);
        Play.Run(2);
        AK47 rifle = Play.Get<AK47>("AK471");
        Play.Aim(1, 1);
        Play.Run(20, KeyCode.Mouse0);
        // Aimed at a point this close to the body, the rifle fires nothing.
        Assert.Equal(30, rifle.bullets);
        Play.Aim(0, 8);
        Play.Run(175, KeyCode.Mouse0);
        // The first pickup leaves the rifle holding two charges. 175 frames of fire empty its 30
        // rounds.
        Assert.Equal((0, 2), (rifle.bullets, rifle.charge));
        Play.Run(6, KeyCode.Mouse0);
        // Within six more frames a reload starts and spends one charge, and the rounds arrive 100
        // frames later.
        Assert.Equal((0, 1), (rifle.bullets, rifle.charge));
        Play.Run(100);
        Assert.Equal(30, rifle.bullets);
        Play.Spawn<AKICON>(Scenes.riflePickup, 0, 0);
        Play.Run(1);
        Assert.Equal(3, rifle.charge);
        rifle.charge = 9;
        Play.Spawn<AKICON>(Scenes.riflePickup, 0, 0);
        Play.Run(2);
        // A pickup at 9 charges gives 10, shown as 300 in reserve, or 30 per charge.
        Assert.Equal("30/300", Play.Text("Ammo"));
    }

    [Fact]
    public void EachEnemyKindTakesOneFromAPistolBulletAndTwoFromARifleBullet()
    {
        Play.Arena();
        Enemy1 melee = Play.Spawn<Enemy1>(Scenes.enemy1, -5, 8);
        Enemy2 gunner = Play.Spawn<Enemy2>(Scenes.enemy2, 0, 8);
        Enemy3 thrower = Play.Spawn<Enemy3>(Scenes.enemy3, 5, 8);
        foreach ((GameObject shot, int hp) in new[] { (Scenes.pistolBullet, 2), (Scenes.rifleBullet, 0) })
        {
            for (int x = -5; x <= 5; x += 5)
            {
                Play.Spawn<Transform>(shot, x, 8);
            }
            Play.Run(1);
            // Each kind starts at 3 HP: a pistol bullet takes 1, leaving 2, and a rifle bullet
            // takes 2, leaving 0.
            Assert.Equal((hp, hp, hp), (melee.HP, gunner.HP, thrower.HP));
        }
    }

    [Fact]
    public void SpeedsAndStageFollowTheScoreBands()
    {
        Play.Arena();
        Score score = Play.Get<Score>("Score");
        Enemy1 melee = Play.Spawn<Enemy1>(Scenes.enemy1, 0, 15);
        Enemy2 gunner = Play.Spawn<Enemy2>(Scenes.enemy2, 0, -15);
        Enemy3 thrower = Play.Spawn<Enemy3>(Scenes.enemy3, 15, 0);
        revolverbullet shot = Play.Spawn<revolverbullet>(Scenes.revolverBullet, -10, -5);
        shuriken star = Play.Spawn<shuriken>(Scenes.shurikenStar, 10, -5);
        (int kills, float walk, float fly, string stage)[] bands =
        {
            (19, 0.025f, 0.1f, "1"), (20, 0.03f, 0.125f, "2"), (40, 0.035f, 0.15f, "3"),
            (60, 0.04f, 0.2f, "4"), (80, 0.045f, 0.25f, "5"), (100, 0.05f, 0.3f, "MAX"),
        };
        foreach (var band in bands)
        {
            score.score = band.kills;
            Play.Run(1);
            Assert.Equal(band.walk, melee.speed);
            Assert.Equal(band.kills < 20 ? 0.024f : band.walk, gunner.speed);
            Assert.Equal(gunner.speed, thrower.speed);
            Assert.Equal((band.fly, band.fly), (shot.speed, star.speed));
            Assert.Equal("SCORE:" + band.kills * 100 + "      STAGE:" + band.stage, Play.Text("Score"));
        }
    }

    [Fact]
    public void PlayerSlidesAlongTheArenaEdge()
    {
        Player player = Play.Arena();
        player.transform.position = new Vector3(19.45f, 0, 0);
        Play.Run(40, KeyCode.D, KeyCode.W);
        Vector3 at = player.transform.position;
        // 380.25 is 19.5 squared. The player must stay inside that radius and no more than about a
        // quarter unit within it.
        Assert.InRange(at.x * at.x + at.y * at.y, 370f, 380.25f);
        // Pushing into the edge still lets the player slide up along it.
        Assert.True(at.y > 1.3f);
    }

    [Fact]
    public void PlayerBulletsStopAtTheWallOrAfterTwoSecondsAndScaleWithTheGun()
    {
        Player player = Play.Arena();
        pistolbullet still = Play.Spawn<pistolbullet>(Scenes.pistolBullet, 5, 5);
        still.speed = 0;
        Play.Spawn<pistolbullet>(Scenes.pistolBullet, 0, 19.5f);
        Play.Run(1);
        // The bullet spawned at the edge is removed at once and leaves a Hit, while the still one
        // stays.
        Assert.Equal(1, Play.Count("Pistolbullet(Clone)"));
        Assert.Equal(1, Play.Count("Hit(Clone)"));
        Assert.Equal(0.04f, still.transform.localScale.y);
        player.guns = 2;
        Play.Run(119);
        // A bullet's length follows the gun held: 0.04 with the pistol, 0.05 once guns is 2.
        Assert.Equal(0.05f, still.transform.localScale.y);
        Play.Run(1);
        // The still bullet lasts 120 frames and is removed on the next frame.
        Assert.Equal(0, Play.Count("Pistolbullet(Clone)"));
    }
}
