using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : SceneTest
{
    [Fact]
    public void A_rewarded_ad_is_shown_once_the_video_placement_is_ready_and_its_result_logged()
    {
        var ads = Add<AddManager>("Ads");
        // The stub's IsReady is true only after Initialize, and its Show calls the callback at
        // once with Finished. So the log is already written when ShowRewardedAd returns.
        Advertisement.Initialize("game");

        Assert.Contains("The ad was successfully shown.", Logged(ads.ShowRewardedAd));
    }

    [Fact]
    public void Before_the_placement_is_ready_no_ad_is_shown_and_nothing_is_logged()
    {
        var ads = Add<AddManager>("Ads");

        // This needs the ad service left uninitialised since PlayerLoop.NewScene, which resets it.
        // Otherwise the stub would report the placement ready.
        Assert.Equal("", Logged(ads.ShowRewardedAd));
    }

    [Fact]
    public void An_item_doubles_in_the_shop_trigger_and_returns_to_1_on_exit_while_others_are_untouched()
    {
        var shop = new GameObject("Shop");
        shop.AddComponent<Item_Shop>();
        var item = Add<Collider>("Item");
        item.gameObject.tag = "Item";
        var other = Add<Collider>("Rock");
        // A Transform's localScale starts at 1, so the item's 2 on enter and 1 on exit show
        // doubling and reset. The untagged rock keeps 3.
        other.transform.localScale = new Vector3(3, 3, 3);

        Logged(() => shop.SendMessage("OnTriggerEnter", item));
        shop.SendMessage("OnTriggerEnter", other);
        Assert.Equal(2, item.transform.localScale.x);
        Assert.Equal(3, other.transform.localScale.x);

        Logged(() => shop.SendMessage("OnTriggerExit", item));
        shop.SendMessage("OnTriggerExit", other);
        Assert.Equal(1, item.transform.localScale.z);
        Assert.Equal(3, other.transform.localScale.z);
    }

    [Fact]
    public void The_light_eases_toward_8()
    {
        var easing = Add<LinearInterpolation>("Easing");
        easing.light = Add<Light>("Light");

        PlayerLoop.RunFrame(0.5f);
        // From intensity 0, both values fit each 0.5 s frame closing a quarter of the gap to 8: 0
        // + 8 × 0.25 = 2, then 2 + 6 × 0.25 = 3.5.
        Assert.Equal(2, easing.light.intensity, 3);

        PlayerLoop.RunFrame(0.5f);
        Assert.Equal(3.5, easing.light.intensity, 3);
    }

    [Fact]
    public void The_planet_sound_plays_at_start()
    {
        var music = Add<Music_Manager>("Music");
        music.planetSpinning = Add<AudioSource>("Sound");

        // The stub calls Start only during a frame, so one frame is needed before the sound can be
        // playing.
        PlayerLoop.RunFrame(0.05f);

        Assert.True(music.planetSpinning.isPlaying);
    }

    // A 100 x 100 image at (100, 100), pivot in the middle, whose sprite is a 10 x 10 texture that is
    // opaque where both x and y are 1, 3 or 8.
    static RaycastMask Mask(Image.Type type)
    {
        var button = new GameObject("Button");
        var rect = button.AddComponent<RectTransform>();
        rect.position = new Vector3(100, 100, 0);
        rect.pivot = new Vector2(0.5f, 0.5f);
        rect.rect = new Rect(-50, -50, 100, 100);
        var texture = new Texture2D(10, 10);
        foreach (var x in new[] { 1, 3, 8 })
        {
            foreach (var y in new[] { 1, 3, 8 })
            {
                texture.SetPixel(x, y, new Color(1, 1, 1, 1));
            }
        }
        var image = button.AddComponent<Image>();
        image.type = type;
        image.sprite = new Sprite { texture = texture, textureRect = new Rect(0, 0, 10, 10), border = new Vector4(2, 2, 2, 2) };
        var mask = button.AddComponent<RaycastMask>();
        // This frame gives the new RaycastMask and Image their Start call before any click is
        // tested.
        PlayerLoop.RunFrame(0.05f);
        return mask;
    }

    // p is the point in the image, from its bottom-left corner.
    static bool Hits(RaycastMask mask, float px, float py) => mask.IsRaycastLocationValid(new Vector2(50 + px, 50 + py), null);

    [Fact]
    public void A_click_hits_an_opaque_pixel_of_the_sprite_and_misses_a_transparent_one()
    {
        var mask = Mask(Image.Type.Simple);

        // At 10 units per texel, (35, 85) falls on texel (3, 8), which is opaque. (55, 85) falls
        // on (5, 8), which is not.
        Assert.True(Hits(mask, 35, 85));
        Assert.False(Hits(mask, 55, 85));
    }

    [Fact]
    public void A_sliced_image_maps_its_borders_one_to_one_and_stretches_its_centre()
    {
        var mask = Mask(Image.Type.Sliced);

        // Each 2-texel border takes 2 units, so (1.5, 98.5) lands on texel (1, 8). The centre
        // stretches texels 2 to 8 over units 2 to 98, 16 units each. So 20 maps to 2 + 18 / 16 = 3
        // and 50 maps to 5: (3, 3) is opaque, while (5, 3) and (3, 5) are not.
        Assert.True(Hits(mask, 1.5f, 98.5f));
        Assert.True(Hits(mask, 98.5f, 1.5f));
        Assert.True(Hits(mask, 20, 20));
        Assert.False(Hits(mask, 50, 20));
        Assert.False(Hits(mask, 20, 50));
    }

    [Fact]
    public void An_unreadable_texture_logs_the_error_removes_the_mask_and_misses()
    {
        var mask = Mask(Image.Type.Simple);
        // The stub's GetPixel now throws UnityException. The mask is then expected to log, answer
        // false and be gone with no frame run.
        mask.GetComponent<Image>().sprite.texture.isReadable = false;
        var button = mask.gameObject;

        var hit = true;
        Assert.Contains("Mask texture not readable", Logged(() => hit = Hits(mask, 35, 85)));
        Assert.False(hit);
        Assert.Null(button.GetComponent<RaycastMask>());
    }

    static Rotation_Controller Planet(bool protectionImageUp)
    {
        var planet = Add<Rotation_Controller>("Planet");
        planet.mainMenu = new GameObject("MainMenu");
        planet.ProtectionImage = new GameObject("Protection");
        planet.ProtectionImage.SetActive(protectionImageUp);
        planet.gameObject.AddComponent<EarthRotation>().speed = 10;
        planet.gameObject.AddComponent<DragMyPlanet>().speed = 2;
        // Mouse X stays 3, so each held frame that DragMyPlanet runs turns the planet 2 × 3 = 6
        // degrees.
        Input.SetAxis("Mouse X", 3);
        return planet;
    }

    [Fact]
    public void The_planet_spins_is_dragged_while_the_mouse_is_held_and_spins_again_2_5_s_after_release()
    {
        var planet = Planet(false);
        Run(1);
        // EarthRotation at 10 degrees a second for 1 s gives 10.
        Assert.Equal(10, planet.transform.eulerAngles.y, 3);

        Input.SetMouseButton(0, true);
        Run(0.5f);
        Assert.False(planet.GetComponent<EarthRotation>().enabled);
        Assert.True(planet.GetComponent<DragMyPlanet>().enabled);
        var dragged = planet.transform.eulerAngles.y;
        Assert.True(dragged > 30);

        Input.SetMouseButton(0, false);
        // 2.2 s after release is short of 2.5 s, so dragging stays on and, with the button up, the
        // angle holds. The next 0.4 s makes 2.6 s.
        Run(2.2f);
        Assert.True(planet.GetComponent<DragMyPlanet>().enabled);
        Assert.Equal(dragged, planet.transform.eulerAngles.y);

        Run(0.4f);
        Assert.True(planet.GetComponent<EarthRotation>().enabled);
        Assert.False(planet.GetComponent<DragMyPlanet>().enabled);
    }

    [Fact]
    public void With_the_protection_image_up_a_held_button_does_not_drag()
    {
        var planet = Planet(true);
        Input.SetMouseButton(0, true);

        Run(0.5f);

        Assert.True(planet.GetComponent<EarthRotation>().enabled);
        Assert.False(planet.GetComponent<DragMyPlanet>().enabled);
        // The 5 is EarthRotation's 10 degrees a second over 0.5 s, with no drag added.
        Assert.Equal(5, planet.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void The_mover_moves_one_unit_forward_each_frame()
    {
        var mover = Add<TocSa>("Mover");

        Run(0.15f);

        // The 3 is one unit for each frame Run steps in 0.15 s.
        Assert.Equal(3, mover.transform.position.z, 3);
    }

    [Theory]
    [InlineData(1, "Is alive.")]
    [InlineData(0, "He is barely alive.")]
    [InlineData(-1, "He is dead")]
    public void The_player_status_follows_hp(int hp, string message)
    {
        var player = Add<UnityLOL>("Player");
        player.playerhp = hp;

        // One frame, which gives the player its Start and Update, is enough for the message to be
        // both logged and stored.
        Assert.Contains(message, Logged(() => PlayerLoop.RunFrame(0.05f)));
        Assert.Equal(message, player.message);
    }
}
