/*
 * Builds the objects of each scene as it loads and fills in the script fields that a scene file
 * would set. Start subscribes Build to sceneLoaded and loads the first scene, and Build picks a
 * game by the scene's name. Obj and the small helpers create objects with a tag, a parent, a local
 * position and an active flag. The game builders then attach scripts and link them to one another.
 * Building only creates objects: their scripts wake and start in the next Engine.Frame, and
 * scripts on inactive objects wait until they are activated.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects when it is loaded, as the engine would from the scene file. Inspector
/// values that the scripts leave open are set here: plain ones, as noted.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Set once the handler is added, so a second Start does not subscribe again and build each
    /// scene twice.
    /// </summary>
    static bool hooked;

    /// <summary>
    /// Loads the first scene, as the engine does at the start.
    /// </summary>
    public static void Start(string scene)
    {
        // Subscribing before LoadScene is what builds the first scene. Build runs inside the load,
        // after the old objects are cleared.
        if (!hooked) SceneManager.sceneLoaded += (loaded, mode) => Build(loaded.name);
        hooked = true;
        SceneManager.LoadScene(scene);
    }

    static void Build(string scene)
    {
        // Names must match exactly. menu loads with no objects, and an unknown name still leaves
        // that scene active but empty.
        switch (scene)
        {
            case "splash":
                Obj("Splash").AddComponent<sPALASHsCREEN>();
                break;
            case "MainLevel":
                KnifeGame();
                break;
            case "gameplay":
                TowerGame();
                break;
            case "s":
                TunnelGame();
                break;
            case "menu":
                break;
            default:
                Console.WriteLine("unknown scene " + scene);
                break;
        }
    }

    /// <summary>
    /// x and y are applied after parenting, so they are relative to the parent. For example, Gate1
    /// sits at its segment's height.
    /// </summary>
    static GameObject Obj(string name, string tag = "Untagged", Transform parent = null, float x = 0f, float y = 0f, bool active = true)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.SetParent(parent);
        o.transform.localPosition = new Vector3(x, y, 0f);
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// Returns the component rather than its object, which is placed at the parent's origin.
    /// </summary>
    static T Add<T>(string name, Transform parent = null) where T : Component, new() => Obj(name, parent: parent).AddComponent<T>();

    /// <summary>
    /// Numbering starts at 0, so Objs("Ammo", 12, ...) gives Ammo0 to Ammo11, all at the parent's
    /// origin with the same tag and active flag.
    /// </summary>
    static GameObject[] Objs(string prefix, int count, Transform parent, string tag = "Untagged", bool active = true) =>
        Enumerable.Range(0, count).Select(i => Obj(prefix + i, tag, parent, active: active)).ToArray();

    /// <summary>
    /// A plain Collider is what CanTouch and Engine.Collide look for. The same array is returned so
    /// it can be assigned in one expression.
    /// </summary>
    static GameObject[] Solid(GameObject[] objects)
    {
        foreach (var o in objects) o.AddComponent<Collider>();
        return objects;
    }

    static AudioSource[] Sounds(string prefix, int count, Transform parent) =>
        Objs(prefix, count, parent).Select(o => o.AddComponent<AudioSource>()).ToArray();

    /// <summary>
    /// MainLevel. The knife flies up from y -4 toward the target at y 2; the slow pickup travels
    /// from x -3 to 3 at the target's height; MAxAmmo is 8.
    /// </summary>
    static void KnifeGame()
    {
        var target = Obj("Target", "Rotator", y: 2f);
        target.AddComponent<Collider2D>();
        var rotator = target.AddComponent<Rotator>();
        rotator.myAnim = target.AddComponent<Animation>();
        var animator = target.AddComponent<Animator>();

        var knife = Obj("Knife", "Pin");
        // The knife is a prefab. Once taken out of the scene, its Pin never runs and Find cannot
        // reach it. Spawner clones it, and each clone's rb, knifeSprite and MyTrail point at the
        // clone's own components, while the Sprite objects in changesprite stay shared.
        Engine.Asset(knife);
        var pin = knife.AddComponent<Pin>();
        pin.rb = knife.AddComponent<Rigidbody2D>();
        pin.rb.bodyType = RigidbodyType2D.Kinematic;
        knife.AddComponent<Collider2D>();
        pin.knifeSprite = knife.AddComponent<SpriteRenderer>();
        pin.knifeSprite.sprite = new Sprite { name = "Knife" };
        // Four skins, Skin0 to Skin3, paired with four Change flags.
        pin.changesprite = Enumerable.Range(0, 4).Select(i => new Sprite { name = "Skin" + i }).ToArray();
        pin.Change = new bool[4];
        pin.MyTrail = knife.AddComponent<TrailRenderer>();
        // Instantiate places clones at the spawner, so knives appear at y -4 rather than at the
        // knife's origin.
        var spawner = Obj("Spawner", y: -4f).AddComponent<Spawner>();
        spawner.KnifePrefab = knife;

        var score = Obj("Score").AddComponent<Score>();
        // The sounds and dust are children of Score, at its position. ScoreText below is top
        // level.
        score.METALSOUND = Add<AudioSource>("MetalSound", score.transform);
        score.woodSOUND = Add<AudioSource>("WoodSound", score.transform);
        score.slomoSOUND = Add<AudioSource>("SlomoSound", score.transform);
        score.Dust2 = Add<ParticleSystem>("Dust", score.transform);
        score.Dustmetal2 = Add<ParticleSystem>("MetalDust", score.transform);
        score.text = Add<Text>("ScoreText");

        var manager = Obj("GameManager").AddComponent<GameManager>();
        manager.rotator = rotator;
        manager.spawner = spawner;
        // One Animator serves as both animator and rotatet.
        manager.animator = manager.rotatet = animator;
        manager.rotateanim = rotator.myAnim;
        // The restart panel, its button and g1 to g4 all start hidden.
        manager.RestartPannel = Obj("RestartPannel", active: false);
        manager.RestartButton = Obj("RestartButton", active: false);
        var hidden = Enumerable.Range(1, 4).Select(i => Obj("g" + i, active: false)).ToArray();
        (manager.g1, manager.g2, manager.g3, manager.g4) = (hidden[0], hidden[1], hidden[2], hidden[3]);
        manager.admobtscript = Add<AdmobTests>("Ads");

        var pickup = Obj("SlowPickup", "slomo", x: -3f, y: 2f);
        pickup.AddComponent<Collider2D>();
        var slow = pickup.AddComponent<pickupManager>();
        slow.MySprite = pickup.AddComponent<SpriteRenderer>();
        // The pickup's two ends are empty objects whose transforms only mark positions.
        slow.startPosition = Obj("PickupStart", x: -3f, y: 2f).transform;
        slow.target = Obj("PickupTarget", x: 3f, y: 2f).transform;
        slow.spawnafterScore = 5;

        var obstacles = Obj("Obstacles", y: 2f);
        obstacles.AddComponent<Collider2D>();
        var danger = obstacles.AddComponent<RandomDanger>();
        // Danger1 and Danger2 are children at the parent's origin, so both sit at world y 2.
        // Danger2Wood is a child of Danger2.
        danger.danger1 = Obj("Danger1", parent: obstacles.transform);
        danger.danger1.AddComponent<Collider2D>();
        danger.Obstacle = danger.danger1.AddComponent<SpriteRenderer>();
        danger.danger2 = Obj("Danger2", parent: obstacles.transform);
        danger.danger2.AddComponent<Collider2D>();
        danger.ObstacleSpine = danger.danger2.AddComponent<SpriteRenderer>();
        danger.spinAnim = danger.danger2.AddComponent<Animator>();
        danger.Obstaclewood = Add<SpriteRenderer>("Danger2Wood", danger.danger2.transform);

        var wood = Obj("Wood", y: 2f).AddComponent<RandomWood>();
        // The third argument of Obj is the parent, so WoodDanger, tagged danger, hangs under Wood.
        wood.Dangerr = Obj("WoodDanger", "danger", wood.transform);
        wood.Dangerr.AddComponent<Collider2D>();

        var ammo = Obj("Ammo").AddComponent<settingg>();
        ammo.aMMO = Objs("Ammo", 12, ammo.transform);
        ammo.MAxAmmo = 8;

        Obj("RemoveZone", "removeKnife", y: 2f).AddComponent<Collider2D>();
    }

    /// <summary>
    /// gameplay. Levels stand 0.25 apart from y 0 down, so the next one goes to -0.75; the ball
    /// bounces at 5 and waits for Play as a kinematic body; the saw slides from x -2 to 2 at 2.
    /// </summary>
    static void TowerGame()
    {
        var ball = Obj("Ball", "ball", y: 1f);
        // The sphere is added before the capsule, so GetComponent<Collider> returns the sphere.
        // That is the collider Engine.Collide hands to whatever the ball hits, and the one
        // CanTouch tests.
        ball.AddComponent<SphereCollider>();
        var jump = ball.AddComponent<NewJump>();
        jump.player = ball.AddComponent<Rigidbody>();
        jump.player.isKinematic = true;
        jump.Speed = 5f;
        jump.SlideColider = ball.AddComponent<CapsuleCollider>();
        jump.SlideColider.height = 1f;
        jump.BallAnimm = ball.AddComponent<Animation>();
        // Eight notes, Note0 to Note7, each on its own child object.
        jump.doremi = Sounds("Note", 8, ball.transform);
        jump.slomoaudio = Add<AudioSource>("SlomoSound", ball.transform);
        jump.speedaudio = Add<AudioSource>("SpeedSound", ball.transform);

        var tower = Obj("Tower").AddComponent<Rotate2>();
        tower.ChangeMaterial = Enumerable.Range(0, 3).Select(i => new Material { name = "Tower" + i }).ToArray();
        tower.Particler = Objs("Particle", 3, tower.transform, active: false);
        jump.Rotate2Script = tower;

        var next = Obj("NextPosition").AddComponent<NextPosition>();
        // Equals the y of the lowest level built below, -0.5.
        next.Nextpos = -0.5f;
        for (int i = 1; i <= 3; i++)
        {
            // (1 - i) * 0.25 gives y 0, -0.25 and -0.5 for levels 1 to 3, relative to Tower at the
            // origin.
            var level = Obj("Level" + i, "ground", tower.transform, y: (1 - i) * 0.25f);
            level.AddComponent<Collider>();
            var move = level.AddComponent<MoveDown>();
            move.UpdatePositionDown = level.transform;
            move.HelixPlace = level;
            // All three levels share one NextPosition.
            move.NextPositionScript = next;
            Obj("Platform" + i, "ground", level.transform).AddComponent<Collider>();
            // Piece1_0 to Piece1_7 are tagged ground and Hazard1_0 to Hazard1_3 are tagged Danger;
            // each has a plain Collider.
            move.ObstaclePieces = Solid(Objs("Piece" + i + "_", 8, level.transform, "ground"));
            move.DANGERPieces = Solid(Objs("Hazard" + i + "_", 4, level.transform, "Danger"));
            // Each level gets three hidden pickups in the order Slow, Fast, Normal, tagged slomo,
            // Speeddd and slomooff.
            var pickups = new[] { ("Slow", "slomo"), ("Fast", "Speeddd"), ("Normal", "slomooff") }
                .Select(p => Obj(p.Item1 + i, p.Item2, level.transform, active: false).AddComponent<updatepowerup>()).ToArray();
            foreach (var pickup in pickups)
            {
                pickup.spColider = pickup.gameObject.AddComponent<SphereCollider>();
                pickup.meshRend = pickup.gameObject.AddComponent<MeshRenderer>();
            }
            // spColider, meshRend and powerupp are built from the same pickups in the same order,
            // so index 0 is the Slow pickup in all three arrays.
            move.spColider = pickups.Select(p => p.spColider).ToArray();
            move.meshRend = pickups.Select(p => p.meshRend).ToArray();
            move.Powerupscript = level.AddComponent<powerup>();
            move.Powerupscript.powerupp = pickups.Select(p => p.gameObject).ToArray();
        }

        jump.Menu = Obj("Menu");
        // GameOver starts inactive, so UploadScore on it gets no Awake, Start or Update until it
        // is shown.
        jump.GameOver = Obj("GameOver", active: false);
        var upload = jump.GameOver.AddComponent<UploadScore>();
        upload.newjumpScript = jump;
        jump.ScoreText = Add<Text>("ScoreText");
        jump.HighSCOREtEXT = Add<Text>("HighScoreText");
        jump.CoinManagerScript = upload.CoinManagerScript = Add<CoinManager>("CoinManager");
        // coin's Awake sets coin.Instance and reads the stored bests. CoinManager's AddCoin
        // methods use that instance, so this object has to be awake before a new best is saved.
        Add<coin>("Coin");
        upload.AdmobTestScript = Add<AdmobTests>("Ads");

        var saw = Obj("Saw", "Danger", x: -2f);
        saw.AddComponent<Collider>();
        var moving = saw.AddComponent<MovingDanger>();
        // The saw begins on its start marker, at x -2.
        moving.startPosition = Obj("SawStart", x: -2f).transform;
        moving.target = Obj("SawEnd", x: 2f).transform;
        moving.speed = 2f;
    }

    /// <summary>
    /// s. Segments stand 10 apart from y 10 up and run down at 10 toward y -1000; goback sends them
    /// to y 60; the ball bounces at 5 and waits for Play as a kinematic body.
    /// </summary>
    static void TunnelGame()
    {
        var ball = Obj("Ball", "ball");
        ball.AddComponent<SphereCollider>();
        var jump = ball.AddComponent<NewJump5>();
        // NewJump5 and die share the ball; die is given the NewJump5 below.
        var shield = ball.AddComponent<die>();
        jump.player = ball.AddComponent<Rigidbody>();
        jump.player.isKinematic = true;
        jump.Speed = 5f;
        jump.ballTranform = ball.transform;
        jump.MyMaterial = ball.AddComponent<MeshRenderer>();
        // The renderer's material and CurrentMaterial are the same Material, while NewMaterial is
        // a separate one.
        jump.MyMaterial.material = jump.CurrentMaterial = new Material { name = "Ball" };
        jump.NewMaterial = new Material { name = "BallFlash" };
        jump.doremi = Sounds("Note", 8, ball.transform);
        jump.glassAu = Add<AudioSource>("GlassSound", ball.transform);
        shield.Newjump5script = jump;
        // Index 0 is the shield-on sound and index 1 the shield-off sound.
        shield.ShieldSound = new[] { Add<AudioSource>("ShieldOnSound", ball.transform), Add<AudioSource>("ShieldOffSound", ball.transform) };
        shield.SHIELDaNIM = ball.AddComponent<Animation>();
        shield.ShieldBig = Obj("ShieldBig", parent: ball.transform, active: false);
        // Of the ball's two skins, only Skin1 starts active.
        shield.shield1 = Obj("Skin1", parent: ball.transform);
        shield.shield2 = Obj("Skin2", parent: ball.transform, active: false);
        shield.PARTICLEE = Objs("ShieldParticle", 3, ball.transform, active: false);
        jump.ballGameover = Obj("BallGameover", y: -3f).transform;

        var tunnel = Obj("Tunnel");
        jump.Rotate3Script = tunnel.AddComponent<Rotate3>();
        Obj("Ground", "ground", y: -1f).AddComponent<Collider>();
        var end = Obj("SegmentTarget", y: -1000f).transform;
        // Six slots, filled at index i - 1 in the loop.
        jump.followscript = new follow[6];
        for (int i = 1; i <= 6; i++)
        {
            // Segments 1 to 6 stand at y 10 to 60 under Tunnel at the origin, so gobackto 60 is
            // the height of the top segment.
            var segment = Obj("Segment" + i, parent: tunnel.transform, y: 10f * i);
            segment.AddComponent<Collider>();
            var move = jump.followscript[i - 1] = segment.AddComponent<follow>();
            move.player = segment.transform;
            move.Target = end;
            move.speed = 10f;
            move.gobackto = 60f;
            move.obstacleBig = Solid(Objs("Big" + i + "_", 8, segment.transform, "danger"));
            move.obstaclesmall = Solid(Objs("Small" + i + "_", 4, segment.transform, "danger"));
            // Each segment's gate, tagged score, sits at the segment's own position.
            Obj("Gate" + i, "score", segment.transform).AddComponent<Collider>();
        }
        // These markers are top level, so moving a segment does not carry them along.
        Obj("Goback", "goback", y: -10f).AddComponent<Collider>();
        Obj("Shield", "shield", y: 5f).AddComponent<Collider>();
        Obj("Shield2", "shield2", y: 25f).AddComponent<Collider>();

        jump.GLASSDAMAGE = Obj("Glass", active: false);
        jump.blurr = Obj("Blur", active: false);
        jump.restatbutton = Obj("Restart", active: false);
        jump.Leaderbutton = Obj("Leaderboard", active: false);
        jump.Achiemnt = Obj("Achievements", active: false);
        jump.bannerzskull = Obj("Skull", active: false);
        // UploadScore2 sits on the hidden Skull, so it wakes only once the skull is shown.
        var upload = jump.bannerzskull.AddComponent<UploadScore2>();
        upload.newjumpScript = jump;
        // Word0 to Word6 are top level and hidden.
        jump.GAMEOVERatt = Objs("Word", 7, null, active: false);
        jump.ScoreText = Add<Text>("ScoreText");
        jump.HighSCOREtEXT = Add<Text>("HighScoreText");
        jump.CoinManagerScript = upload.CoinManagerScript = Add<CoinManager>("CoinManager");
        Add<coin>("Coin");
        upload.AdmobTestScript = Add<AdmobTests>("Ads");
    }
}
