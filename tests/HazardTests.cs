/*
 * Builds each hazard script alone with Make, which fills its GameObject fields with parts at local
 * position (0.3, 0.6, 0.9), then steps time to check how it moves. Endless movers are checked with
 * AssertStillMoving after a warm-up. Chained movers are checked with AssertVisits, which needs the
 * given points reached in order. Traps that wait for the ball need Play first so Scenes.Enter has
 * a player to send in, and are checked both before and after the trigger.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level's movers, spinners, traps and effects, each placed as a scene would.</summary>
public class HazardTests : GameTest
{
    [Fact]
    public void TimedMovers_GoToAndFroWithoutEnd()
    {
        // After 12 seconds, each of these must still change some part in every 4-second window. A
        // mover that stops at the end of one leg fails.
        AssertStillMoving(12f, 4f, Make<MeveStep>(), Make<MovePlateTenScript>(), Make<MoveSinglePlateScript>(), Make<MoveThreadPlates>(),
            Make<PlatesMoveScript>(), Make<PlatesMoveWithBoxesScript>(), Make<SinglePalteMoveLvl5>(), Make<SinglePlateToFroLvl2>(),
            Make<StepsMovingThreadScript>(), Make<StepsMovingThreadTScript>(), Make<StepsPianoMoveScript>(), Make<StepsToandFroScript>(),
            Make<ThreadsStepsMove>(), Make<ZdirMovePlate>(), Make<BoxesUpDownScript>(), Make<BoxesScaleAIScript>());
    }

    [Fact]
    public void ChainedMovers_EachLegStartsTheNext()
    {
        MoveToandFro pole = Make<MoveToandFro>();
        (pole.x1, pole.y1, pole.z1, pole.x2, pole.y2, pole.z2) = (1, 2, 3, 4, 5, 6);
        ScaleObjectScript scaler = Make<ScaleObjectScript>();
        (scaler.x1, scaler.y1, scaler.z1, scaler.x2, scaler.y2, scaler.z2) = (2, 2, 2, 0.5f, 0.5f, 0.5f);
        Vector3 one = new Vector3(1, 2, 3), two = new Vector3(4, 5, 6);
        AssertVisits(5f, () => pole.Pole.transform.localPosition, one, two, one);
        AssertVisits(5f, () => scaler.Pole.transform.localScale, Vector3.one * 0.5f, Vector3.one * 2, Vector3.one * 0.5f);
        StagesUpDownScript stages = Make<StagesUpDownScript>();
        (stages.Up_Val, stages.Down_Val) = (3, -3);
        SeaSawLvl3 seaSaw = Make<SeaSawLvl3>();
        // Only y changes, between Up_Val and Down_Val; x and z keep the values Part gave them.
        Vector3 up = new Vector3(0.3f, 3, 0.9f), down = new Vector3(0.3f, -3, 0.9f);
        AssertVisits(6.1f, () => stages.Steps[0].transform.localPosition, up, down, up);
        // The seesaw's first step tips between x 80 and x 100 degrees.
        AssertVisits(6.5f, () => seaSaw.Steps[0].transform.localEulerAngles, new Vector3(80, 0, 0), new Vector3(100, 0, 0), new Vector3(80, 0, 0));

        Play();
        HitHammerTriggerScript hammer = Make<HitHammerTriggerScript>();
        (hammer.x1, hammer.y1, hammer.z1, hammer.x2, hammer.y2, hammer.z2) = (1, 2, 3, 4, 5, 6);
        // Two idle seconds leave the hammer's pole at Part's position, because it moves only once
        // the ball enters.
        Engine.Run(2f);
        Assert.Equal(new Vector3(0.3f, 0.6f, 0.9f), hammer.Pole.transform.localPosition);
        Scenes.Enter(hammer.gameObject);
        AssertVisits(6f, () => hammer.Pole.transform.localPosition, one, two, one);
    }

    [Fact]
    public void SpinnersAndSwingers_TurnWithoutEnd_AndTheStartingGateOpensOnce()
    {
        TireRevolveScript tire = Make<TireRevolveScript>();
        tire._y = 2;
        RotateToFro_LevelFive fro = Make<RotateToFro_LevelFive>();
        (fro.MovetoX1, fro.MovetoX2, fro.RotateX1, fro.RotateX2) = (2, -2, 3, -3);
        PendulumMovement pendulum = Make<PendulumMovement>();
        (pendulum.rotateToX, pendulum.delatTime) = (40, 1);
        StartingGateAnimScript gate = Make<StartingGateAnimScript>();
        LightPoleMoveScript lightPole = Make<LightPoleMoveScript>();
        AssertStillMoving(10f, 6f, Make<Rotate>(), Make<RotSphere>(), tire, Make<AxeBladeRotate>(), Make<StageAnimScript>(),
            Make<GlobeRotates>(), Make<RollingToFro>(), Make<RotToFroLvl22Script>(), Make<RotToFroLvl3Script>(),
            Make<RotateAxeToandFro>(), fro, Make<HammerRotateScript>(), Make<TwoSidesHammerHit>(), pendulum,
            lightPole, Make<SeaSawMove>());
        // Sixteen seconds after it is built, the starting gate should still rest at right x 270
        // and left x 265, so it opened once and stayed open.
        Assert.Equal((270, 265), (Near(gate.RightSide.transform.localEulerAngles.x), Near(gate.LeftSide.transform.localEulerAngles.x)));

        // With rotateToX 40 and delatTime 1, the pendulum should swing to 40, back to 0 and out to
        // 40 again.
        AssertVisits(9f, () => pendulum.transform.localEulerAngles, new Vector3(40, 0, 0), Vector3.zero, new Vector3(40, 0, 0));
        // The pole turns out to z 180 and back through 90, never round through 270.
        float[] poleTurns = Enumerable.Range(0, 180).Select(_ => { Engine.Step(); return Near(lightPole.Pole.transform.localEulerAngles.z); }).ToArray();
        // The first argument is the superset, so 180 steps must include both 0 and 180.
        Assert.Subset(poleTurns.ToHashSet(), new HashSet<float> { 0f, 180f });
        Assert.All(poleTurns, z => Assert.InRange(z, 0f, 180f));
    }

    [Fact]
    public void PlayerTriggeredTraps_WaitForTheBall()
    {
        Play();
        BallMoveTriggerScript rollingBall = Make<BallMoveTriggerScript>();
        Rigidbody rolling = rollingBall.Ball_Obj.AddComponent<Rigidbody>();
        FallBoxesSystem boxes = Make<FallBoxesSystem>();
        FallPlatesScript plates = Make<FallPlatesScript>();
        // All the trap bodies must stay kinematic until the ball enters, and fall once it does.
        // The rolling ball is checked with them.
        Rigidbody[] bodies = boxes.Steps.Concat(plates.Floors).Select(o => o.AddComponent<Rigidbody>()).Append(rolling).ToArray();
        FanRotateTrigScript fan = Make<FanRotateTrigScript>();
        fan.myRotate = fan.gameObject.AddComponent<Rotate>();
        RotateBox_Trig box = Make<RotateBox_Trig>();
        box.myRotate = box.gameObject.AddComponent<Rotate>();
        TriggerBoxesScript gifts = Make<TriggerBoxesScript>();
        SpeedBallColdScript speedBall = Make<SpeedBallColdScript>();
        MonoBehaviour[] traps = { rollingBall, boxes, plates, fan, box, gifts, speedBall };
        Engine.Run(1f);
        // Before the trigger, the fan and box have not turned and the gift box is at full depth.
        Assert.All(bodies, b => Assert.True(b.isKinematic));
        Assert.All(new MonoBehaviour[] { fan, box }, o => Assert.Equal(Vector3.zero, o.transform.localEulerAngles));
        Assert.Equal(1f, gifts.GiftBoxes[1].transform.localScale.z);

        foreach (MonoBehaviour trap in traps) Scenes.Enter(trap.gameObject);
        Assert.All(bodies, b => Assert.False(b.isKinematic));
        // Falling boxes are expected to get an upward push rather than just drop.
        Assert.All(boxes.Steps, s => Assert.True(s.GetComponent<Rigidbody>().velocity.y > 0));
        Rigidbody ball = Scenes.Ball.AddComponent<Rigidbody>();
        // The ball is moved to the right of the speed ball, so the collision is expected to push
        // it toward positive x and play the hit sound.
        Scenes.Ball.transform.position += Vector3.right;
        speedBall.gameObject.SendMessage("OnCollisionEnter", new Collision(Scenes.Ball));
        Assert.True(ball.velocity.x > 0);
        Assert.True(PlayerController.Instance.BallHit_BGS.isPlaying);
        Engine.Run(1f);
        Assert.NotEqual(0, fan.transform.localEulerAngles.x);
        Assert.NotEqual(0, box.transform.localEulerAngles.x);
        // One second after the trigger, gift box 0 is at depth 0.4 with its collider on. About
        // three seconds in, box 1 has shrunk to zero and box 2's collider is off.
        Assert.Equal(0.4f, Near(gifts.GiftBoxes[0].transform.localScale.z));
        Assert.True(gifts.GiftBoxes[0].GetComponent<BoxCollider>().enabled);
        Engine.Run(2.1f);
        Assert.Equal(0f, Near(gifts.GiftBoxes[1].transform.localScale.z));
        Assert.False(gifts.GiftBoxes[2].GetComponent<BoxCollider>().enabled);
    }

    [Fact]
    public void Effects_AsteroidsDragonFireLaserAndScrollingTexture()
    {
        AsteroidMovement asteroids = Make<AsteroidMovement>();
        // A right-side asteroid 0.005 short of -100 passes it in one step and should reappear at x
        // 100. The left-side one mirrors this, from 99.995 to -100.
        asteroids.astrdsRight[0].transform.localPosition = new Vector3(-99.995f, 4, 5);
        asteroids.astrdsLeft[0].transform.localPosition = new Vector3(99.995f, 4, 5);
        DragonFire dragon = Make<DragonFire>();
        dragon._Fire = dragon.gameObject.AddComponent<ParticleSystem>();
        LaserShoot laser = Make<LaserShoot>();
        laser.m_muzzle = laser.transform;
        MaterialMover mover = Make<MaterialMover>();
        mover.gameObject.AddComponent<Renderer>().material = new Material();
        Collider fire = dragon.Fire_Cold.GetComponent<BoxCollider>();

        Engine.Step();
        Assert.Equal(new Vector3(100, 4, 5), asteroids.astrdsRight[0].transform.localPosition);
        Assert.Equal(new Vector3(-100, 4, 5), asteroids.astrdsLeft[0].transform.localPosition);
        // An asteroid that does not wrap starts at Part's x 0.3 and should move -0.01 in one step.
        Assert.Equal(-0.01f, Near(asteroids.astrdsRight[1].transform.localPosition.x - 0.3f));
        Engine.Run(4.9f);
        // Three shot clones are expected about 4.9 seconds in.
        Assert.Equal(3, Object.FindObjectsOfType<Transform>().Count(t => t.name.EndsWith("m_shotPrefab(Clone)")));
        // The texture's x offset should keep pace with Time.time.
        Assert.Equal(Near(Time.time), Near(mover.GetComponent<Renderer>().material.GetTextureOffset("_MainTex").x));
        // The dragon's fire plays about 6.9 s in with its collider still off. The collider comes
        // on by 8.4 s, and both are off again by 9.4 s.
        Engine.Run(2f);
        Assert.True(dragon._Fire.isPlaying);
        Assert.False(fire.enabled);
        Engine.Run(1.5f);
        Assert.True(fire.enabled);
        Engine.Run(1f);
        Assert.False(fire.enabled || dragon._Fire.isPlaying);
    }
}
