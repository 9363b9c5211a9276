/*
 * Runs race and level scenes from scripted steps (click, wait, type, move, enter, stay, exit) and
 * checks the driving scripts by their effects. The tests look at fill amounts, active flags,
 * Rigidbody velocities, steering angles, camera settings and log lines. Most tests chain several
 * batches on one game, so each assertion sees the state left by the batches before it. Static
 * flags such as Press_Gas_Brake.Check_NOS_Speed, ButtonsCode.CheckCam and the Raycast_L checks are
 * read directly, because the scripts share them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DrivingTests
{
    /// <summary>
    /// A true pressing flag on a control's RCC_UIController is how these tests see that a script
    /// holds that pedal or key down.
    /// </summary>
    static bool Pressed(GameObject control) => control.GetComponent<RCC_UIController>().pressing;

    [Fact]
    public void RaceBarFillsTheNitroGaugeWhichUnlocksAndDrains()
    {
        var game = Play.Race("wait 0.2");
        var bar = Play.Active<Press_Gas_Brake>();
        Assert.Equal((0f, 0f), (bar.Race.fillAmount, bar.NOS.fillAmount));
        // The checked values fit a rate of about 0.3 per second in both directions. Out for 0.5 s
        // gives 0.15, In for 0.1 s takes it back to 0.12, and Out for 3.5 s more would pass 1.
        game.Then("click Press_Gas_Brake.Out", "wait 0.5");
        Assert.Equal("RacePannel plays animation RacingBarAnim1", Engine.Log.First(l => l.Contains("RacingBar")));
        Assert.False(Pressed(bar.HandBrake));
        Assert.Equal(0.15f, bar.Race.fillAmount, 3);
        game.Then("click Press_Gas_Brake.In", "wait 0.1");
        Assert.Equal("RacePannel plays animation RacingBarAnim2", Engine.Log.Last(l => l.Contains("RacingBar")));
        Assert.True(Pressed(bar.HandBrake));
        Assert.Equal(0.12f, bar.Race.fillAmount, 3);
        game.Then("click Press_Gas_Brake.Out", "wait 3.5");
        // Image clamps fillAmount to 0..1, so the full gauge reads exactly 1. At that point the
        // NOS gauge has begun to fill, its animator runs and its lock is hidden.
        Assert.Equal(1f, bar.Race.fillAmount);
        Assert.True(bar.NOS.fillAmount > 0);
        Assert.True(bar.NOS_Anim.GetComponent<Animator>().enabled);
        Assert.False(bar.NOS_Lock.activeSelf);
        // Holding NOS_OUT while the bar is pressed In turns on every NOS effect, and the gauge
        // then drains frame by frame.
        game.Then("click Press_Gas_Brake.NOS_OUT", "click Press_Gas_Brake.In", "wait 0.02");
        Assert.True(bar.NOS_Effect.All(e => e.activeSelf));
        float gauge = bar.NOS.fillAmount;
        game.Then("wait 0.1");
        Assert.True(bar.NOS.fillAmount < gauge);
        // NOS_IN turns off the effects and the loop sound and freezes the gauge at its current
        // value.
        game.Then("click Press_Gas_Brake.NOS_IN");
        Assert.DoesNotContain(bar.NOS_Effect, e => e.activeSelf);
        Assert.False(bar.Nos_LoopSound.activeSelf);
        gauge = bar.NOS.fillAmount;
        game.Then("wait 0.1");
        Assert.Equal(gauge, bar.NOS.fillAmount);
        // Held for 2 s, the gauge empties to 0. The animator then stops, the lock comes back and
        // the effects stay off.
        game.Then("click Press_Gas_Brake.NOS_OUT", "wait 2");
        Assert.Equal(0f, bar.NOS.fillAmount);
        Assert.False(bar.NOS_Anim.GetComponent<Animator>().enabled);
        Assert.True(bar.NOS_Lock.activeSelf);
        Assert.DoesNotContain(bar.NOS_Effect, e => e.activeSelf);
    }

    [Fact]
    public void BoostButtonsShowTheirEffects()
    {
        // Out switches Boost_Effect on and In switches it off, and each step leaves its state as
        // the last log line.
        var game = Play.Race("wait 0.2", "click NOS_Boost.Out");
        Assert.Equal("Boost_Effect on", Engine.Log.Last());
        game.Then("click NOS_Boost.In");
        Assert.Equal("Boost_Effect off", Engine.Log.Last());

        var boost = Play.Active<NOS_Boost2>();
        // Boost_Out holds both the race and nos controls, clears the shared Check_NOS_Speed flag
        // and shows Start_. After about a second, End_ replaces Start_.
        game.Then("click NOS_Boost2.Boost_Out");
        Assert.True(Pressed(boost.Race) && Pressed(boost.Nos));
        Assert.False(Press_Gas_Brake.Check_NOS_Speed);
        Assert.True(boost.Start_.activeSelf);
        game.Then("wait 1.02");
        Assert.Equal((false, true), (boost.Start_.activeSelf, boost.End_.activeSelf));
        // Boost_In releases nos, hides both markers and sets Check_NOS_Speed back to true.
        game.Then("click NOS_Boost2.Boost_In");
        Assert.False(Pressed(boost.Nos) || boost.Start_.activeSelf || boost.End_.activeSelf);
        Assert.True(Press_Gas_Brake.Check_NOS_Speed);
    }

    [Fact]
    public void NitroKeyPushesTheCarAlongTheNitroObjectsForward()
    {
        // Two Nitro.Key clicks after 5.6 s leave the car moving straight along z at 2000/60, about
        // 33.333, checked to three places.
        var game = Play.Race("wait 5.6", "click Nitro.Key", "click Nitro.Key", "wait 0.02");
        var car = Play.Active<Nitro>().vehicle.GetComponent<Rigidbody>();
        Assert.Equal(2000f / 60, car.velocity.z, 3);
        Assert.Equal(0f, car.velocity.x);
    }

    [Fact]
    public void TypedSpeedBecomesTheTopSpeedAndBadTextChangesNothing()
    {
        // Typing 240 and pressing Enter plays the click clip and sets the car's maxspeed to
        // exactly 240.
        var game = Play.Race("wait 0.2", "type SpeedLifter.Speed 240", "click SpeedLifter.Enter");
        var car = Play.Active<SpeedLifter>().FolkLifter.GetComponent<RCC_CarControllerV3>();
        Assert.Equal("play clip Click", Engine.Log.Last());
        Assert.Equal(240f, car.maxspeed);
        // Empty or non-numeric text still plays the click, then logs a FormatException as the last
        // line, and the earlier top speed of 240 stays.
        foreach (var text in new[] { "type SpeedLifter.Speed ", "type SpeedLifter.Speed fast" })
        {
            game.Then(text, "click SpeedLifter.Enter");
            Assert.Equal("play clip Click", Engine.Log[^2]);
            Assert.StartsWith("error: FormatException", Engine.Log[^1]);
            Assert.Equal(240f, car.maxspeed);
        }
    }

    [Fact]
    public void PressButtonsShowTheRaysAndRaycastSteersAroundACarAhead()
    {
        // RightPress.In shows all four ray objects and sets Raycast_L's first two right checks but
        // not the third. LeftPress.Out hides L and R2, and LeftPress.In shows L2 again.
        var game = Play.Race("wait 0.2", "click RightPress.In");
        var right = Play.Active<RightPress>();
        Assert.True(right.L_Raycast.activeSelf && right.R_Raycast.activeSelf && right.L2_Raycast.activeSelf && right.R2_Raycast.activeSelf);
        Assert.Equal((true, true, false), (Raycast_L.Check_Right1, Raycast_L.Check_Right2, Raycast_L.Check_Right3));
        game.Then("click LeftPress.Out");
        Assert.False(right.L_Raycast.activeSelf || right.R2_Raycast.activeSelf);
        game.Then("click LeftPress.In");
        Assert.True(right.L2_Raycast.activeSelf);

        var ray = Play.Active<Raycast_L>();
        var car = ray.Car.GetComponent<RCC_CarControllerV3>();
        // With Enemy at z 15, the ray presses KEY and the steering angles drop to 10 and 5. At z
        // 25, KEY is released but the narrowed angles stay.
        game.Then("move Enemy 0 0 15", "wait 0.02");
        Assert.True(Pressed(ray.KEY));
        Assert.Equal((10f, 5f), (car.steerAngle, car.highspeedsteerAngle));
        game.Then("move Enemy 0 0 25", "wait 0.02");
        Assert.False(Pressed(ray.KEY));
        Assert.Equal((10f, 5f), (car.steerAngle, car.highspeedsteerAngle));
        // RightPress.Out widens both angles to 40. Moving Player to z 20 then makes the ray press
        // KEY again, and no step in the run logs an error.
        game.Then("click RightPress.Out", "wait 0.02");
        Assert.Equal((40f, 40f), (car.steerAngle, car.highspeedsteerAngle));
        game.Then("move Player 0 0 20", "wait 0.02");
        Assert.True(Pressed(ray.KEY));
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("error"));
    }

    [Fact]
    public void RayObjectsShowOnlyWhileThePlayerIsInside()
    {
        // The L object is still on at 0.48 s and both objects are off by 0.52 s. An Enemy entering
        // the trigger changes nothing, while the Player entering turns both on. After the Player
        // leaves, they stay on for between 0.98 and 1.02 s.
        var game = Play.Race("wait 0.48");
        var rays = Play.Active<RayCastONOFF>();
        Assert.True(rays.L.activeSelf);
        game.Then("wait 0.04");
        Assert.False(rays.L.activeSelf || rays.R.activeSelf);
        game.Then("wait 0.2", "enter RayCastONOFF Enemy");
        Assert.False(rays.L.activeSelf);
        game.Then("enter RayCastONOFF Player");
        Assert.True(rays.L.activeSelf && rays.R.activeSelf);
        game.Then("exit RayCastONOFF Player", "wait 0.98");
        Assert.True(rays.R.activeSelf);
        game.Then("wait 0.04");
        Assert.False(rays.L.activeSelf || rays.R.activeSelf);
    }

    [Fact]
    public void ChangeCameraSwapsTheRccCameraForTheFiveCameras()
    {
        // A click on C_Camera clears ButtonsCode.CheckCam, disables the RCC camera and shows every
        // object in change.Camera. A second click undoes all three.
        var game = Play.Race("click ChangeCamera.C_Camera");
        var change = Play.Active<ChangeCamera>();
        Assert.False(ButtonsCode.CheckCam);
        Assert.False(change.RCCCamera.GetComponent<Camera>().enabled);
        Assert.True(change.Camera.All(c => c.activeSelf));
        game.Then("click ChangeCamera.C_Camera");
        Assert.True(ButtonsCode.CheckCam);
        Assert.True(change.RCCCamera.GetComponent<Camera>().enabled);
        Assert.DoesNotContain(change.Camera, c => c.activeSelf);
    }

    [Fact]
    public void GasButtonPlaysItsAnimations()
    {
        // In plays GasAnim2 and Out plays GasAnim, and these are checked as the last two log
        // lines.
        Play.Race("click GasAnim.In", "click GasAnim.Out");
        Assert.Equal(new[] { "GasAnim plays animation GasAnim2", "GasAnim plays animation GasAnim" }, Engine.Log.TakeLast(2));
    }

    // Levels 1, 2 and 3 hold a left, a right and a centre barrier.
    [Theory]
    [InlineData(1, 3f, 100f)]
    [InlineData(2, 3f, -100f)]
    [InlineData(3, 3f, 150f)]
    [InlineData(3, -3f, -150f)]
    public void BarriersPushThePlayerBackAndStopItsSideways(int level, float x, float push)
    {
        // After the nitro start at 7 s, the Player is moved 3 sideways and then stays in the
        // barrier trigger. The Enemy staying there first must have no effect. For level 1 the x
        // velocity becomes 100/60, about 1.667, while z stays at 1000/60. On level 3 the sign of
        // push follows the side the Player was moved to.
        var game = new Game().Level(level).Then("wait 7", "click Nitro.Key", "wait 0.02", "move Player " + x + " 0 0", "stay HR_BarrierCollisionProtector Enemy", "stay HR_BarrierCollisionProtector Player", "wait 0.02");
        var body = Play.Active<Nitro>().vehicle.GetComponent<Rigidbody>();
        // Comparing printed vectors checks the values at Vector3's printed precision rather than
        // as exact floats.
        Assert.Equal(new Vector3(push / 60, 0, 1000f / 60).ToString(), body.velocity.ToString());
        game.Then("stay HR_BarrierCollisionProtector Player", "wait 0.02");
        // A second stay leaves x at push/60 rather than adding to it.
        Assert.Equal(push / 60, body.velocity.x, 4);
    }

    [Fact]
    public void CurrentWaypointAdvancesWithinThePassRadiusAndWraps()
    {
        // The waypoints lie 50 apart along z. Each move puts the Player 30 short of the waypoint
        // in use (20 against 50, 70 against 100, and so on), which advances it. The last move
        // wraps from waypoint 3 at z 200 back to waypoint 0 at z 50.
        var game = Play.Race("wait 0.2");
        var tracker = Play.Active<currentwaypoint>();
        Assert.Equal((0, 50f), (tracker.current_Waypoint, tracker.CurrentWayPointPosition.z));
        foreach (var (z, next) in new[] { (20, 1), (70, 2), (120, 3), (170, 0) })
        {
            game.Then("move Player 0 0 " + z, "wait 0.02");
            Assert.Equal(next, tracker.current_Waypoint);
            Assert.Equal(50f * (next + 1), tracker.CurrentWayPointPosition.z);
        }
        // currentDistance keeps the 30 from the check that advanced the waypoint, not the distance
        // to the new one. A w of 1 means rot is the identity rotation.
        Assert.Equal(30f, tracker.currentDistance, 3);
        Assert.Equal(1f, tracker.rot.w);
    }

    [Fact]
    public void MarkerFollowsTheFollowedObjectBelowSixtyPercentOfTheScreen()
    {
        // After 3 s the marker sits within 30 of (640, 360). With fol moved to (2, 1, 10), it
        // settles within 30 of (764, 422). Moving fol to (0, 5, 10) then leaves the marker exactly
        // where it was.
        var game = Play.Race("wait 3");
        var marker = Play.Active<anchorpositionFollow>().GetComponent<RectTransform>();
        Assert.InRange(marker.position.x, 610f, 670f);
        Assert.InRange(marker.position.y, 330f, 390f);
        game.Then("move fol 2 1 10", "wait 3");
        Assert.InRange(marker.position.x, 640f + 124 - 30, 640f + 124 + 30);
        Assert.InRange(marker.position.y, 360f + 62 - 30, 360f + 62 + 30);
        var held = marker.position;
        game.Then("move fol 0 5 10", "wait 1");
        Assert.Equal((held.x, held.y), (marker.position.x, marker.position.y));
    }

    [Fact]
    public void MotionBlurKeepsOneAccumulationTextureUntilDisabled()
    {
        var game = Play.Race("wait 0.2");
        var blur = Play.Active<MotionBlur>();
        // accumTexture is private, so it is read by reflection both here and after the frame, to
        // compare the same object.
        var texture = (RenderTexture)typeof(MotionBlur).GetField("accumTexture", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(blur);
        Assert.Equal((1280, 720), (texture.width, texture.height));
        Assert.Equal(HideFlags.HideAndDontSave, texture.hideFlags);
        // blurAmount is set to 3 with extraBlur on, and after 0.1 s it reads 0.92, while the
        // accumulation texture is kept rather than replaced.
        blur.blurAmount = 3;
        blur.extraBlur = true;
        game.Then("wait 0.1");
        Assert.Equal(0.92f, blur.blurAmount);
        Assert.Same(texture, typeof(MotionBlur).GetField("accumTexture", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(blur));
        Assert.DoesNotContain(Engine.Log, l => l.StartsWith("error"));
        game.Then("click NextCode.N2", "wait 0.2");
        // A UnityEngine.Object converts to false once it is destroyed, so leaving through
        // NextCode.N2 must destroy the texture.
        Assert.False(texture);
    }

    [Fact]
    public void SmallTrackScriptsPlaceTurnAndMoveTheirObjects()
    {
        // Start-up placements: LoosePoint's object at (5, 0, 0) turned 180 degrees, the camera
        // object at (0, 3, -8), and Prado at (0, 0, 2).
        var game = Play.Race("wait 0.2");
        Assert.Equal("(5, 0, 0)", Play.Active<LoosePoint>().Object.localPosition.ToString());
        Assert.Equal(180f, Play.Active<LoosePoint>().Object.localEulerAngles.y, 3);
        Assert.Equal("(0, 3, -8)", Play.Active<RccMainCameraPosition>().Object.localPosition.ToString());
        var car = Play.Active<CheckCar>().Prado.transform;
        Assert.Equal("(0, 0, 2)", car.position.ToString());

        var runner = Play.Active<Runner>();
        game.Then("wait 1");
        // Runner's speed reads about 1 after a second, and over the next second its z grows by as
        // much as its speed reads.
        Assert.InRange(runner.speed, 1f, 1.02f);
        float z = runner.transform.position.z;
        game.Then("wait 1");
        Assert.Equal(runner.speed, runner.transform.position.z - z, 3);

        // Only the Player entering Hit turns the car to 90 degrees and logs Car, and TyresRotation
        // then takes the car's rotation.
        game.Then("enter Hit Enemy");
        Assert.Equal(0f, car.localEulerAngles.y, 3);
        game.Then("enter Hit Player", "wait 0.02");
        Assert.Equal("log: Car", Engine.Log.Last());
        Assert.Equal(90f, car.localEulerAngles.y, 3);
        Assert.Equal(car.rotation, Play.Active<TyresRotation>().transform.rotation);

        var enter = Play.Active<PlayerEnter>();
        // With the Player inside, Cam_Far's far clip is 1000. After it leaves, the far clip is 250
        // and both city objects are active.
        game.Then("exit PlayerEnter Player", "enter PlayerEnter Player");
        Assert.Equal(1000f, enter.Cam_Far.GetComponent<Camera>().farClipPlane);
        game.Then("exit PlayerEnter Player");
        Assert.Equal(250f, enter.Cam_Far.GetComponent<Camera>().farClipPlane);
        Assert.True(enter.City1.activeSelf && enter.City2.activeSelf);
    }

    [Fact]
    public void DotsSwapAndEmptyPrints()
    {
        // Dot1 is on before any step. By 0.2 s Dot1 is off and Dot2 is on. Empty's In and Out log
        // A and then B.
        var game = Play.Race();
        Assert.Equal("Dot1 (on)", game.Value("Dots.Dot1"));
        game.Then("wait 0.2");
        Assert.Equal(("Dot1 (off)", "Dot2 (on)"), (game.Value("Dots.Dot1"), game.Value("Dots.Dot2")));
        game.Then("click Empty.In", "click Empty.Out");
        Assert.Equal(new[] { "log: A", "log: B" }, Engine.Log.TakeLast(2));
    }
}
