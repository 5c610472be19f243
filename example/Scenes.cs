/*
 * Fills static fields with prefab objects kept out of the scene, links each prefab's components to
 * one another, and registers builders for "Scene0" (a camera, music and a start behaviour) and
 * "Scene1" (the player, camera follow, text objects, crosshair and an enemy spawner). Register has
 * to run before any scene is loaded, because the arena builder reads pistolGun, corpse and the
 * three enemy prefabs. A child made under a prefab is out of the scene as well, so no Awake runs
 * while the prefabs are built. When a prefab is cloned, a field that points into it, such as a
 * revolver's enemy2, is pointed at the clone's own part.
 */
using UnityEngine;

/// <summary>
/// The host's part that the editor would hold: the prefabs and the scenes "Scene0" and "Scene1",
/// built in code from src/'s components.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Prefabs set once by Register and then read by the arena builder and handed to component
    /// fields; none of them is in the scene.
    /// </summary>
    public static GameObject hitEffect, corpse, riflePickup, healthPickup;
    public static GameObject pistolBullet, rifleBullet, revolverBullet, shurikenStar;
    public static GameObject pistolGun, rifleGun, enemy1, enemy2, enemy3;

    public static void Register()
    {
        hitEffect = Engine.Prefab("Hit");
        hitEffect.AddComponent<hit>();
        corpse = Engine.Prefab("Corpse");
        corpse.AddComponent<DEAD>();
        riflePickup = Solid("AKicon", 0.5f, "AK47");
        riflePickup.AddComponent<AKICON>();
        healthPickup = Solid("Healthicon", 0.5f, "health");
        healthPickup.AddComponent<healthicon>();

        // Speeds are units a frame: the player's bullets cross the arena well within their 2 s.
        pistolBullet = Solid("Pistolbullet", 0.1f);
        pistolbullet pb = pistolBullet.AddComponent<pistolbullet>();
        pb.speed = 0.4f;
        pb.hit = hitEffect;
        pistolBullet.AddComponent<bullet>();
        rifleBullet = Solid("Riflebullet", 0.1f);
        riflebullet rb = rifleBullet.AddComponent<riflebullet>();
        rb.speed = 0.5f;
        rb.hit = hitEffect;
        rifleBullet.AddComponent<bullet>();
        // Unlike the player's two bullets, the revolver's bullet gets no bullet component.
        revolverBullet = Solid("Revolverbullet", 0.1f);
        revolverbullet vb = revolverBullet.AddComponent<revolverbullet>();
        vb.speed = 0.1f;
        vb.hit = hitEffect;
        shurikenStar = Solid("Shuriken", 0.2f);
        shuriken star = shurikenStar.AddComponent<shuriken>();
        star.speed = 0.1f;
        star.hit = hitEffect;
        // The spinning child is made under the star prefab, so it stays out of the scene, and its
        // shuri field points at the star on its parent; in a clone it points at the clone's own
        // star.
        new GameObject("Spin", shurikenStar).AddComponent<shurikenro>().shuri = star;

        pistolGun = Engine.Prefab("Pistol");
        rifleGun = Engine.Prefab("AK47");
        // The pistol and rifle prefabs point at each other, so both objects are made before either
        // field is set.
        pistolGun.AddComponent<pistolhead>().AK47 = rifleGun;
        GameObject glock = Armed("Pistol1", pistolGun);
        pistol p = glock.AddComponent<pistol>();
        p.bullet = pistolBullet;
        p.pistolshootposition = Muzzle(glock, 0.6f);
        AKhead head = rifleGun.AddComponent<AKhead>();
        head.pistol = pistolGun;
        GameObject ak = Armed("AK471", rifleGun);
        // The AK47 component sits on the child "AK471", not on the rifle prefab itself; a clone's
        // head is pointed at the clone's own child.
        head.AK = ak.AddComponent<AK47>();
        head.AK.bullet = rifleBullet;
        head.AK.AKshootposition = Muzzle(ak, 0.8f);

        enemy1 = Solid("Enemy1", 0.5f, "Enemy");
        enemy1.AddComponent<SpriteRenderer>();
        Enemy1 e1 = enemy1.AddComponent<Enemy1>();
        e1.HP = 3;
        e1.deadEnemy = corpse;
        e1.AKicon = riflePickup;
        e1.health = healthPickup;
        // The dagger's circle reaches 1.3 ahead of the body and touches the player from 1.8 away, so
        // it does once the enemy halts at 1.58.
        GameObject dagger = Armed("Dagger", enemy1);
        dagger.transform.position = new Vector3(0, 1, 0);
        dagger.AddComponent<SpriteRenderer>();
        singledagger d = dagger.AddComponent<singledagger>();
        d.hit = hitEffect;
        d.enemy = e1;
        // Trigger messages go to the object that holds the overlapping circle, so singledagger
        // hears only the dagger's circle and Enemy1 only the body's.
        Collider(dagger, 0.3f);

        enemy2 = Solid("Enemy2", 0.5f, "Enemy2");
        Enemy2 e2 = enemy2.AddComponent<Enemy2>();
        e2.HP = 3;
        e2.deadEnemy = corpse;
        e2.AKicon = riflePickup;
        e2.health = healthPickup;
        GameObject gun = Armed("Revolver", enemy2);
        revolver r = gun.AddComponent<revolver>();
        r.enemy2 = e2;
        r.riflebullet = revolverBullet;
        r.revolvershootposition = Muzzle(gun, 0.8f);

        enemy3 = Solid("Enemy3", 0.5f, "Enemy3");
        Enemy3 e3 = enemy3.AddComponent<Enemy3>();
        e3.HP = 3;
        e3.deadEnemy = corpse;
        e3.AKicon = riflePickup;
        e3.health = healthPickup;
        GameObject hand = Armed("Hand", enemy3);
        shurikken thrower = hand.AddComponent<shurikken>();
        thrower.enemy3 = e3;
        thrower.shurikenout = shurikenStar;
        thrower.shurikenshootposition = Muzzle(hand, 0.8f);

        // A builder runs on every load of its scene name, so each load makes fresh objects from
        // the same prefabs.
        Engine.AddScene("Scene0", BuildTitle);
        Engine.AddScene("Scene1", BuildArena);
    }

    static void BuildTitle()
    {
        MainCamera();
        new GameObject("Music").AddComponent<music>();
        new GameObject("Start").AddComponent<start>();
    }

    static void BuildArena()
    {
        GameObject cam = MainCamera();
        GameObject hero = new GameObject("Player");
        hero.tag = "Player";
        Player player = hero.AddComponent<Player>();
        player.HP = 10;
        player.deadPlayer = corpse;
        movement move = hero.AddComponent<movement>();
        Collider(hero, 0.5f);
        GameObject body = new GameObject("Body", hero);
        body.AddComponent<Animator>();
        body.AddComponent<view>().player = move;
        // The clone is made at the player's position and then parented; the parent setter keeps
        // world position, so with the player at the origin the gun's local offset comes out as
        // zero.
        Object.Instantiate(pistolGun, hero.transform.position, hero.transform.rotation).transform.parent = hero.transform;
        cammove follow = cam.AddComponent<cammove>();
        follow.player = player;
        follow.smoothTimeX = 0.2f;
        follow.smoothTimeY = 0.2f;
        GameObject board = new GameObject("Score");
        // Root objects with a GUIText are printed by Program as "name: text" rather than as a
        // position.
        board.AddComponent<GUIText>();
        Score score = board.AddComponent<Score>();
        Text("Health").AddComponent<health>().player = player;
        Text("Ammo").AddComponent<bullets>();
        Text("GameOver").AddComponent<GG>();
        Text("Restart").AddComponent<GGG>();
        new GameObject("Crosshair").AddComponent<Crosshair>();
        Spawnmanager spawner = new GameObject("Spawnmanager").AddComponent<Spawnmanager>();
        spawner.score = score;
        spawner.player = player;
        spawner.enemy = new GameObject[] { enemy1, enemy2, enemy3 };
        // Four points 15 units from the origin, one along each axis direction.
        spawner.spawnPoints = new Transform[] { Point(-15, 0), Point(15, 0), Point(0, 15), Point(0, -15) };
    }

    static GameObject MainCamera()
    {
        GameObject cam = new GameObject("Main Camera");
        // Camera.main finds the camera by this tag.
        cam.tag = "MainCamera";
        // ScreenToWorldPoint adds the mouse's z to this, so with the host's z of 0 world points
        // come out at z -10; overlaps look only at x and y.
        cam.transform.position = new Vector3(0, 0, -10);
        // With the default size of 5 and a 768-pixel screen, a pixel is 10/768 units: the mouse at
        // 1024,768 maps to the camera's x plus 6.67 and y plus 5.
        cam.AddComponent<Camera>();
        return cam;
    }

    static GameObject Text(string name)
    {
        GameObject text = new GameObject(name);
        text.AddComponent<GUIText>();
        return text;
    }

    static Transform Point(float x, float y)
    {
        // Each point is a root object with no behaviour, so Program does not print it.
        GameObject point = new GameObject("SpawnPoint");
        point.transform.position = new Vector3(x, y, 0);
        return point.transform;
    }

    // A prefab with a circle collider.
    static GameObject Solid(string name, float radius, string tag = "Untagged")
    {
        // Engine.Prefab keeps the object out of the scene, so the components added to it are not
        // woken.
        GameObject solid = Engine.Prefab(name);
        solid.tag = tag;
        Collider(solid, radius);
        return solid;
    }

    // A gun or blade: a child with an Animator.
    static GameObject Armed(string name, GameObject owner)
    {
        // The child takes its owner's place in or out of the scene, so under a prefab it is a
        // prefab part too.
        GameObject arm = new GameObject(name, owner);
        arm.AddComponent<Animator>();
        return arm;
    }

    static Transform Muzzle(GameObject gun, float ahead)
    {
        GameObject muzzle = new GameObject("Muzzle", gun);
        // This sets the world position, which equals the local offset only while the gun and its
        // owners sit at the origin unturned, as they do while prefabs are built.
        muzzle.transform.position = new Vector3(0, ahead, 0);
        return muzzle.transform;
    }

    static void Collider(GameObject o, float radius)
    {
        // Trigger checks find CircleCollider2D components, so an object with no circle never gets
        // trigger messages.
        o.AddComponent<CircleCollider2D>().radius = radius;
    }
}
