// Builders that stand in for Unity's scene files "Loading", "Garage" and "Scene 1", which are not
// written: each makes the scene's objects, puts the game's scripts on them and sets what the
// inspector would. A reference the scene does not hold otherwise is a blank placeholder, inactive and
// named after its field, with the component that the scripts look up on it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Engine.Load runs these builders while its building flag is set, so no Awake or OnEnable runs
/// until a whole scene exists. Every inspector lambda and placeholder is therefore in place before
/// any script's message.
/// </summary>
static class Scenes
{
    // References that the scripts share by effect, under their names in the scene.
    static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
    {
        ["Finsih_Point"] = "Finish_Point",
        ["Car"] = "Prado",
        ["Player_Car"] = "Prado",
        ["FolkLifter"] = "Prado",
        ["vehicle"] = "Prado",
        ["Gas"] = "Race",
        ["Nos"] = "NOS",
        ["RCC_MainCamera"] = "RccCamera",
    };

    // Objects of "Scene 1" that the races use too.
    static readonly HashSet<string> SceneWide = new HashSet<string> { "AudioListener1", "AudioListener2" };

    /// <summary>
    /// A component added when the placeholder of that name is first made. Reference adds only the
    /// component of a field's own type, so this covers components the scripts look up on a
    /// GameObject field; for example, RacePannel gets an Animation.
    /// </summary>
    static readonly Dictionary<string, Type> Needs = new Dictionary<string, Type>
    {
        ["AudioListener1"] = typeof(AudioListener),
        ["AudioListener2"] = typeof(AudioListener),
        ["RCCCamera"] = typeof(Camera),
        ["RccCamera_Camera"] = typeof(Camera),
        ["Cam_Far"] = typeof(Camera),
        ["RacePannel"] = typeof(Animation),
        ["BuyButton"] = typeof(Animation),
        ["NOS_Anim"] = typeof(Animator),
        ["RewardPannelImage"] = typeof(Image),
        ["Race"] = typeof(RCC_UIController),
        ["NOS"] = typeof(RCC_UIController),
        ["HandBrake"] = typeof(RCC_UIController),
        ["NOS_Script"] = typeof(RCC_UIController),
        ["KEY"] = typeof(RCC_UIController),
    };

    // As many entries as the scripts index.
    static readonly Dictionary<string, int> ArraySizes = new Dictionary<string, int>
    {
        ["Cars"] = 5,
        ["Cars_Specification"] = 5,
        ["PaintPannels"] = 5,
        ["Glow"] = 10,
        ["NOS_Effect"] = 5,
        ["Laps"] = 3,
        ["CheckCollider2"] = 3,
        ["Camera"] = 5,
        ["Car1_PaintLocks"] = 10,
        ["Car2_PaintLocks"] = 10,
        ["Car3_PaintLocks"] = 10,
        ["Car4_PaintLocks"] = 10,
        ["Car5_PaintLocks"] = 10,
    };

    /// <summary>
    /// GameQuit and Ads must stay first, because Scene1 gives them their own setup and places the
    /// rest with Skip(2).
    /// </summary>
    static readonly Type[] Menu = { typeof(GameQuit), typeof(Ads), typeof(SelectLevel), typeof(LevelsLockCode), typeof(NextCode), typeof(RestartCode), typeof(ButtonsCode) };
    /// <summary>
    /// These types are kept out of the catch-all at the end of Race, so no level gets a second copy
    /// of a menu, loading or garage script.
    /// </summary>
    static readonly Type[] NotInRaces = Menu.Concat(new[] { typeof(LoadingAssets), typeof(GambitAdsManager), typeof(GarageCode), typeof(RewardedAdsCounter), typeof(RewardedAdsCounter12), typeof(CreditVideoAdd), typeof(ClickSound) }).ToArray();

    public static void Register()
    {
        Engine.RegisterScene("Loading", Loading);
        Engine.RegisterScene("Garage", Garage);
        Engine.RegisterScene("Scene 1", Scene1);
    }

    static void Loading()
    {
        // A null root puts the scene's objects at the top level, and a null outer scope means
        // SceneWide names are made here.
        var scene = new Scope(null, null);
        scene.Script<LoadingAssets>();
        scene.Script<GambitAdsManager>(null, s =>
        {
            s.admob_AppID = "placeholder-admob-app";
            s.admob_InterID = "placeholder-admob-interstitial";
            s.admob_BannerID = "placeholder-admob-banner";
            s.admob_LargeBannerID = "placeholder-admob-large-banner";
            s.unityID = "placeholder-unity-game";
        });
    }

