/*
 * Scene tests for the trap and scenery behaviours, each building objects in a fresh scene,
 * advancing simulated time through Host, and checking positions, colliders, audio and textures at
 * set moments. Touch stands in for the player reaching a trap, and Frame is called before the
 * first touch so that start-up code has run first. The timings in the asserts record how long each
 * behaviour is expected to take.
 */
using UnityEngine;
using Xunit;

public class TrapTests : SceneTest
{
    [Fact]
    public void AFallingFloorShakesFallsAndComesBack()
    {
        GameObject floor = Make("Floor", typeof(GroundFallScr));
        floor.transform.position = new Vector3(10, 0, 0);
        GameObject player = Player(new Vector3(10, 1, 0));
        Host.Frame();
        // After the touch the floor should only shake for half a second: x stays within a small
        // band around 10 while y stays exactly 0.
        Touch(floor, player);
        Host.Run(0.5f);
        Assert.InRange(floor.transform.position.x, 9.8f, 10.4f);
        Assert.Equal(0, floor.transform.position.y);
        // Two seconds after the touch the floor must be well below -15, and below -40 after four.
        Host.Run(1.5f);
        Assert.True(floor.transform.position.y < -15);
        Host.Run(2);
        Assert.True(floor.transform.position.y < -40);
        // A touch while the floor is down must not stop it from coming back.
        Touch(floor, player);
        Host.Run(6);
        // The position is compared through ToString, so only the printed, rounded form has to
        // match the start point.
        Assert.Equal(new Vector3(10, 0, 0).ToString(), floor.transform.position.ToString());
        // A touch after the floor is back must make it fall again, which shows the cycle can
        // repeat.
        Touch(floor, player);
        Host.Run(1.5f);
        Assert.True(floor.transform.position.y < -5);
    }

    [Fact]
    public void AMovingPlatformGoesToItsPointAndBack()
    {
        GameObject platform = Make("Platform", typeof(MovingPlatScr));
        platform.GetComponent<MovingPlatScr>().pointB = Make("PointB").transform;
        platform.GetComponent<MovingPlatScr>().pointB.position = new Vector3(0, 10, 0);
        // Reaching y 5 after 1.25 s and y 10 after 2.5 s implies about 4 units per second. The
        // next 2.5 s must bring the platform back to 0.
        Host.Run(1.25f);
        Assert.Equal(5, platform.transform.position.y, 0);
        Host.Run(1.25f);
        Assert.Equal(10, platform.transform.position.y, 0);
        Host.Run(2.5f);
        Assert.Equal(0, platform.transform.position.y, 0);
    }

    [Fact]
    public void AnIceSpikeFallsSevenAndAKnightSwingsOnceWhenThePlayerComes()
    {
        GameObject ground = Make("Ground", typeof(Collider));
        ground.transform.position = new Vector3(0, -0.5f, 0);
        ground.transform.localScale = new Vector3(10, 1, 10);
        GameObject spike = Make("Spike", typeof(Collider), typeof(AudioSource), typeof(IcespikeScr));
        spike.transform.position = new Vector3(0, 8, 0);
        GameObject spikeHit = Child(spike, "Cubet", typeof(Collider));
        GameObject shadow = Child(spike, "Shadow");
        GameObject knight = Make("Knight", typeof(Collider), typeof(AudioSource), typeof(KnightTrapScr));
        knight.transform.position = new Vector3(5, 0, 0);
        GameObject axe = Child(knight, "knaxe", typeof(Collider));
        GameObject player = Player(new Vector3(3, 0, 0));
        Host.Frame();
        // Right after start-up, the spike's hit collider is off and the shadow sits at 0.1 in y.
        // The knight also rests at an x angle of 358.
        Assert.False(spikeHit.collider.enabled);
        Assert.Equal(358, knight.transform.localEulerAngles.x, 1);
        Assert.Equal(0.1f, shadow.transform.position.y, 3);

        Touch(spike, player);
        Touch(knight, player);
        Host.Run(0.5f);
        // For the first half second the spike only wobbles around its starting height, while the
        // axe collider is already on.
        Assert.InRange(spike.transform.position.y, 7.7f, 8.3f);
        Assert.True(axe.collider.enabled);
        Host.Run(0.2f, 1 / 60f);
        // Once swung, the knight is at 270 degrees with its sound playing and the axe collider
        // off. Its KnightTrapScr is gone, so it can swing only once.
        Assert.Equal(270, knight.transform.localEulerAngles.x, 1);
        Assert.True(knight.audio.isPlaying);
        Assert.False(axe.collider.enabled);
        Assert.Null(knight.GetComponent<KnightTrapScr>());
        Host.Run(0.4f);
        // The hit collider turns on about 0.9 s after the touch, and by 1.3 s the spike is below 1
        // with its own collider off.
        Assert.True(spikeHit.collider.enabled);
        Host.Run(0.4f);
        Assert.True(spike.transform.position.y < 1);
        Assert.True(spike.audio.isPlaying);
        Assert.False(spike.collider.enabled);
        // The shadow keeps its height at 0.1 while the spike falls.
        Assert.Equal(0.1f, shadow.transform.position.y, 3);
        // A second touch after landing must not move the spike again.
        Touch(spike, player);
        float stopped = spike.transform.position.y;
        Host.Run(2);
        Assert.Equal(stopped, spike.transform.position.y);
    }

