/*
 * Drives menu, shop and scene-change scripts and checks what they leave behind: text fades,
 * on-screen direction buttons, page dots, sound toggles, the pause tip, delayed scene loads and
 * purchases. Each test builds its objects, steps or runs the engine, then reads components, the
 * active scene name or the user data. A purchase only pays out once BuySucceeded is called by
 * hand. Tests that change the interstitial flag on the static SDK instance set it back to true at
 * the end.
 */
using DarkTonic.MasterAudio;
using GameDataEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

/// <summary>Menus, scene changes, the shop and the game's data.</summary>
public class MenuTests : SceneTest
{
    /// <summary>
    /// LoadScene renames the active scene at once, so a test can read this right after a load or a
    /// delay.
    /// </summary>
    static string Scene => SceneManager.GetActiveScene().name;

    [Fact]
    public void ChangeText()
    {
        ChangeText change = Add<ChangeText>();
        Text text = change.gameObject.AddComponent<Text>();
        change.strs = ["a", "b"];
        // One step picks a text from strs and starts it almost transparent, with alpha at most
        // 0.1.
        Engine.Step();
        string first = text.text;
        Assert.InRange(text.color.a, 0, 0.1f);
        Engine.Run(0.5f);
        Assert.Equal(1, text.color.a);
        // At about 2.1 s the text has moved on, and 2 s later it is back to the first, so the two
        // strings take turns.
        Engine.Run(1.6f);
        Assert.NotEqual(first, text.text);
        Engine.Run(2);
        Assert.Equal(first, text.text);
    }

    [Fact]
    public void DirCtrl()
    {
        DirCtrl dir = Add<DirCtrl>();
        dir.button = Add<AxisTouchButton>();
        (dir.dButton, dir.rButton) = (Add<Image>(), Add<Image>());
        // On start the down button shows white and the other gray.
        Engine.Step();
        Assert.Equal((Color.white, Color.gray), (dir.dButton.color, dir.rButton.color));
        // During OnDown with a pointer press, the Horizontal axis reads -1 and the two colours
        // swap.
        dir.OnDown();
        dir.button.OnPointerDown(null);
        Assert.Equal(-1, CrossPlatformInputManager.GetAxis("Horizontal"));
        Assert.Equal((Color.gray, Color.white), (dir.dButton.color, dir.rButton.color));
        // OnUp leaves axisValue at 1, the opposite sign of the -1 read during the press.
        dir.OnUp();
        Assert.Equal(1, dir.button.axisValue);
    }

    [Fact]
    public void PagePoint1()
    {
        PageSelect pages = Add<PageSelect>();
        // Three child pages under the selector, so three dots are expected.
        for (int i = 0; i < 3; i++)
        {
            new GameObject("Page").transform.parent = pages.transform;
        }
        PagePoint1 dots = Add<PagePoint1>();
        dots.selector = pages;
        dots.choosePoint = new Sprite { size = new Vector2(20, 20) };
        dots.noChoosePoint = new Sprite();
        dots.positionOffset = new Vector2(5, 1);
        Engine.Run(0.2f);
        Assert.Equal(new Vector2(25, 1), dots.points[2].rectTransform.anchoredPosition);
        // Selecting page 2 gives only the third dot the choose sprite and that sprite's 20 by 20
        // size.
        pages.nowPage = 2;
        Engine.Step();
        Assert.Equal([dots.noChoosePoint, dots.noChoosePoint, dots.choosePoint], dots.points.ConvertAll(p => p.sprite));
        Assert.Equal(new Vector2(20, 20), dots.points[2].rectTransform.sizeDelta);
        // A second Creat must not add dots: the count stays at one per page.
        dots.Creat();
        Engine.Step();
        Assert.Equal(3, dots.points.Count);
    }

    [Fact]
    public void SoundSetting()
    {
        (PersistentAudioSettings.MixerVolume, PersistentAudioSettings.MusicVolume) = (0, 1);
        // With the mixer at 0 and music at 1, the toggles start off and on.
        SoundSetting setting = Add<SoundSetting>();
        (setting.sound, setting.music) = (Add<Toggle>(), Add<Toggle>());
        Engine.Step();
        Assert.Equal((false, true), (setting.sound.isOn, setting.music.isOn));
        // Turning sound on and music off writes 1 and 0 back to the stored volumes.
        setting.OnSound(true);
        setting.OnMusic(false);
        Assert.Equal((1f, 0f), (PersistentAudioSettings.MixerVolume, PersistentAudioSettings.MusicVolume));
    }

