/*
 * Checks the pickup and container scripts by building small scenes from the SceneTest helpers,
 * sending trigger messages with Touch, and advancing time with Host.Frame and Host.Run. Each test
 * then reads the game's statics (GameInit, SaveLoadScr, BtnAtk1, PauseScr) and counts the tagged
 * copies of prefabs. SceneTest restores every static to its fresh-process value before each test,
 * so the expected totals here start from those values. Destroyed objects are checked with
 * Assert.False, which relies on Unity's bool conversion of a destroyed object.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PickupTests : SceneTest
{
    /// <summary>
    /// Adds the "halo" and "Shadow" children that the pickups are built with, then sets a public
    /// field named particle through reflection, so one helper serves any T that declares that
    /// field. For a T without it, GetField returns null and the SetValue call throws.
    /// </summary>
    static GameObject Pickup<T>(string name, GameObject particle) where T : MonoBehaviour
    {
        GameObject pickup = Make(name, typeof(T));
        Child(pickup, "halo");
        Child(pickup, "Shadow");
        typeof(T).GetField("particle").SetValue(pickup.GetComponent<T>(), particle);
        return pickup;
    }

    [Fact]
    public void PickupsAddToTheRunAndEachHaloRingsHigher()
    {
        GameObject player = Player(Vector3.zero);
        GameObject sparkle = Prefab("Sparkle", typeof(AudioSource), typeof(HaloSoundScr));
        var halos = new[] { Pickup<CoinScr>("Halo", sparkle), Pickup<CoinScr>("Halo", sparkle), Pickup<CoinScr>("Halo", sparkle) };
        GameObject star = Pickup<StarPickScr>("Star", Prefab("Shine"));
        GameObject life = Pickup<LifePick>("Life", Prefab("OneUp", typeof(lifeupScr)));
        // One frame runs before any Touch, so each component has been updated once before its
        // first trigger message.
        Host.Frame();
        foreach (GameObject halo in halos)
        {
            Touch(halo, player);
            Host.Frame();
            Assert.False(halo);
        }
        // Pitches are rounded to two decimals so that float sums compare exactly. The test expects
        // the three sparkle copies, in the order they are found, to rise by 0.1 per halo taken:
        // 1.1, 1.2, 1.3.
        Assert.Equal(new[] { 1.1f, 1.2f, 1.3f }, GameObject.FindGameObjectsWithTag("Sparkle").Select(s => (float)System.Math.Round(s.audio.pitch, 2)));
        Assert.True(GameObject.FindGameObjectsWithTag("Sparkle").All(s => s.audio.isPlaying));
        Assert.Equal(3, GameInit.COINS);
        Touch(star, player);
        Assert.Equal(1, GameInit.STARS);
        // The height is read before the touch because the OneUp copy is expected 0.8 above where
        // the life pickup stood, to one decimal.
        float lifeHeight = life.transform.position.y;
        Touch(life, player);
        Assert.Equal(4, SaveLoadScr.Lives);
        Assert.Equal(2030, SaveLoadScr.Score);
        // The star is not expected to vanish on the touch itself; it must be gone within one
        // second, and the OneUp copy within a further 0.6 s.
        Host.Run(1);
        Assert.False(star);
        GameObject oneUp = GameObject.FindGameObjectWithTag("OneUp");
        Assert.Equal(lifeHeight + 0.8f, oneUp.transform.position.y, 1);
        Host.Run(0.6f);
        Assert.False(oneUp);
    }

    [Fact]
    public void ALaunchedHaloPopsUpAndVanishesUncollected()
    {
        GameObject floor = Make("Floor", typeof(Collider));
        floor.transform.position = new Vector3(0, -3, 0);
        GameObject halo = Pickup<CoinScr>("Halo", Prefab("Sparkle"));
        // With a Rigidbody, the halo is expected to pop above y 0.5 within 0.3 s and destroy
        // itself within 10 s without being touched.
        halo.AddComponent<Rigidbody>();
        Host.Frame();
        // After one frame the Shadow child is expected at local y -2.4, to three decimals, with
        // the floor placed at y -3.
        Assert.Equal(-2.4f, halo.transform.Find("Shadow").localPosition.y, 3);
        Host.Run(0.3f);
        Assert.True(halo.transform.position.y > 0.5f);
        Host.Run(10);
        Assert.False(halo);
    }

    [Fact]
    public void ACloudDropsHalosWhenBumpedFromAboveUntilItsFifthBump()
    {
        GameObject cloud = Make("Cloud", typeof(CloudCoinsScr));
        cloud.GetComponent<CloudCoinsScr>().CoinsPref = Prefab("Halo");
        GameObject below = Player(new Vector3(0, -1, 0)), above = Player(new Vector3(0, 1, 0));
        Host.Frame();
        // A bump from a player below the cloud must drop nothing.
        Touch(cloud, below);
        Host.Run(0.2f);
        Assert.Equal(0, Count("Halo"));
        // Two bumps from above in the same frame are expected to drop only one halo.
        Touch(cloud, above);
        Touch(cloud, above);
        Host.Run(0.2f);
        Assert.Equal(1, Count("Halo"));
        // These four bumps, 0.6 s apart, bring the count of effective bumps to five. After the
        // fifth, the CloudCoinsScr component is expected to be gone while the cloud object stays.
        for (int i = 0; i < 4; i++)
        {
            Host.Run(0.6f);
            Touch(cloud, above);
        }
        Host.Run(0.6f);
        Assert.Null(cloud.GetComponent<CloudCoinsScr>());
        int dropped = Count("Halo");
        Touch(cloud, above);
        Host.Run(0.2f);
        Assert.Equal(dropped, Count("Halo"));
        Assert.True(cloud);
    }

    [Fact]
    public void AnAttackBreaksACrateIntoAHalo()
    {
        GameObject crate = Make("Crate", typeof(CrateScr));
        crate.GetComponent<CrateScr>().breakPrtcl = Prefab("Splinters");
        crate.GetComponent<CrateScr>().CoinPref = Prefab("Halo");
        Host.Frame();
        // Touching the crate with the player must not break it; only an object tagged Attack does.
        // The Attack object is destroyed along with the crate.
        Touch(crate, Player(Vector3.zero));
        GameObject arrow = Make("Arrow", typeof(Collider));
        arrow.tag = "Attack";
        Host.Frame();
        Assert.True(crate);
        Touch(crate, arrow);
        Host.Frame();
        Assert.False(crate);
        Assert.False(arrow);
        Assert.Equal(1, Count("Halo"));
        Assert.Equal(1, Count("Splinters"));
    }

    [Fact]
    public void PowerItemsRiseHealAndAddUpToBothPowers()
    {
        Make("GameInit", typeof(GameInit));
        GameObject wings = Make("Wings", typeof(ItemPickScript));
        GameObject bow = Make("Bow", typeof(ItemPickScript));
        // The wings keep their default ItemID and the bow uses 2. CharPower is expected to be 1
        // after the wings and 3 after the bow too, so the two powers add up.
        bow.GetComponent<ItemPickScript>().ItemID = 2;
        wings.GetComponent<ItemPickScript>().particle = bow.GetComponent<ItemPickScript>().particle = Prefab("Glow");
        wings.transform.position = bow.transform.position = new Vector3(0, 0.5f, 0);
        GameObject player = Player(Vector3.zero);
        // Over 3 s both items are expected to rise from y 0.5 to about y 2.
        Host.Run(3);
        Assert.Equal(2, wings.transform.position.y, 1);
        Touch(wings, player);
        Assert.Equal(1, GameInit.CharPower);
        Assert.Equal(2, GameInit.PlayerHealth);
        Assert.Equal(20, GameInit.hurtdelay);
        Touch(bow, player);
        Assert.Equal(3, GameInit.CharPower);
        Assert.Equal(1000, SaveLoadScr.Score);

        // An item left untouched is expected to be destroyed within 20.1 s.
        GameObject left = Make("Left", typeof(ItemPickScript));
        Host.Run(20.1f);
        Assert.False(left);
    }

    [Fact]
    public void AChestShowsItsSignAndOpensOnAnAttackPress()
    {
        GameObject chest = Make("Chest", typeof(TreChestScript));
        TreChestScript script = chest.GetComponent<TreChestScript>();
        script.signobj = Make("Sign", typeof(Renderer));
        script.particle = Prefab("Sparks");
        script.OpenTresurePref = Prefab("OpenChest");
        script.ItemSpawn = Prefab("Item");
        GameObject player = Player(Vector3.zero);
        Host.Frame();
        Touch(chest, player);
        Assert.True(script.signobj.renderer.enabled);
        Touch(chest, player, "OnTriggerExit");
        Assert.False(script.signobj.renderer.enabled);
        // With atck at 2, a stay in the trigger must not open the chest; only a value of 1 does.
        BtnAtk1.atck = 2;
        Touch(chest, player, "OnTriggerStay");
        Host.Frame();
        Assert.Equal(0, Count("Item"));
        BtnAtk1.atck = 1;
        Touch(chest, player, "OnTriggerStay");
        Host.Frame();
        Assert.False(chest);
        // The product of three non-negative counts is 1 only when each count is exactly 1.
        Assert.Equal(1, Count("Item") * Count("OpenChest") * Count("Sparks"));
    }

    [Fact]
    public void ASignpostOpensAMessageBoxThatPausesUntilClosed()
    {
        GameObject box = Prefab("MsgBox", typeof(GUIText), typeof(MsgBoxScr));
        Child(box, "TextShadow", typeof(GUIText));
        GameObject picture = Child(box, "Picture", typeof(GUITexture));
        box.GetComponent<MsgBoxScr>().picobj = picture;
        Child(box, "Close", typeof(BtnCloseScr)).GetComponent<BtnCloseScr>().ObjToDestroy = box;
        // The box goes to Host.Prefab again after its children are added, as Banner in SceneTest
        // also does.
        Host.Prefab(box);
        GameObject post = Make("Signpost", typeof(TabelaScr));
        TabelaScr sign = post.GetComponent<TabelaScr>();
        sign.MsgBox = box;
        sign.signobj = Make("Sign", typeof(Renderer));
        sign.MsgTxt = "Jump on the clouds";
        sign.MsgIcon = Texture();
        GameObject player = Player(Vector3.zero);
        Host.Frame();
        Touch(post, player);
        Assert.True(sign.signobj.renderer.enabled);
        BtnAtk1.atck = 1;
        Touch(post, player, "OnTriggerStay");
        // Opening the box is expected to use up the press, resetting atck to 0.
        Assert.Equal(0, BtnAtk1.atck);
        Host.Frame();
        GameObject shown = GameObject.FindGameObjectWithTag("MsgBox");
        Assert.Equal("Jump on the clouds", shown.guiText.text);
        Assert.Equal("Jump on the clouds", shown.transform.Find("TextShadow").gameObject.guiText.text);
        Assert.Same(sign.MsgIcon, shown.transform.Find("Picture").gameObject.guiTexture.texture);
        // While the box is shown, the game is paused and the time scale is 0.
        Assert.True(PauseScr.paused);
        Assert.Equal(0, Time.timeScale);
        // A second press while the box is up must not open another one.
        BtnAtk1.atck = 1;
        Touch(post, player, "OnTriggerStay");
        Host.Frame();
        Assert.Equal(1, Count("MsgBox"));

        // The Close child's OnMouseUp is expected to remove the box, clear the pause and set the
        // time scale back to 1.
        shown.transform.Find("Close").gameObject.SendMessage("OnMouseUp");
        Host.Frame();
        Assert.False(shown);
        Assert.False(PauseScr.paused);
        Assert.Equal(1, Time.timeScale);
    }
}
