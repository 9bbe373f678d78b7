// The scenes as code: what each scene file would create, with blank placeholder art and plain
// inspector values, in build order.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using FlipWebApps.BeautifulTransitions._Demo.Transitions.Scripts;

public static partial class Scenes
{
    /// <summary>
    /// Each name maps to a builder. The names must match the strings passed to LoadLevel, such as
    /// "3 - LevelSelect" from the main menu's play button, and Program's default "1 - Splash".
    /// </summary>
    public static void Register()
    {
        Host.AddScene("1 - Splash", Splash);
        Host.AddScene("2 - MainMenu", MainMenu);
        Host.AddScene("3 - LevelSelect", LevelSelectScene);
        Host.AddScene("4 - SquadSelection", SquadSelectionScene);
        Host.AddScene("5 - GunSelection", GunSelectionScene);
        Host.AddScene("6 - Inventry", InventryScene);
        Host.AddScene("7 - Shop", ShopScene);
        Host.AddScene("8 - GamePlay", GamePlayScene);
        Host.AddScene("9 - Move", MoveScene);
    }

    /// <summary>
    /// Every object gets a RectTransform. Parenting with worldPositionStays false keeps the local
    /// values, and active false builds the object already inactive. A null parent leaves the object
    /// at the root.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Returns the button so callers can add more listeners, which run after this one in the order
    /// they are added.
    /// </summary>
    static Button Btn(string name, GameObject parent, UnityAction onClick)
    {
        Button button = Obj(name, parent).AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return button;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        Text label = Obj(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// shown false disables only the Image component, which Show prints as "(hidden)". A null art
    /// leaves the sprite empty, which prints as image=none.
    /// </summary>
    static Image Img(string name, GameObject parent, string art = null, bool shown = true)
    {
        Image image = Obj(name, parent).AddComponent<Image>();
        image.sprite = art == null ? null : Art(art);
        image.enabled = shown;
        return image;
    }

    /// <summary>
    /// Only the maximum is set; the value stays at the slider's own default.
    /// </summary>
    static Slider Bar(string name, GameObject parent, float max)
    {
        Slider slider = Obj(name, parent).AddComponent<Slider>();
        slider.maxValue = max;
        return slider;
    }

    /// <summary>
    /// A blank sprite that carries only a name, which is what Show prints after image=.
    /// </summary>
    static Sprite Art(string name)
    {
        return new Sprite { name = name };
    }

    /// <summary>
    /// Wraps a single label for fields that take an array of Text.
    /// </summary>
    static Text[] Labels(string name, GameObject parent)
    {
        return new[] { Label(name, parent) };
    }

    /// <summary>
    /// Every scene but Move calls this. Show and Hide go through TransitionIn.instence, and each
    /// scene that uses them calls Common first, which adds a TransitionIn. buttonSound false, used
    /// by Splash, Squad and Shop, leaves out the ButtonSFX object.
    /// </summary>
    static void Common(bool buttonSound = true)
    {
        Obj("SceneLoader").AddComponent<bl_SceneLoader>();
        Obj("Transitions").AddComponent<TransitionIn>();
        if (buttonSound)
        {
            GameObject sfx = Obj("ButtonSFX");
            sfx.AddComponent<AudioSource>();
            sfx.AddComponent<ButtonClick>();
        }
    }

    /// <summary>
    /// These run from button listeners, not while the scene is being built.
    /// </summary>
    static void Show(GameObject panel) { TransitionIn.instence.TransitionInButton(panel); }
    static void Hide(GameObject panel) { TransitionIn.instence.TransitionOutButton(panel); }

    /// <summary>
    /// The loading object starts inactive, and the privacy button sits inside the privacy panel.
    /// </summary>
    static void Splash()
    {
        Common(false);
        GameObject splash = Obj("Splash");
        TaptoPlayScript tap = splash.AddComponent<TaptoPlayScript>();
        tap.loading = Obj("Loading", splash, false);
        tap.privacyPanl = Obj("PrivacyPanel", splash);
        Btn("PrivacyButton", tap.privacyPanl, tap.PrivacyPolicyBtn);
    }

    /// <summary>
    /// The navigation buttons load scenes by their registered names through
    /// bl_SceneLoader.instence, after Common has added a bl_SceneLoader.
    /// </summary>
    static void MainMenu()
    {
        Common();
        Obj("PlayServices").AddComponent<GooglePlayerServices>();
        Obj("DailyReward").AddComponent<DailyRewad>();
        GameObject menu = Obj("MainMenu");
        Btn("PlayButton", menu, () => bl_SceneLoader.instence.LoadLevel("3 - LevelSelect"));
        Btn("SquadButton", menu, () => bl_SceneLoader.instence.LoadLevel("4 - SquadSelection"));
        Btn("GunsButton", menu, () => bl_SceneLoader.instence.LoadLevel("5 - GunSelection"));
        Btn("InventoryButton", menu, () => bl_SceneLoader.instence.LoadLevel("6 - Inventry"));
        Btn("ShopButton", menu, () => bl_SceneLoader.instence.LoadLevel("7 - Shop"));
        Btn("AchievementsButton", menu, GooglePlayerServices.ShowAchiveMentUI);
        Btn("LeaderboardButton", menu, GooglePlayerServices.ShowLeaderBoardUI);

        GameObject bonusBox = Obj("DailyBonus", menu);
        DailyBouns bonus = bonusBox.AddComponent<DailyBouns>();
        bonus.bounsBtn = Btn("BonusButton", bonusBox, bonus.BounusClick);
        bonus.bonustimer = Label("BonusTimer", bonusBox);
        bonus.dot = Obj("BonusDot", bonusBox);
        bonus.bounspanal = Obj("BonusPanel", bonusBox, false);
        Btn("BonusClaimButton", bonus.bounspanal, bonus.OnClaimbtnClick);

        GameObject spinBox = Obj("DailySpin", menu);
        DailySpin spin = spinBox.AddComponent<DailySpin>();
        DailySpinMain spinMain = spinBox.AddComponent<DailySpinMain>();
        // The spin button has two listeners, spin.SpinWheel and then spinMain.BounusClick. The
        // same GameObject is stored in both spin.spinbtn and spinMain.bounsBtn.
        spinMain.bounsBtn = Btn("SpinButton", spinBox, spin.SpinWheel);
        spinMain.bounsBtn.onClick.AddListener(spinMain.BounusClick);
        spin.spinbtn = spinMain.bounsBtn.gameObject;
        spinMain.bonustimer = Label("SpinTimer", spinBox);
        spinMain.readyDot = Obj("SpinDot", spinBox);
        spin.layout = Obj("WheelStrip", spinBox);
        // The prize panel is kept in a local as well as in GetPanalInBonus, so the three claim
        // buttons can hide it.
        GameObject prizes = spin.GetPanalInBonus = Obj("PrizePanel", spinBox, false);
        spin.gold1Panal = Obj("Gold1Panel", prizes, false);
        // Each claim button runs its claim method and then hides the whole prize panel, not just
        // its own sub-panel.
        Btn("Gold1Claim", spin.gold1Panal, spin.Claim1Gold).onClick.AddListener(() => Hide(prizes));
        spin.MoneyPanal = Obj("MoneyPanel", prizes, false);
        Btn("MoneyClaim", spin.MoneyPanal, spin.Clam1Fuel).onClick.AddListener(() => Hide(prizes));
        spin.gold2Panal = Obj("Gold2Panel", prizes, false);
        Btn("Gold2Claim", spin.gold2Panal, spin.Claim2Gold).onClick.AddListener(() => Hide(prizes));

        GameObject exitPanel = Obj("ExitDialog", menu, false);
        ExitDialog exit = exitPanel.AddComponent<ExitDialog>();
        exit._adsImage = Img("AdImage", exitPanel);
        // Three promos, each a named blank sprite paired with a link.
        exit.adsArray = new[]
        {
            new Ads { _image = Art("PromoRacing"), _url = "https://games.example/racing" },
            new Ads { _image = Art("PromoZombies"), _url = "https://games.example/zombies" },
            new Ads { _image = Art("PromoTanks"), _url = "https://games.example/tanks" },
        };
        Btn("AdButton", exitPanel, exit.OnAdsButtonClick);
        Btn("ExitNo", exitPanel, () => Hide(exitPanel));
        // ExitButton sits on the menu and opens the dialog; ExitNo inside the dialog closes it
        // again.
        Btn("ExitButton", menu, () => Show(exitPanel));

        // The tween targets are plain inspector values: scale 1.2 on every axis and one second
        // each to move, rotate and scale.
        Itween_Ui logo = Obj("Logo", menu).AddComponent<Itween_Ui>();
        logo.yNew = 20f; logo.zNewRot = 10f;
        logo.xNewScl = logo.yNewScl = logo.zNewScl = 1.2f;
        logo.movingtime = logo.rotatingtime = logo.scalingtime = 1f;
        // Here the move takes 2 and the rotation 4, with scale 1.5 on each axis.
        itweenMoveAndRotate gun = Obj("MenuGun", menu).AddComponent<itweenMoveAndRotate>();
        gun.xNew = 30f; gun.yNewRot = 90f;
        gun.xNewScl = gun.yNewScl = gun.zNewScl = 1.5f;
        gun.movingtime = 2f; gun.rotatingtime = 4f; gun.scalingtime = 1f;
        itweenOnlyScale glow = Obj("PlayGlow", menu).AddComponent<itweenOnlyScale>();
        glow.xNewScl = glow.yNewScl = glow.zNewScl = 1.3f;
        glow.scalingtime = 0.5f;
        itwenScalLoop pulse = Obj("SpinGlow", menu).AddComponent<itwenScalLoop>();
        pulse.xNewScl = pulse.yNewScl = pulse.zNewScl = 0.8f;
        pulse.scalingtime = 1f;
    }

}
