/*
 * Registers one scene builder per build index with the engine and builds each scene's objects when
 * it loads. Obj makes the objects, Add attaches scripts and fills their empty texture and clip
 * fields with placeholders named after each field, and each builder then sets the references the
 * scripts read. The rock, melting, null object, fire block and snow's ice are taken out of the
 * scene with Engine.Prefab, so Instantiate copies them but they are neither updated nor found.
 * Level builds a floor, walls, spawner and fire block shared by all levels. Levels 2 and 3 then
 * get their own blocks, and every other level gets the same ice, key and swipe layout.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The scenes in the build order that the scripts use: 0 "MainMenu", 1 to 80 the levels, 81 the
/// ending story, 82 "Closing", 83 "Opening". Textures and clips are blank named placeholders.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Clearing first keeps a second call from appending a second set. The list position of
        // each AddScene call is its build index: MainMenu 0, level i at index i, Ending 81,
        // Closing 82 and Opening 83.
        Engine.ClearScenes();
        Engine.AddScene("MainMenu", Menu);
        for (int i = 1; i <= 80; i++)
        {
            // C# shares one for-loop variable across iterations, so without this copy every lambda
            // would read i after the loop ends, which is 81.
            int level = i;
            Engine.AddScene(level.ToString(), () => Level(level));
        }
        Engine.AddScene("Ending", Story);
        Engine.AddScene("Closing", Closing);
        // Opening reuses the ending's builder. Camera tells the two apart by
        // Application.loadedLevel, which holds 81 or 83 while the builder runs.
        Engine.AddScene("Opening", Story);
    }

    /// <summary>
    /// The parent is set after the position, and the stub's Transform.parent setter keeps the world
    /// position, so x and y are world coordinates even for a child.
    /// </summary>
    static GameObject Obj(string name, float x, float y, string tag = "Untagged", GameObject parent = null)
    {
        var g = new GameObject(name) { tag = tag };
        g.transform.position = new Vector3(x, y, 0);
        if (parent != null) g.transform.parent = parent.transform;
        return g;
    }

    /// <summary>Adds a component, its unset textures and clips filled with placeholders named after the field.</summary>
    static T Add<T>(GameObject g) where T : Component, new()
    {
        var c = g.AddComponent<T>();
        // Only public fields are checked, inherited ones included, and only those still null after
        // AddComponent. Fields the class initialises keep their values, and value-type fields
        // never read as null, so they are skipped.
        foreach (var f in typeof(T).GetFields().Where(f => f.GetValue(c) == null))
        {
            // IsAssignableFrom matches any field that can hold a Texture2D, so a field typed
            // Texture or UnityEngine.Object also gets a Texture2D. AudioClip fields must match the
            // type exactly.
            if (f.FieldType.IsAssignableFrom(typeof(Texture2D))) f.SetValue(c, new Texture2D { name = f.Name });
            if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
        }
        return c;
    }

    /// <summary>
    /// Only the x size changes and the centre stays at the object. For example, width 3 at x 0
    /// spans x -1.5 to 1.5, with y and z still 1 deep.
    /// </summary>
    static GameObject Box(GameObject g, bool trigger, float width = 1)
    {
        var box = g.AddComponent<BoxCollider>();
        box.isTrigger = trigger;
        box.size = new Vector3(width, 1, 1);
        return g;
    }

    static void Camera()
    {
        var camera = Obj("Main Camera", 0, 2, "MainCamera");
        // Obj set z to 0, and this moves the camera to z -10. ScreenPointToRay starts its ray at
        // the camera and points it along +z, so the ray begins in front of the blocks (z -0.5 to
        // 0.5) rather than inside one, where the raycast would skip that block.
        camera.transform.position = new Vector3(0, 2, -10);
        Add<Camera>(camera);
        // Engine.Load sets loadedLevel before calling the builder, so only the ending story (81)
        // gets EndingCamera.
        if (Application.loadedLevel == 81) Add<EndingCamera>(camera);
    }

    static void Status()
    {
        var status = Obj("GameStatus", 0, 0);
        // The AudioSource is added before GameStatus, and its clip is the object in
        // GameStatus.LevelAudio after Add filled it if unset.
        Add<AudioSource>(status).clip = Add<GameStatus>(status).LevelAudio;
    }

    static void Menu()
    {
        Camera();
        Status();
        Add<MainMenu>(Obj("MainMenu", 0, 0));
        // Neither object has a collider, so raycasts and triggers ignore them, and only name and
        // tag lookups see them.
        Obj("Cube", 0, -10);
        Obj("Ice", 0, -10, "Ice");
    }

    static void Stone(string name, float x, float y) => Box(Obj(name, x, y, "Stone"), false);

    /// <summary>An effect, or a character's mouth: a child shown by its parent's scripts.</summary>
    static GameObject Part(string name, GameObject parent, bool effect = false)
    {
        // The part starts at its parent's position and is made its child, so it follows the
        // parent. Effect parts also get Destroy.
        var part = Obj(name, parent.transform.position.x, parent.transform.position.y, "Untagged", parent);
        if (effect) Add<Destroy>(part);
        return part;
    }

    static GameObject Rock()
    {
        // The Mouth child leaves the scene together with the rock in Engine.Prefab. On
        // Instantiate, the Mouth references of both scripts are remapped to the clone's own mouth.
        var rock = Box(Obj("Rock", 0, 0, "Stone"), false);
        Add<AudioSource>(rock);
        var mouth = Part("Mouth", rock);
        Add<Sprite_Mouth>(mouth);
        Add<RockScript>(rock).Mouth = mouth;
        Add<MouthSoundScript>(rock).Mouth = mouth;
        return Engine.Prefab(rock);
    }

    static GameObject Melting()
    {
        var melting = Obj("Melting", 0, 0);
        Add<AudioSource>(melting);
        Add<IceMelts>(melting);
        Add<Melting_Script>(melting);
        // Here the mouth is the melting object itself, not a child.
        Add<ActiveMouthSoundScript>(melting).Mouth = melting;
        return Engine.Prefab(melting);
    }

    static GameObject Ice(float x, float y, GameObject melting)
    {
        // The ice is a trigger, so a falling block's OnTriggerEnter reaches it, but nothing comes
        // to rest on it.
        var ice = Box(Obj("Ice", x, y, "Ice"), true);
        var script = Add<IceScript>(ice);
        script.PE = Part("PE", ice, true);
        script.Melting = melting;
        return ice;
    }

    static GameObject Null()
    {
        var nothing = Obj("NullObject", 0, 0);
        Add<NullScript>(nothing);
        return Engine.Prefab(nothing);
    }

    static GameObject FireBlock(GameObject rock, GameObject nothing)
    {
        // This is a solid box with a Rigidbody, so the stub's gravity pulls the block down until
        // it rests on a solid collider. The Rigidbody is also what lets its overlaps with triggers
        // raise trigger messages.
        var fire = Box(Obj("FireBlock", 0, 0, "Fire"), false);
        fire.AddComponent<Rigidbody>();
        Add<AudioSource>(fire);
        var script = Add<FireScript>(fire);
        script.PC = true;
        script.Mouth = Part("Mouth", fire);
        script.PE = Part("PE", fire);
        script.dropObject = rock.transform;
        script.NullObject = nothing;
        Add<d>(fire).NullObject = nothing;
        Add<Move_Left_>(fire);
        Add<Move_Right>(fire);
        Add<Dampening>(fire);
        Add<FaceAnimations>(fire);
        return Engine.Prefab(fire);
    }

    /// <summary>A level: floor, walls and side bounds, the HUD, key tracking, the spawner and the blocks.</summary>
    static void Level(int level)
    {
        Camera();
        Status();
        Add<KeyTracker>(Obj("KeyTracker", 0, 0));
        // The floor is seven stones at y 0 for x -3 to 3, with its top at y 0.5. There is one wall
        // stone at each end at y 1, and trigger bounds sit at x ±4, just outside the walls.
        for (int x = -3; x <= 3; x++) Stone("Cube", x, 0);
        Stone("Cube", -3, 1);
        Stone("Cube", 3, 1);
        Add<Sides>(Box(Obj("SideBoundsLeft", -4, 1), true)).Side = "Left";
        Add<Sides>(Box(Obj("SideBoundsRight", 4, 1), true)).Side = "Right";

        // These prefabs are rebuilt on every load, because Engine.Load destroys the previous
        // scene's objects.
        var rock = Rock();
        var nothing = Null();
        var melting = Melting();
        var spawner = Box(Obj("Spawner", 0, 5), true);
        var spawnPoint = Obj("SpawnPoint", 0, 5);
        Add<Sprite>(spawnPoint).Spawns = 3;
        var mountain = Obj("Mountain", 0, 6);
        Add<Animation>(mountain);
        var instancer = Add<Instancer2>(spawner);
        instancer.SpawnPoint = spawnPoint;
        instancer.Mountain = mountain;
        instancer.NullObject = nothing;
        instancer.ActualObject = FireBlock(rock, nothing).transform;

        if (level == 2)
        {
            // Snow above lightning, which stands between ice and a stone.
            var lightning = Box(Obj("Lightning", 0, 1, "Lightning"), true);
            Add<AudioSource>(lightning);
            Add<DestroyTriggered>(lightning);
            var zap = Add<LightningScript>(lightning);
            zap.PE = Part("PE", lightning);
            zap.Mouth = Part("Mouth", lightning);
            zap.BlockBacking = Part("BlockBacking", lightning);
            zap.Left = Obj("Left", -1, 1, "Untagged", lightning);
            zap.Right = Obj("Right", 1, 1, "Untagged", lightning);
            zap.Up = Obj("Up", 0, 2, "Untagged", lightning);
            zap.Down = Obj("Down", 0, 0, "Untagged", lightning);
            zap.NullObject = nothing;
            Ice(-1, 1, melting);
            Stone("Stone", 1, 1);
            var snow = Box(Obj("Snow", 0, 2, "Snow"), true);
            var snowScript = Add<SnowScript>(snow);
            snowScript.PE = Part("PE", snow);
            // This ice is built into the scene and then pulled out as a prefab, along with its PE
            // child, so only snow's copies of it appear.
            snowScript.IceObject = Engine.Prefab(Ice(0, 0, melting)).transform;
        }
        else if (level == 3)
        {
            // The ice queen, three wide, with a mine above her middle.
            var queen = Box(Obj("IceQueen", 0, 1, "Ice"), true, 3);
            var script = Add<IceQueenScript>(queen);
            script.PE = Part("PE", queen, true);
            script.Melting = melting;
            script.dropObject = rock.transform;
            // A flat mine on her top: rocks drop at its place, and a block above them stands on the rock.
            var mine = Box(Obj("Mine", 0, 2), true).GetComponent<BoxCollider>();
            mine.center = new Vector3(0, -0.4f, 0);
            mine.size = new Vector3(1, 0.2f, 1);
            Add<Mine>(mine.gameObject);
        }
        else
        {
            Ice(-2, 1, melting);
            // AddComponent is called directly here, not through Add, so KeyScript's null texture
            // and clip fields stay null.
            Box(Obj("Key", -1, 1, "Key"), true).AddComponent<KeyScript>();
            Ice(2, 1, melting);
            // The swipe triggers at x ±6 lie beyond the side bounds at ±4 and carry the tags Left
            // and Right.
            Add<SwipeWithBlocks>(Box(Obj("SwipeLeft", -6, 1, "Left"), true));
            Add<SwipeWithBlocks>(Box(Obj("SwipeRight", 6, 1, "Right"), true));
        }
    }

    /// <summary>The intro (83) and ending (81) stories: five parts of narration, then the menu.</summary>
    static void Story()
    {
        Camera();
        var story = Obj("Story", 0, 0);
        Add<AudioSource>(story);
        Add<Animation>(story);
        Add<Fade>(story);
        var anim = Add<OpeningAnim>(story);
        // Medal is a child of Scene3 and Rain a child of Scene2, so showing or hiding those scene
        // roots also shows or hides them through activeInHierarchy.
        anim.Scene0 = Obj("Scene0", 0, 0);
        anim.Scene1 = Obj("Scene1", 0, 0);
        anim.Scene2 = Obj("Scene2", 0, 0);
        anim.Scene3 = Obj("Scene3", 0, 0);
        anim.Scene4 = Obj("Scene4", 0, 0);
        anim.Medal = Obj("Medal", 0, 0, "Untagged", anim.Scene3);
        Add<Animation>(anim.Medal);
        Add<MedalScript>(anim.Medal);
        anim.Rain = Obj("Rain", 0, 0, "Untagged", anim.Scene2).AddComponent<ParticleSystem>();
    }

    /// <summary>The credits: ClosingAnim's timeline with FadeClose.</summary>
    static void Closing()
    {
        Camera();
        var closing = Obj("Closing", 0, 0);
        // Unlike the menu and levels, the credits get no GameStatus.
        Add<FadeClose>(closing);
        Add<ClosingAnim>(closing);
    }
}