    [Fact]
    public void RocksAreSpawnedLeftAndRightInTurnRollAndBreak()
    {
        GameObject rock = Prefab("Rock", typeof(RollingRockScr));
        Child(rock, "Shadow");
        Child(rock, "rollrock");
        Host.Prefab(rock);
        GameObject spawner = Make("Spawner", typeof(SpawnRocksScr));
        spawner.GetComponent<SpawnRocksScr>().prefab = rock;
        spawner.GetComponent<SpawnRocksScr>().timeDelay = 1;
        // With timeDelay 1, one rock appears after about a second at x 4. The next appears a
        // second later at x -4, so the sides alternate.
        Host.Run(1.1f);
        GameObject first = GameObject.FindGameObjectWithTag("Rock");
        Assert.Equal(4, first.transform.position.x);
        Host.Run(1);
        Assert.Equal(2, Count("Rock"));
        Assert.Equal(-4, GameObject.FindGameObjectsWithTag("Rock")[1].transform.position.x);
        // In its first second the first rock should have rolled to a z between -9 and -7.5.
        Assert.InRange(first.transform.position.z, -9, -7.5f);
        // Dropping a rock to y -21 should destroy it within a frame, which Unity's bool conversion
        // reports as false.
        first.transform.position = new Vector3(0, -21, 0);
        Host.Frame();
        Assert.False(first);

        GameObject falling = Make("Falling", typeof(FallingrockScr));
        Child(falling, "Shadow");
        falling.GetComponent<FallingrockScr>().prtclrock = Prefab("Dust");
        Host.Frame();
        // A falling rock at y -3 is destroyed and leaves a Dust object at y -2.5.
        falling.transform.position = new Vector3(0, -3, 0);
        Host.Frame();
        Assert.False(falling);
        Assert.Equal(-2.5f, GameObject.FindGameObjectWithTag("Dust").transform.position.y);
    }

    [Fact]
    public void BallsAndSceneryTurnAndSlideOnTheirTimes()
    {
        GameObject ball = Make("Ball", typeof(RollingBallScr));
        GameObject swing = Make("Swing", typeof(RotatePingPong));
        GameObject wheel = Make("Wheel", typeof(RotateScr));
        wheel.GetComponent<RotateScr>().RotSpeed = new Vector3(0, 90, 0);
        GameObject rising = Make("Rising", typeof(NewBehaviourScript));
        Host.Frame();
        // After one frame the ball is at x 10. It should be at 15 about 2.5 s in and at exactly 20
        // by 5.5 s.
        Assert.Equal(10, ball.transform.position.x, 1);
        Host.Run(0.78f);
        Assert.Equal(45, swing.transform.eulerAngles.x, 0);
        Assert.Equal(72, wheel.transform.eulerAngles.y, 0);
        Host.Run(1.72f);
        Assert.Equal(15, ball.transform.position.x, 1);
        Assert.Equal(2.9f, rising.transform.position.y, 0);
        Host.Run(3);
        Assert.Equal(20, ball.transform.position.x);
    }

    [Fact]
    public void TexturesScrollAndAlternateAndClipsTakeTheirSpeed()
    {
        GameObject water = Make("Water", typeof(Renderer), typeof(ScrollTexture));
        GameObject fall = Make("Fall", typeof(Renderer), typeof(ScrollTextureB));
        GameObject torch = Make("Torch", typeof(Renderer), typeof(TexAnimScr));
        TexAnimScr frames = torch.GetComponent<TexAnimScr>();
        frames.texA = Texture();
        frames.texB = Texture();
        GameObject flag = Make("Flag", typeof(Animation), typeof(AnimationSpeed));
        flag.GetComponent<Animation>().clip = new AnimationClip { name = "wave" };
        flag.GetComponent<AnimationSpeed>().animationTarget = flag.GetComponent<Animation>();
        flag.GetComponent<AnimationSpeed>().speed = 2.5f;
        // The torch shows texB at 0.08 s and texA again at 0.14 s, so the two textures alternate.
        Host.Run(0.08f);
        Assert.Same(frames.texB, torch.renderer.material.mainTexture);
        Host.Run(0.06f);
        Assert.Same(frames.texA, torch.renderer.material.mainTexture);
        Host.Run(1.88f);
        // By about 2 s, water has scrolled its main texture offset by 1 in x and the fall by 1 in
        // y.
        Assert.Equal(1, water.renderer.material.GetTextureOffset("_MainTex").x, 1);
        Assert.Equal(1, fall.renderer.material.GetTextureOffset("_MainTex").y, 1);
        // The clip named wave must carry the speed of 2.5 set on AnimationSpeed.
        Assert.Equal(2.5f, flag.GetComponent<Animation>()["wave"].speed);
    }

    [Fact]
    public void EffectsHideOnStartOrGoAfterTheirTime()
    {
        GameObject marker = Make("Marker", typeof(Renderer), typeof(HideOnStart));
        GameObject puff = Make("Puff", typeof(TimedDestr));
        puff.GetComponent<TimedDestr>().timer = 0.5f;
        Host.Frame();
        // HideOnStart turns off the renderer and removes itself, but leaves the object active.
        Assert.False(marker.renderer.enabled);
        Assert.Null(marker.GetComponent<HideOnStart>());
        Assert.True(marker.activeSelf);
        Host.Run(0.4f);
        // With a timer of 0.5 the puff still exists at 0.4 s and is gone by 0.6 s.
        Assert.True(puff);
        Host.Run(0.2f);
        Assert.False(puff);
    }
}