    static void Garage()
    {
        var scene = new Scope(null, null);
        scene.Script<GarageCode>(null, s =>
        {
            // Five body materials, one per car, and twelve paint colours.
            s.carBody = Enumerable.Range(1, 5).Select(i => new Material("Car" + i + " body")).ToArray();
            s.clr = new[]
            {
                new Color(1, 0, 0), new Color(0, 0, 1), new Color(0, 1, 0), new Color(1, 1, 0), new Color(0, 0, 0), new Color(1, 1, 1),
                new Color(1, 0.5f, 0), new Color(0.5f, 0, 0.5f), new Color(0, 1, 1), new Color(0.5f, 0.5f, 0.5f), new Color(1, 0.4f, 0.7f), new Color(0.6f, 0.3f, 0.1f),
            };
        });
        // Get makes placeholders inactive, so these are switched on: 50 paint locks
        // (Car1_PaintLocks[0] to Car5_PaintLocks[9]), named as Reference names the elements of a
        // GameObject[] field, plus the first car's objects.
        scene.Show(Enumerable.Range(1, 5).SelectMany(car => Enumerable.Range(0, 10).Select(k => "Car" + car + "_PaintLocks[" + k + "]")).Concat(new[] { "UnlockCars", "Cars[0]", "Cars_Specification[0]", "PaintPannels[0]" }));
        // The ad offers are the counters' own objects, shown by the garage for car 2 and car 5; each
        // holds its own parts, and both hide the garage's buy button once their car is unlocked.
        scene.Script<RewardedAdsCounter>(scene.Get("RewardedAds"), s =>
            ((s.Text_, s.Button, s.Counter, s.FreeCash, s.Show_Watch_Ads), s.BuyCar2, s.unityID) = (OfferParts(scene, s.gameObject), scene.Get("BuyButton"), "placeholder-unity-game"));
        scene.Script<RewardedAdsCounter12>(scene.Get("RewardedAds12"), s =>
            ((s.Text_, s.Button, s.Counter, s.FreeCash, s.Show_Watch_Ads), s.BuyCar2, s.unityID) = (OfferParts(scene, s.gameObject), scene.Get("BuyButton"), "placeholder-unity-game"));
        scene.Script<CreditVideoAdd>(null, s => s.unityID = "placeholder-unity-game");
        scene.Script<ClickSound>();
    }

    static (GameObject, GameObject, GameObject, GameObject, Text) OfferParts(Scope scene, GameObject offer)
    {
        // Parts are made directly, not through Get, so each offer has its own Button and Text_
        // rather than both sharing one.
        GameObject Part(string name) => scene.Make(name, true, offer.transform);
        return (Part("Text_"), Part("Button"), Part("Counter"), Part("FreeCash"), Part("Show_Watch_Ads").AddComponent<Text>());
    }

    static void Scene1()
    {
        var scene = new Scope(null, null);
        // Ten inactive level roots, one per race. Each is named twice, so a field called L3 or
        // Lev3 gets roots[2].
        var roots = Enumerable.Range(1, 10).Select(n => scene.Make("L" + n, false)).ToArray();
        for (int n = 1; n <= 10; n++)
        {
            scene.Name("L" + n, roots[n - 1]);
            scene.Name("Lev" + n, roots[n - 1]);
        }
        var menu = scene.Script<GameQuit>();
        // This delegate stands for the inspector's On Value Changed entry on the slider that
        // Reference made for myslider.
        menu.myslider.onValueChanged = value => menu.SliderValueChanged();
        scene.Script<Ads>(null, s =>
        {
            s.PackageName = "com.example.partnergame";
            s.Link = "https://play.google.com/store/apps/details?id=com.example.partnergame";
        });
        foreach (var type in Menu.Skip(2))
            scene.Script(type, null, null);
        // Range(2, 9) gives Lock2 to Lock10, so level 1 has no lock to show.
        scene.Show(Enumerable.Range(2, 9).Select(n => "Lock" + n).Concat(new[] { "GameAds", "RemoveAdsGlow", "RemoveAds", "ShopButton", "Unlock_AllLevels", "Unlock_AllLevelsGlow", "Sound_ON_ICON", "StartRaceDummy", "Pannel" }));
        for (int n = 1; n <= 10; n++)
            Race(n, roots[n - 1], scene);
    }

