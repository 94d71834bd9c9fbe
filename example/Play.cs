// Plays the Unity engine's part: builds the scene, runs frames from typed lines and prints the screen.
using System;
using System.Linq;
using UnityEngine;

public static class Play {
    // Builds the scene and puts it in play; with walk, the car moves by PlayerMove1
    public static void Scene(bool walk) {
        // Engine state is static; clearing it lets the scene be built again, as each test does.
        Engine.objects.Clear();
        // The prefabs, out of play: the page, the rock and the missile
        var page = Body("collect", true, 0.5F);
        var rock = Body("avoid", false, 0.5F);
        rock.AddComponent<RockRotator>();
        rock.AddComponent<RockTrigger>().page = page;
        rock.AddComponent<TokenCollision>();
        // With radius 0, the missile meets another collider only once its centre is inside that
        // collider's radius.
        var missile = Body("missile", true, 0);
        missile.tag = "Missile";
        missile.AddComponent<MissileTravel>();
        // The game controller, the car, the camera and the counter's text
        var control = new GameObject("GameController");
        var level = control.AddComponent<ControlScript>();
        level.collect = page.transform;
        level.avoid = rock.transform;
        var car = Body("car", false, 0);
        if (walk) car.AddComponent<PlayerMove1>(); else car.AddComponent<CarMove2>();
        car.AddComponent<ShootMissile>().missile = missile;
        car.AddComponent<CollectThing>().GameCont = control;
        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<CameraMover>().car = car.transform;
        var text = new GameObject("Text");
        var counter = text.AddComponent<CollectibleCounter>();
        counter.theText = text.AddComponent<GUIText>();
        counter.GameController = control;
        // Only these four go into play; the prefabs stay out, so they run no scripts and meet
        // nothing.
        Engine.objects.AddRange(new[] { control, car, camera, text });
    }

    static GameObject Body(string name, bool isTrigger, float radius) {
        var body = new GameObject(name);
        var collider = body.AddComponent<Collider2D>();
        collider.isTrigger = isTrigger;
        collider.radius = radius;
        return body;
    }

    public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

    // The turn about z in whole degrees, 0 to 359
    public static int Angle(Transform t) => ((int)MathF.Round(MathF.Atan2(t.rotation.z, t.rotation.w) * 360 / MathF.PI) + 360) % 360;

    public static void Main(string[] args) {
        Scene(args.Contains("walk"));
        // The first frame, then each typed line: hold the axes it names, press LeftControl for fire, run N frames
        for (string line = ""; line != null; line = Console.ReadLine()) {
            var words = line.Split(' ');
            Input.axes["Vertical"] = words.Contains("up") ? 1 : words.Contains("down") ? -1 : 0;
            Input.axes["Horizontal"] = words.Contains("right") ? 1 : words.Contains("left") ? -1 : 0;
            // Frame clears the pressed keys after the scripts run, so fire counts only in the
            // first of the N frames.
            if (words.Contains("fire")) Input.pressed.Add(KeyCode.LeftControl);
            int frames = 1;
            // The last number wins; 0 or a negative number runs no frame but still prints the
            // screen.
            foreach (var word in words) if (int.TryParse(word, out int n)) frames = n;
            for (int i = 0; i < frames; i++) Engine.Frame(0.02F);
            // The screen: the counter's text, then each object in play within 10 of the camera
            Console.WriteLine(Find("Text").GetComponent<GUIText>().text);
            var camera = Find("Main Camera").transform.position;
            foreach (var o in Engine.objects) {
                var p = o.transform.position;
                // The window is a 20 by 20 square about the camera, not a circle.
                if (Math.Abs(p.x - camera.x) <= 10 && Math.Abs(p.y - camera.y) <= 10) Console.WriteLine($"{o.name} ({p.x:0.0}, {p.y:0.0}) {Angle(o.transform)}");
            }
        }
    }
}
