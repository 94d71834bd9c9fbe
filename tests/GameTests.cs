using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so all tests stay in this one class
public class GameTests {
    GameObject car;
    ControlScript level;

    // Builds the scene, runs the first frame and clears the random items
    void Start(bool walk = false, bool clear = true) {
        // Scene clears Engine.objects first, so each test begins with a fresh set of objects even
        // though that list is static.
        Play.Scene(walk);
        car = Play.Find("car");
        level = Play.Find("GameController").GetComponent<ControlScript>();
        // Off the items' whole-number places, so none touches the car
        car.transform.position = new Vector3(0.5F, 0.5F, 0);
        Run(1);
        if (clear) Engine.objects.RemoveAll(o => o.name.EndsWith("(Clone)"));
    }

    /// <summary>
    /// The prefabs never enter Engine.objects. Instantiate puts a copy in play y above the car's
    /// start and returns the copy's Transform, its first component.
    /// </summary>
    static Transform Place(Transform prefab, float y) => UnityEngine.Object.Instantiate(prefab, new Vector3(0.5F, 0.5F + y, 0), Quaternion.identity);

    /// <summary>
    /// The axes hold for every frame, but Engine.Frame clears Input.pressed after the first frame,
    /// so a press set beforehand fires only once.
    /// </summary>
    static void Run(int frames, float horizontal = 0, float vertical = 0) {
        Input.axes["Horizontal"] = horizontal;
        Input.axes["Vertical"] = vertical;
        for (int i = 0; i < frames; i++) Engine.Frame(0.02F);
    }

    static int Count(string name) => Engine.objects.Count(o => o.name == name);

    static string Text => Play.Find("Text").GetComponent<GUIText>().text;

    /// <summary>
    /// Rounded to one decimal so that small float drift still matches.
    /// </summary>
    static (double, double) At(GameObject o) => (Math.Round(o.transform.position.x, 1), Math.Round(o.transform.position.y, 1));

    [Fact]
    public void TheLevelPlacesFiftyItemsAndCountsThePages() {
        Start(clear: false);
        int pages = Count("collect(Clone)");
        Assert.Equal(50, pages + Count("avoid(Clone)"));
        Assert.Equal(pages, level.collectables);
        Assert.Equal(pages + " Pages Remaining", Text);
    }

    [Fact]
    public void RightTurnsTheCarClockwiseAndUpDrivesAlongItsHeading() {
        Start();
        Run(50, horizontal: 1);
        // Angle adds 360 and takes the remainder, so 300 is a turn of -60 degrees.
        Assert.Equal(300, Play.Angle(car.transform));
        Run(50, vertical: 1);
        var camera = Play.Find("Main Camera");
        Assert.Equal(((5.7, 3.5), (5.7, 3.5), -10F), (At(car), At(camera), camera.transform.position.z));
    }

    [Fact]
    public void WalkingMovesAlongXAndYWithoutTurning() {
        Start(walk: true);
        Run(50, 1, 1);
        Assert.Equal((6.5, 6.5), At(car));
        Assert.Equal(0, Play.Angle(car.transform));
    }

    [Fact]
    public void OnePressFiresOneMissileThatFliesItsHeadingForTwoSeconds() {
        Start();
        car.transform.Rotate(0, 0, 90);
        Input.pressed.Add(KeyCode.LeftControl);
        Run(51);
        Assert.Equal(1, Count("missile(Clone)"));
        Assert.Equal((-14.5, 0.5), At(Play.Find("missile(Clone)")));
        Run(51);
        Assert.Equal(0, Count("missile(Clone)"));
    }

    [Fact]
    public void AMissileTurnsARockIntoAPage() {
        Start();
        Place(level.avoid, 3);
        Input.pressed.Add(KeyCode.LeftControl);
        Run(20);
        Assert.Equal(0, Count("avoid(Clone)") + Count("missile(Clone)"));
        Assert.Equal((0.5, 3.5), At(Play.Find("collect(Clone)")));
    }

    [Fact]
    public void TheCarBumpsARockThatTurnsAndCollectsAPage() {
        Start();
        var rock = Place(level.avoid, 1);
        Place(level.collect, 3);
        float pages = level.collectables;
        var log = new StringWriter();
        // Debug.Log writes with Console.WriteLine, so this log collects the scripts' messages.
        Console.SetOut(log);
        Run(25, vertical: 1);
        Assert.Equal("Boom\ngot one", log.ToString().Trim());
        Assert.Contains(rock.gameObject, Engine.objects);
        Assert.Equal(15, Play.Angle(rock));
        Assert.Equal(0, Count("collect(Clone)"));
        Assert.Equal(pages - 1 + " Pages Remaining", Text);
    }
}