    [Fact]
    public void Tip()
    {
        Tip tip = Add<Tip>();
        // Showing the tip pauses the game: timeScale is 0 after the first step.
        Engine.Step();
        Assert.Equal(0, Time.timeScale);
        // A click before about a second has passed leaves the tip open; one at 1.1 s closes it and
        // puts timeScale back to 1.
        Engine.Click(0);
        Engine.Run(0.9f);
        Assert.True(tip);
        Engine.Run(0.2f);
        Engine.Click(0);
        Engine.Step();
        Assert.False(tip);
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [InlineData(true, "Shop", 1)]
    [InlineData(false, "Level1", 0.5f)]
    public void RemoveAdButton(bool adsOn, string scene, float red)
    {
        // With ads on the button is fully red and its press leads to the Shop; with ads already
        // removed it is dimmed to red 0.5 and the scene stays Level1.
        ZallalinSDK.Instance().isAdmobInterstitialOpen = adsOn;
        SceneManager.LoadScene("Level1");
        RemoveAdButton button = Add<RemoveAdButton>();
        Image image = button.gameObject.AddComponent<Image>();
        Engine.Step();
        Assert.Equal(red, image.color.r);
        // Even with TimeManager.scale at 0, the scene changes between 1.9 and 2.1 s after the
        // press.
        TimeManager.scale = 0;
        button.OnPointerUp(null);
        Engine.Run(1.9f);
        Assert.Equal("Level1", Scene);
        Engine.Run(0.2f);
        Assert.Equal(scene, Scene);
        ZallalinSDK.Instance().isAdmobInterstitialOpen = true;
    }

    [Fact]
    public void Shop()
    {
        SceneManager.LoadScene("Level1");
        // StartChange to Shop works within one step, and Back is then expected to return to
        // Level1.
        ChangeScene.StartChange("Shop", 0);
        Engine.Step();
        // Back waits about two seconds before loading the previous scene.
        Add<Shop>().Back();
        Engine.Run(1.9f);
        Assert.Equal("Shop", Scene);
        Engine.Run(0.2f);
        Assert.Equal("Level1", Scene);
        // From the garage, through the loading scene.
        ChangeScene.lastSceneName = "Garage";
        Add<Shop>().Back();
        // The switch to Loading happens inside Back, before any step.
        Assert.Equal("Loading", Scene);
        Engine.Step();
        Assert.Equal("Garage", Scene);
        // Loaded once: a second load would clear the garage.
        Shop garage = Add<Shop>();
        Engine.Run(2.1f);
        Assert.True(garage);
    }

    [Fact]
    public void SpecialOffer()
    {
        SpecialOffer offer = Add<SpecialOffer>();
        (offer.key, offer.AddCoin, offer.removeAd) = ("coins100", 100, true);
        // Money is read before buying so the payout can be checked as a difference.
        int money = Main.Sington().GetUserData().money;
        // ClickBuy only bills through the SDK, which never pays, so a second later the offer is
        // still open and the money unchanged.
        offer.ClickBuy();
        Engine.Run(1);
        Assert.True(offer);
        Assert.Equal(money, Main.Sington().GetUserData().money);
        // What a paying store would call.
        offer.BuySucceeded();
        // After BuySucceeded and one step the offer is gone, 100 coins are added, and
        // interstitials are off because removeAd is true.
        Engine.Step();
        Assert.False(offer);
        Assert.Equal(money + 100, Main.Sington().GetUserData().money);
        Assert.False(ZallalinSDK.Instance().isAdmobInterstitialOpen);
        ZallalinSDK.Instance().isAdmobInterstitialOpen = true;
    }

    [Fact]
    public void PartyBus()
    {
        Texture wheel1 = new(), wheel2 = new();
        // Wheel textures are looked up under CarTex/ plus the wheel name: car1's saved wheel1
        // gives wheel1.
        Engine.AddResource("CarTex/wheel1", wheel1);
        Engine.AddResource("CarTex/wheel2", wheel2);
        PartyBus bus = AddBus("car1");
        Assert.Same(wheel1, bus.wheel.GetTexture("_MainTex"));
        Main.Sington().GetGameDate().TryGetCustom("car1", out GDECarData car);
        GDEItemData saved = car.nowwheel;
        // The saved wheel is swapped only for the notification and put back at once, so the game
        // data stays as it was for later tests.
        car.nowwheel = new GDEItemData("wheel2", true);
        NotificationCenter.DefaultCenter.PostNotification(bus, "FreashPartyBusSurface");
        car.nowwheel = saved;
        Assert.Same(wheel2, bus.wheel.GetTexture("_MainTex"));
        // A car with no data changes nothing.
        Assert.Null(AddBus("car9").wheel.GetTexture("_MainTex"));
    }

    /// <summary>
    /// Builds the bus inactive, so CarName and wheel are set before the object is activated.
    /// </summary>
    static PartyBus AddBus(string carName)
    {
        GameObject obj = new("PartyBus");
        obj.SetActive(false);
        PartyBus bus = obj.AddComponent<PartyBus>();
        (bus.CarName, bus.wheel) = (carName, new Material());
        obj.SetActive(true);
        return bus;
    }
}