    /// <summary>One level: the player car, four rivals, the track's points and every other script.</summary>
    static void Race(int level, GameObject root, Scope scene)
    {
        // The outer scene scope lets SceneWide names such as AudioListener1 resolve to one object
        // shared by all ten races.
        var race = new Scope(root.transform, scene);
        var player = race.Make("Player", false);
        player.tag = "Player";
        player.AddComponent<BoxCollider>();
        player.AddComponent<Rigidbody>().isKinematic = true;
        var controller = player.AddComponent<RCC_CarControllerV3>();
        controller.maxspeed = 150;
        controller.steerAngle = 40;
        controller.highspeedsteerAngle = 40;
        // With the Aliases, fields named Car, Player_Car, FolkLifter or vehicle all get this
        // player object.
        race.Name("Prado", player);

        var rivals = new[] { "Enemy", "Enemy2", "Enemy3", "Enemy4" }.Select((tag, i) =>
        {
            var car = race.Make(tag, false);
            car.tag = tag;
            // Layer 8 matches Raycast_L's mask, 1 << 8 = 256, so its rays see the rivals only.
            car.layer = 8;
            // The rivals sit at x = -6, -3, 3 and 6, which leaves x = 0 for the player.
            car.transform.position = new Vector3(i < 2 ? i * 3 - 6 : i * 3 - 3, 0, 0);
            car.AddComponent<BoxCollider>();
            car.AddComponent<Rigidbody>();
            car.AddComponent<RCC_CarControllerV3>().enabled = false;
            car.AddComponent<RCC_AICarController>().enabled = false;
            return car;
        }).ToArray();

        // Four waypoints along z at 50, 100, 150 and 200, added to the list in driving order.
        var track = race.Make("Waypoints").AddComponent<RCC_AIWaypointsContainer>();
        foreach (var z in new[] { 50, 100, 150, 200 })
        {
            var waypoint = race.Make("Waypoint", true, track.transform);
            waypoint.transform.position = new Vector3(0, 0, z);
            track.waypoints.Add(waypoint.transform);
        }
        var follow = race.Make("fol");
        follow.tag = "fol";
        follow.transform.position = new Vector3(0, 0, 10);

        // Point uses Get, so a point is the same object that other scripts' fields of that name
        // receive; Finsih_Point reaches Finish_Point through the Aliases. Its BoxCollider is the
        // collider that Engine.Trigger checks.
        GameObject Point(string name, float z, bool active)
        {
            var point = race.Get(name);
            point.SetActive(active);
            point.transform.position = new Vector3(0, 0, z);
            point.AddComponent<BoxCollider>();
            return point;
        }
        race.Script<FinishPoint>(Point("Finish_Point", 300, false), s => s.Score = 1000);
        race.Script<LosePoint>(Point("Lose_Point", 300, false));
        race.Script<StartPoint>(Point("Start_Point", 20, true), s => s.Time = 1);
        race.Script<LapCompleted>(Point("LapCompleted", 150, true), s => s.Time = 1);
        race.Script<GameTime>(race.Get("G_Time"));
        // NOS_Script is switched on and given an RCC_UIController through Needs, but its NOS_Boost
        // starts disabled.
        race.Get("NOS_Script").SetActive(true);
        race.Script<NOS_Boost>(race.Get("NOS_Script")).enabled = false;
        race.Script<GameStart>(null, s =>
        {
            s.AICars = rivals;
            s.AICars_Speed1 = 120;
            s.AICars_Speed2 = 130;
            s.AICars_Speed3 = 140;
            s.AICars_Speed4 = 150;
        });
        race.Script<EnemyFinish>(null, s => (s.EnemyCar, s.Time) = (rivals[0], 2));
        race.Script<EnemyFinish2>(null, s => (s.EnemyCar, s.Time) = (rivals[1], 2));
        race.Script<EnemyFinish3>(null, s => (s.EnemyCar, s.Time) = (rivals[2], 2));
        race.Script<EnemyFinish4>(null, s => (s.EnemyCar, s.Time) = (rivals[3], 2));
        race.Script<DestroyEnemy>(null, s => s.EnemyCar = rivals[0]);
        race.Script<DestroyEnemy2>(null, s => s.EnemyCar = rivals[1]);
        race.Script<GameOverPlayerFall>(null, s => s.Enemy_Car = rivals[0]);
        // The key names the next level's lock: level 3 gets Lock4, the names shown in Scene1.
        // Level 10 has no next level, so its key is empty.
        race.Script<PlayerPref1>(null, s => s.Key = level < 10 ? "Lock" + (level + 1) : "");
        race.Script<Raycast_L>(race.Make("Raycast_L", true, player.transform), s =>
        {
            s.RayCastValue = 20;
            s.layerMask = 1 << 8;
            s.S_Angle_A = 10;
            s.S_Angle_B = 5;
        });
        race.Script<currentwaypoint>(race.Make("currentwaypoint", true, player.transform));
        race.Script<LRHitRay>(null, s => s.RayCastValue = 20);
        race.Script<StartPannel>(null, s => s.Time = 3);
        var gasAnim = race.Make("GasAnim");
        gasAnim.AddComponent<Animation>();
        race.Script<GasAnim>(gasAnim);
        var marker = race.Make("anchorpositionFollow");
        marker.AddComponent<RectTransform>();
        race.Script<anchorpositionFollow>(marker, s => s.Delay = 5);
        var mainCamera = race.Make("MotionBlur");
        mainCamera.tag = "MainCamera";
        race.Script<MotionBlur>(mainCamera);
        race.Script<PradoPosition>(null, s => (s.Object, s.Position_Z) = (player.transform, 2));
        race.Script<RccMainCameraPosition>(null, s => (s.Object, s.Position_Y, s.Position_Z) = (race.Get("RCC_MainCamera").transform, 3, -8));
        race.Script<LoosePoint>(null, s => (s.Position_X, s.Rotation_Y) = (5, 180));
        race.Script<Hit>(null, s => s.Rotation_Y = 90);
        // The side cycles with the level: levels 1, 4, 7 and 10 get 0, levels 2, 5 and 8 get 1,
        // and levels 3, 6 and 9 get 2.
        race.Script<HR_BarrierCollisionProtector>(null, s => s.collisionSide = (HR_BarrierCollisionProtector.CollisionSide)((level - 1) % 3));
        race.Get("Wheel").transform.parent = player.transform;
        // The race's controls sit in ControlPannel, which the win and lose screens hide.
        var controls = race.Get("ControlPannel");
        controls.SetActive(true);
        race.Get("Control").transform.parent = controls.transform;
        race.Get("ControlButtons").transform.parent = controls.transform;
        race.Show(new[] { "Nitro1", "L", "R", "Track1", "Track_Env" });
        // Every other script type in the assembly gets one plain instance in this race, sorted by
        // name so placeholders are made in a fixed order. ToList takes the list before the loop,
        // because Script adds to Placed while it runs.
        foreach (var type in typeof(GameStart).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && !t.Name.StartsWith("RCC_")).Except(NotInRaces).Except(race.Placed).OrderBy(t => t.Name).ToList())
            race.Script(type, null, null);
    }

    /// <summary>
    /// A naming scope: one for each scene and one for each race, holding at most one placeholder
    /// per name.
    /// </summary>
    sealed class Scope
    {
        readonly Transform root;
        readonly Scope scene;
        readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
        public readonly HashSet<Type> Placed = new HashSet<Type>();

        public Scope(Transform root, Scope scene)
        {
            this.root = root;
            this.scene = scene;
        }

        public GameObject Make(string name, bool active = true, Transform parent = null)
        {
            var go = new GameObject(name);
            // With no parent given, objects go under the scope's root, so race objects land under
            // their level root.
            go.transform.parent = parent ?? root;
            go.SetActive(active);
            return go;
        }

        public void Name(string name, GameObject go) => named[name] = go;

        /// <summary>Placeholders that the scene shows from the start, such as locks and buttons a purchase hides.</summary>
        public void Show(IEnumerable<string> names)
        {
            foreach (var name in names)
                Get(name).SetActive(true);
        }

        /// <summary>The object a field of this name refers to: one per name in the scope.</summary>
        public GameObject Get(string field)
        {
            // The alias is resolved first, so the SceneWide check and the lookup both use the name
            // in the scene.
            var name = Aliases.TryGetValue(field, out var alias) ? alias : field;
            if (scene != null && SceneWide.Contains(name))
                return scene.Get(name);
            if (!named.TryGetValue(name, out var go))
            {
                named[name] = go = Make(name, false);
                if (Needs.TryGetValue(name, out var type))
                    go.AddComponent(type);
            }
            return go;
        }

        public T Script<T>(GameObject host = null, Action<T> inspector = null) where T : MonoBehaviour =>
            (T)Script(typeof(T), host, s => inspector?.Invoke((T)s));

        public MonoBehaviour Script(Type type, GameObject host, Action<MonoBehaviour> inspector)
        {
            // The inspector runs before the fill loop, so only fields it left null get
            // placeholders. Value-type fields are never null, so they keep their values.
            Placed.Add(type);
            // Without a host, the script gets its own active object named after its type.
            var script = (MonoBehaviour)(host ?? Make(type.Name)).AddComponent(type);
            inspector?.Invoke(script);
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.GetValue(script) == null)
                    field.SetValue(script, Reference(field.Name, field.FieldType));
            return script;
        }

        object Reference(string name, Type type)
        {
            // String fields get an empty string, not null.
            if (type == typeof(string))
                return "";
            if (type == typeof(AudioClip))
                return new AudioClip(name);
            if (type == typeof(GameObject))
                return Get(name);
            if (type == typeof(GameObject[]))
                return Enumerable.Range(0, ArraySizes[name]).Select(i => Get(name + "[" + i + "]")).ToArray();
            // Fields of other types, such as lists or plain classes, stay null.
            if (!type.IsSubclassOf(typeof(Component)))
                return null;
            var go = Get(name);
            // A component already on the object is reused, so two fields of different types with
            // the same name share one object carrying both components.
            return go.GetComponent(type) ?? go.AddComponent(type);
        }
    }
}
