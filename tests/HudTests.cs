/*
 * Drives the heads-up scripts frame by frame. Host.Step advances one frame, Run repeats it, and
 * Host.Labels holds what was drawn. The tests cover the mission timer's countdown, red blink, stop
 * at zero and pause, and the zoom slider, scope overlay and camera view. They also cover the frame
 * counter's smoothed label and the screenshot key's file, size and counter. The SceneTest
 * constructor empties the scene, the prefs and the Global flags, so each test builds its objects
 * fresh.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests : SceneTest
{
    /// <summary>
    /// Turns the timer on before the script activates, and gives it a fresh GUIStyle so the tests
    /// can read the colour it sets.
    /// </summary>
    static Timer MissionTimer()
    {
        Global.useTimer = true;
        return Make<Timer>("Timer", t => t.style = new GUIStyle());
    }

    [Fact]
    public void TimerCountsDownAndBlinksRedUnderSixSeconds()
    {
        Timer timer = MissionTimer();
        // Twelve frames of 0.25 s take three seconds off the ten the timer starts with (as the
        // paused test shows), leaving 7.
        Run(3f);
        Assert.Equal(7f, Global.timeleft);
        Assert.Equal(new[] { "7" }, Host.Labels);
        Assert.NotEqual(Color.red, timer.style.normal.textColor);
        // Six more frames leave 5.5 seconds, under the six at which the text turns red.
        Run(1.5f);
        Assert.Equal(Color.red, timer.style.normal.textColor);
        int shown = 0;
        // The label is drawn in only two of these four quarter-second frames, so it blinks rather
        // than staying on.
        for (int i = 0; i < 4; i++)
        {
            Host.Step(0.25f);
            shown += Host.Labels.Count;
        }
        Assert.Equal(2, shown);
    }

    [Fact]
    public void TimerEndsTheGameAtZero()
    {
        Timer timer = MissionTimer();
        // 39 frames leave a quarter second, so the game is not over yet. The next four frames
        // would pass zero, and the asserts show the time held at 0 instead of going negative.
        Run(9.75f);
        Assert.False(Global.isGameOver);
        Run(1f);
        Assert.True(Global.isGameOver);
        Assert.Equal(0f, timer.targetTime);
        Assert.Equal(0f, Global.timeleft);
    }

    [Fact]
    public void TimerDoesNotCountWhilePaused()
    {
        Timer timer = MissionTimer();
        Global.isPause = true;
        // Under pause, 48 frames leave the starting ten seconds untouched.
        Run(12f);
        Assert.Equal(10f, timer.targetTime);
        Assert.False(Global.isGameOver);
    }

    /// <summary>
    /// Builds a camera tagged MainCamera, a slider, a hidden scope overlay and a gun held by the
    /// player controller. It then steps once so the zoom script has run before any key is pressed.
    /// </summary>
    static ZoomController Zoom(out GameObject scope, out GameObject gun)
    {
        Camera camera = Thing("Camera", "MainCamera").AddComponent<Camera>();
        Scrollbar slider = Thing("Slider").AddComponent<Scrollbar>();
        GameObject overlay = scope = Thing("Scope", active: false);
        GameObject held = gun = Thing("Gun");
        Make<FPSController>("Player", p => p.gun = held);
        ZoomController zoom = Make<ZoomController>("Zoom", z => { z.slider = slider; z.zoomTexture = overlay; });
        Host.Step(0.25f);
        return zoom;
    }

    [Fact]
    public void ZKeyRaisesTheScopeAndNarrowsTheView()
    {
        ZoomController zoom = Zoom(out GameObject scope, out GameObject gun);
        Assert.True(gun.activeSelf && !scope.activeSelf);
        Host.Press(KeyCode.Z);
        Host.Step(0.25f);
        // One Z press moves the slider to 0.1 and swaps the gun for the scope in the same frame.
        Assert.Equal(0.1f, zoom.slider.value);
        Assert.True(scope.activeSelf && !gun.activeSelf);
        // The camera view follows one frame later, narrowing from the 60 degrees the reset test
        // expects to about 54.6.
        Host.Step(0.25f);
        Assert.Equal(54.6f, GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().fieldOfView, 3);
    }

    [Fact]
    public void ActionCamResetsTheZoom()
    {
        ZoomController zoom = Zoom(out GameObject scope, out _);
        Host.Press(KeyCode.Z);
        Host.Step(0.25f);
        // One frame with the action camera on puts the slider back to 0, hides the scope and
        // restores the 60 degree view.
        Global.isActionCam = true;
        Host.Step(0.25f);
        Assert.Equal(0f, zoom.slider.value);
        Assert.False(scope.activeSelf);
        Assert.Equal(60f, GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().fieldOfView, 3);
    }

    [Fact]
    public void FpsLabelFollowsTheMovingAverage()
    {
        Make<FPSDisplayScript>("Fps");
        // The labels fit an average that moves a tenth of the way to each frame time. A 20 ms
        // frame gives 0 + 0.1 × 20 = 2.0 ms. A 30 ms frame then gives 2 + 0.1 × (30 − 2) = 4.8 ms,
        // which is about 208 fps.
        Host.Step(0.02f);
        Assert.Equal(new[] { "2.0 ms (500 fps)" }, Host.Labels);
        Host.Step(0.03f);
        Assert.Equal(new[] { "4.8 ms (208 fps)" }, Host.Labels);
    }

    [Fact]
    public void CKeySavesNumberedScreenshotsAtFourTimesTheScreen()
    {
        // Removes a file left by an earlier run, so the existence check below proves this run
        // wrote it.
        if (File.Exists("Assets/ScreenShot/ScreenShot1.png"))
        {
            File.Delete("Assets/ScreenShot/ScreenShot1.png");
        }
        Screen.width = 1920;
        Screen.height = 1080;
        PlayerPrefs.SetInt("ImageNumber", 1);
        Make<TakingScreenShort>("Camera");
        // Captures console output so the line the script prints about the saved file can be
        // compared. The original writer is put back before the asserts.
        StringWriter console = new StringWriter();
        TextWriter output = System.Console.Out;
        System.Console.SetOut(console);
        Host.Press(KeyCode.C);
        // Two frames pass after the key press before the file is checked.
        Host.Step(0.25f);
        Host.Step(0.25f);
        System.Console.SetOut(output);
        Assert.True(File.Exists("Assets/ScreenShot/ScreenShot1.png"));
        // The printed size is four times the 1920 by 1080 screen set above, and the stored counter
        // moves from 1 to 2 for the next shot.
        Assert.Equal("Assets/ScreenShot/ScreenShot1.png 7680x4320", console.ToString().Trim());
        Assert.Equal(2, PlayerPrefs.GetInt("ImageNumber"));
    }
}
