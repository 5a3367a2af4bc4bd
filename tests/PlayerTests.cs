/*
 * Drives the player through a small level built by Level, where CameraRelativeControl and
 * AnimationController work the same player object. The tests cover walking by keys or the
 * on-screen stick, jumping, springs, water, wings, the bow and aimed arrows, carrying objects, and
 * dying. Input is faked with the Input setters and Press, and time is advanced with Host. Results
 * are read from the transform, the clip playing on the Animation, the statics and counts of prefab
 * copies.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    /// <summary>
    /// Set by Level, which every test calls before using them.
    /// </summary>
    GameObject player, camera;

    /// <summary>
    /// A level with its camera, the fall line, a floor whose top is at y 0, the on-screen buttons
    /// and the player standing on the floor.
    /// </summary>
    void Level(int controls)
    {
        // Tests pass 1 where they steer with keys and 0 where they use the on-screen stick.
        SaveLoadScr.useControll = controls;
        Make("GameInit", typeof(GameInit));
        camera = Make("Camera", typeof(Camera));
        camera.tag = "MainCamera";
        // The fall line is at y -20; the death test puts the player at y -30, below it.
        Make("Gremos").transform.position = new Vector3(0, -20, 0);
        GameObject floor = Make("Floor", typeof(Collider));
        floor.transform.position = new Vector3(0, -0.5f, 0);
        floor.transform.localScale = new Vector3(100, 1, 100);
        // Button rectangles span x 900–1000 for jump and 800–900 for attack. A touch at x 850
        // therefore lands on the attack button.
        Make("JumpButton", typeof(GUITexture), typeof(ButtonJumpScript)).guiTexture.pixelInset = new Rect(900, 0, 100, 100);
        Make("AttackButton", typeof(GUITexture), typeof(BtnAtk1)).guiTexture.pixelInset = new Rect(800, 0, 100, 100);
        player = Make("Player", typeof(AudioSource), typeof(Animation), typeof(CameraRelativeControl), typeof(AnimationController));
        player.tag = "Player";
        player.transform.position = new Vector3(0, 0.5f, 0);
        Child(player, "Shadow");
        // The shoot point sits one unit ahead along +z, the direction the arrows are expected to
        // fly.
        Child(player, "shootPoint").transform.localPosition = new Vector3(0, 0, 1);
        CameraRelativeControl control = player.GetComponent<CameraRelativeControl>();
        control.jumpSpeed = 16;
        control.wingsprop = Child(player, "Wings");
        control.bowprop = Child(player, "Bow");
        control.groundsmoke = Prefab("Smoke");
        control.watersplash = Prefab("Splash");
        AnimationController animation = player.GetComponent<AnimationController>();
        animation.animationTarget = player.GetComponent<Animation>();
        animation.arrowPref = Prefab("Arrow", typeof(Rigidbody), typeof(ArrowScr)).transform;
        animation.deadpref = Prefab("Dead");
        animation.poofpref = Prefab("Poof");
        animation.PowDownPrtcl = Prefab("PowDown");
        // A tenth of a second lets the player settle on the floor before the test begins.
        Host.Run(0.1f);
    }

    [Fact]
    public void ThePlayerWalksByKeysJumpsAndLands()
    {
        Level(1);
        // No CharacterController is added in Level, but the test expects the player to have one
        // and to be grounded.
        Assert.True(player.GetComponent<CharacterController>().isGrounded);
        // Holding Horizontal at 1 for one second is expected to carry the player to about x 5, at
        // unchanged height.
        Input.SetAxis("Horizontal", 1);
        Host.Run(1);
        Input.SetAxis("Horizontal", 0);
        Assert.Equal(5, player.transform.position.x, 0);
        Assert.Equal(0.5f, player.transform.position.y, 2);
        Assert.True(player.GetComponent<Animation>().IsPlaying("walk001"));

        // A 0.1 s press of Space must lift the player above y 0.8. After 2 s it should be back at
        // y 0.5, with one Smoke copy from the landing.
        Input.SetKey(KeyCode.Space, true);
        Host.Run(0.1f);
        Input.SetKey(KeyCode.Space, false);
        Assert.True(player.transform.position.y > 0.8f);
        Assert.True(player.GetComponent<Animation>().IsPlaying("jump001"));
        Host.Run(2);
        Assert.Equal(0.5f, player.transform.position.y, 2);
        Assert.Equal(1, Count("Smoke"));
    }

    [Fact]
    public void TheOnScreenStickMovesThePlayerToTheCamerasRightUntilTheFingerLifts()
    {
        GameObject stick = Make("LeftJoystick", typeof(GUITexture), typeof(Joystick));
        stick.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
        Level(0);
        // At a yaw of 90°, the camera's right points along world -z. Pushing the stick right
        // should therefore move the player toward -z while x stays near 0.
        camera.transform.eulerAngles = new Vector3(0, 90, 0);
        Input.SetTouches(new Touch { fingerId = 3, position = new Vector2(50, 50), phase = TouchPhase.Began });
        Host.Frame();
        // The touch starts at the pad's centre (50, 50) and moves 50 px right on a 100 px pad,
        // which is full deflection. The stick's x is expected to be exactly 1.
        Input.SetTouches(new Touch { fingerId = 3, position = new Vector2(100, 50), phase = TouchPhase.Moved });
        Host.Run(1);
        Assert.Equal(1, stick.GetComponent<Joystick>().position.x);
        Assert.Equal(0, player.transform.position.x, 1);
        Assert.True(player.transform.position.z < -4);

        // After the finger ends and no touches remain, the player must not move over the next 0.5
        // s.
        Input.SetTouches(new Touch { fingerId = 3, position = new Vector2(100, 50), phase = TouchPhase.Ended });
        Host.Frame();
        Input.SetTouches();
        Host.Frame();
        float stopped = player.transform.position.z;
        Host.Run(0.5f);
        Assert.Equal(stopped, player.transform.position.z);
    }

    [Fact]
    public void ATouchThatBeginsOffTheStickDoesNotTakeIt()
    {
        GameObject stick = Make("LeftJoystick", typeof(GUITexture), typeof(Joystick));
        stick.guiTexture.pixelInset = new Rect(0, 0, 100, 100);
        Level(0);
        Input.SetTouches(new Touch { fingerId = 1, position = new Vector2(300, 50), phase = TouchPhase.Began });
        Host.Frame();
        // The finger began at x 300, outside the pad, so its move to (50, 0) must leave the stick
        // at 0; taken, that move would read y -1.
        Input.SetTouches(new Touch { fingerId = 1, position = new Vector2(50, 0), phase = TouchPhase.Moved });
        Host.Run(0.5f);
        Assert.Equal(0, stick.GetComponent<Joystick>().position.y);
        Assert.Equal(0, player.transform.position.z);
    }

    [Fact]
    public void ASpringThrowsThePlayerUpAndWaterMakesItSwim()
    {
        Level(1);
        GameObject spring = Make("Spring", typeof(Collider));
        spring.tag = "JumpSpring";
        // The spring hit is sent by hand as the engine would send it. The 2 s run afterwards lets
        // the player land before the water part.
        player.SendMessage("OnControllerColliderHit", new ControllerColliderHit(spring.GetComponent<Collider>()));
        Host.Run(0.3f);
        Assert.True(player.transform.position.y > 1.5f);
        Host.Run(2);

        GameObject water = Make("Water", typeof(Collider));
        water.tag = "Water";
        Touch(player, water);
        Assert.True(AnimationController.swimming);
        Assert.Equal(1, Count("Splash"));
        Input.SetAxis("Horizontal", 1);
        Host.Run(0.1f);
        Assert.True(player.GetComponent<Animation>().IsPlaying("swim001"));
        Touch(player, water, "OnTriggerExit");
        Assert.False(AnimationController.swimming);
        // Leaving the water is expected to clear swimming and set ButtonJumpScript.jumping to 6.
        Assert.Equal(6, ButtonJumpScript.jumping);
    }

    [Fact]
    public void WingsShowAndAFlapInTheAirSlowsTheFall()
    {
        // CharPower is set before Level so that setup shows the Wings prop and hides the Bow.
        GameInit.CharPower = 1;
        Level(1);
        Assert.True(player.transform.Find("Wings").gameObject.activeSelf);
        Assert.False(player.transform.Find("Bow").gameObject.activeSelf);
        Press(KeyCode.Space);
        Host.Run(0.5f);
        // The drop is measured over 0.1 s, first while falling freely and then just after a second
        // Space press in the air, which must give the smaller drop.
        float before = player.transform.position.y;
        Host.Run(0.1f);
        float falling = before - player.transform.position.y;
        Press(KeyCode.Space);
        before = player.transform.position.y;
        Host.Run(0.1f);
        Assert.True(before - player.transform.position.y < falling);
        Assert.True(player.GetComponent<Animation>().IsPlaying("fly001"));
    }

    [Fact]
    public void TheAttackButtonShootsOneArrowAPressWithTheBow()
    {
        GameInit.CharPower = 2;
        Level(1);
        // Holding the attack key is expected to fire a single arrow and leave atck at 2. Holding
        // it for another second adds no arrow, and that arrow passes z 10.
        Input.SetKey(KeyCode.LeftShift, true);
        Host.Run(0.1f);
        Assert.Equal(1, Count("Arrow"));
        Assert.Equal(2, BtnAtk1.atck);
        Host.Run(1);
        Assert.Equal(1, Count("Arrow"));
        Assert.True(GameObject.FindGameObjectWithTag("Arrow").transform.position.z > 10);

        // Without the bow (power 1), the old arrow must be gone after 2 s, and a new press must
        // fire nothing.
        GameInit.CharPower = 1;
        Input.SetKey(KeyCode.LeftShift, false);
        Host.Run(2);
        Assert.Equal(0, Count("Arrow"));
        Press(KeyCode.LeftShift);
        Assert.Equal(0, Count("Arrow"));

        GameInit.CharPower = 2;
        // Only the first finger is on the attack button (800–900); the second touch, at x 300, is
        // elsewhere.
        Input.SetTouches(new Touch { fingerId = 1, position = new Vector2(850, 50), phase = TouchPhase.Began },
            new Touch { fingerId = 2, position = new Vector2(300, 50), phase = TouchPhase.Moved });
        Host.Frame();
        Assert.Equal(1, Count("Arrow"));
    }

    [Fact]
    public void AnArrowTurnsToTheNearestEnemyAhead()
    {
        GameInit.CharPower = 2;
        Level(1);
        GameObject enemy = Make("Enemy");
        enemy.tag = "Enemy";
        enemy.transform.position = new Vector3(3, 0.5f, 4);
        Host.Frame();
        Press(KeyCode.LeftShift);
        GameObject arrow = GameObject.FindGameObjectWithTag("Arrow");
        Vector3 flight = arrow.rigidbody.velocity;
        // The enemy sits 3 to the side and 4 ahead of the player, so the arrow's velocity is
        // expected to have x/z = 0.75.
        Assert.Equal(3 / 4f, flight.x / flight.z, 2);

        // Moved ten times farther, to distance 50, the enemy is no longer aimed at, and the newest
        // arrow flies straight with x velocity 0.
        enemy.transform.position = new Vector3(30, 0.5f, 40);
        Host.Run(2);
        Press(KeyCode.LeftShift);
        GameObject[] arrows = GameObject.FindGameObjectsWithTag("Arrow");
        Assert.Equal(0, arrows[arrows.Length - 1].rigidbody.velocity.x, 2);
    }

    [Fact]
    public void AnObjectAheadIsPickedUpWithTheAttackAndThrownOnRelease()
    {
        Level(1);
        GameObject hand = Child(player, "Hand");
        // The test hands the bw component the hand object as handpos.
        player.AddComponent<bw>().handpos = hand;
        GameObject box = Make("Box", typeof(Collider), typeof(Rigidbody));
        box.tag = "DynamicObject";
        box.rigidbody.isKinematic = true;
        // The box sits one unit ahead of the player, along +z.
        box.transform.position = new Vector3(0, 0, 1);
        box.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        Input.SetKey(KeyCode.LeftShift, true);
        // After two frames of holding the attack key, the box is expected to hang from the hand
        // with its collider off.
        Host.Frame();
        Host.Frame();
        Assert.Same(hand.transform, box.transform.parent);
        Assert.False(box.collider.enabled);
        // Releasing the key is expected to detach the box, turn its collider back on and throw it
        // at about 10 along z.
        Input.SetKey(KeyCode.LeftShift, false);
        Host.Frame();
        Assert.Null(box.transform.parent);
        Assert.True(box.collider.enabled);
        Assert.Equal(10, box.rigidbody.velocity.z, 1);
    }

    [Fact]
    public void ThePlayerDiesWithNoHealthOrBelowTheFallLine()
    {
        Level(1);
        // With no health, the Poof copy and the die001 clip come at once, and the Dead copy after
        // 0.6 s.
        GameInit.PlayerHealth = 0;
        Host.Frame();
        Assert.Equal(1, Count("Poof"));
        Assert.True(player.GetComponent<Animation>().IsPlaying("die001"));
        Assert.Equal(0, Count("Dead"));
        Host.Run(0.6f);
        Assert.Equal(1, Count("Dead"));

        // Only the scene is cleared here, so statics set by the first part stay as they are.
        Host.NewScene();
        Level(1);
        player.transform.position = new Vector3(0, -30, 0);
        Host.Frame();
        // Positions are compared through ToString, which Unity writes with one decimal, so tiny
        // float differences do not fail the check.
        Assert.Equal(new Vector3(-990, 990, 0).ToString(), GameObject.FindGameObjectWithTag("Dead").transform.position.ToString());
    }
}
