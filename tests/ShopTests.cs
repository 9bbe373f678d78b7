/*
 * Exercises the gun shop, inventory, squad and item store screens, checking prices, purchases,
 * equipping and what is saved to PlayerPrefs. Each test seeds money, gold, owned guns or the
 * current gun, loads one scene and clicks through it, reading both the printed UI and the saved
 * values. Gun indexes in prefs are zero-based, while button, slot and gun object names count from
 * 1. The last gun shop steps carry a purchase into gameplay to show that the equipped gun is what
 * the player holds there.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Harness
{
    [Fact]
    public void GunShopStepsBuysAndEquips()
    {
        PlayerPrefManager.SetCurrentGun(1);
        PlayerPrefManager.SetMoney(1300);
        Do("load 5 - GunSelection", "wait 0.5");
        // The current gun is shown as already purchased, with its damage stat on a 0 to 100
        // slider.
        Assert.Equal("Price \"Purchased\"", Line("Price"));
        Assert.Equal("GunName \"Hunter\"", Line("GunName"));
        Assert.Equal("Damage slider=40/100", Line("Damage"));
        Assert.StartsWith("GunModel2 pos=(0, 0, 5) rot=(0, 15", Line("GunModel2"));
        Assert.Null(Line("Lock"));

        // Stepping left twice lands on a locked gun priced 3000.
        Do("click LeftButton", "click LeftButton");
        Assert.Equal("GunName \"Longshot\"", Line("GunName"));
        Assert.Equal("Price \"3000\"", Line("Price"));
        Assert.NotNull(Line("Lock"));
        // With 1300 money the purchase is refused: the missing-cash panel states the price and the
        // money is left unchanged.
        Do("click BuyButton");
        Assert.Equal("RequiredMoney \"3000\"", Line("RequiredMoney"));
        Assert.Equal(1300, PlayerPrefManager.GetMoney());
        Do("click NoCashClose", "click RightButton");
        Assert.Equal("GunName \"Scout\"", Line("GunName"));
        // Buying the third gun takes 1300 down to 100, so it costs 1200. It is saved as owned
        // under key "2" and equipped at once.
        Do("click GunButton3", "click BuyButton");
        Assert.Equal("Price \"Purchased\"", Line("Price"));
        Assert.Equal("Money \"100\"", Line("Money"));
        Assert.Equal(1, PlayerPrefManager.GetGunsLock("2"));
        Assert.Equal(2, PlayerPrefManager.GetCurrentGun());

        Do("click GunButton2", "click SelectButton");
        Assert.Equal("Price \"EQUIPIED\"", Line("Price"));
        Assert.Equal(1, PlayerPrefManager.GetCurrentGun());
        // Selecting a gun that is not owned leaves the equipped gun as it was.
        Do("click GunButton4", "click SelectButton");
        Assert.Equal(1, PlayerPrefManager.GetCurrentGun());
        Assert.Contains("privacy-policy", Do("click PrivacyButton"));
        Assert.Contains("interstitial", Do("click InventoryButton", "wait 1"));
        Assert.NotNull(Line("Inventory"));
        Assert.Contains("-- scene 7 - Shop", Do("load 5 - GunSelection", "click ShopButton", "wait 1"));

        PlayerPrefManager.SetMoney(3000);
        // Buying gun 4 with exactly its needed money and starting a level must put that gun in the
        // player's hands.
        Do("load 5 - GunSelection", "wait 0.5", "click GunButton4", "click BuyButton", "load 3 - LevelSelect", "wait 0.1", "click PlayLevelButton", "wait 1");
        Assert.NotNull(Line("Player1Gun4"));
    }

    [Fact]
    public void InventoryEquipsOwnedGunsOnly()
    {
        // Guns 0 and 2 are owned and 2 is equipped, so slot 3 shows as equipped and slot 2 is
        // locked.
        PlayerPrefManager.SetGunsLock(1, "0");
        PlayerPrefManager.SetGunsLock(1, "2");
        PlayerPrefManager.SetCurrentGun(2);
        PlayerPrefManager.SetGold(7);
        Do("load 6 - Inventry", "wait 0.1");
        Assert.Equal("Slot1 image=Gun1 [tap]", Line("Slot1"));
        Assert.Equal("Slot2 image=Locked [locked]", Line("Slot2"));
        Assert.Null(Line("Equip2"));
        Assert.NotNull(Line("Equipped3"));
        Assert.Equal("Gold \"7\"", Line("Gold"));
        Assert.Contains("can't be tapped", Do("click Slot2"));

        // Tapping the already equipped slot changes nothing; tapping slot 1 moves the equipped
        // marker there and saves index 0.
        Do("click Slot3");
        Assert.NotNull(Line("Equipped3"));
        Assert.Null(Line("Equip3"));
        Do("click Slot1");
        Assert.NotNull(Line("Equipped1"));
        Assert.NotNull(Line("Equip3"));
        Assert.Null(Line("Equipped3"));
        Assert.Equal(0, PlayerPrefManager.GetCurrentGun());
        Assert.Contains("-- scene 5 - GunSelection", Do("click GunSelectionButton", "wait 1"));
    }

    [Fact]
    public void SquadWrapsAndBuysCompanionsWithGold()
    {
        PlayerPrefManager.SetGold(12);
        Do("load 4 - SquadSelection", "wait 0.1");
        Assert.Equal("Price \"5\"", Line("Price"));
        Assert.Equal("Total \"12\"", Line("Total"));
        // Selecting a companion that is not owned only prompts the player to buy it.
        Assert.Contains("Please puy", Do("click SelectButton"));

        // Left wraps from the first companion to the third, priced 20. The arrow is hidden until
        // the turn ends, between 1.1 s and 1.4 s.
        Do("click LeftButton");
        Assert.Equal("Price \"20\"", Line("Price"));
        Assert.NotNull(Line("Specs3"));
        Assert.Null(Line("LeftButton"));
        Do("wait 1.1");
        Assert.Equal("Cylinder rot=(0, 250, 0)", Line("Cylinder"));
        Do("wait 0.3");
        Assert.NotNull(Line("LeftButton"));
        // The companion in focus is scaled to 1.2 and the others stay at 1.1.
        Assert.Equal("Companion3 scale=(1.2, 1.2, 1.2)", Line("Companion3"));
        Assert.Equal("Companion1 scale=(1.1, 1.1, 1.1)", Line("Companion1"));
        Do("click BuyButton");
        Assert.NotNull(Line("NoGoldPanel"));
        Do("click CloseButton", "click RightButton", "wait 1.5");
        Assert.Null(Line("Cylinder rot"));
        // Buying companion 2 takes gold from 12 to 2, so it costs 10, and saves it as owned under
        // its own key.
        Do("click RightButton", "click BuyButton");
        Assert.Equal("Price \"Owned\"", Line("Price"));
        Assert.Equal(2, PlayerPrefManager.GetGold());
        Assert.Equal(1, PlayerPrefs.GetInt("Companion2"));
        Assert.Contains("-- scene 5 - GunSelection", Do("wait 1.1", "click SelectButton", "wait 0.1"));

        PlayerPrefManager.SetGold(5);
        // The first companion costs 5, so buying it with 5 gold leaves 0.
        Do("load 4 - SquadSelection", "wait 0.1", "click BuyButton");
        Assert.Equal(1, PlayerPrefs.GetInt("Companion1"));
        Assert.Equal(0, PlayerPrefManager.GetGold());
    }

    [Fact]
    public void StoreSellsVirtualItemsForGold()
    {
        PlayerPrefManager.SetGold(12);
        Do("load 7 - Shop", "wait 0.1");
        Transform item = GameObject.Find("Item2").transform;
        Assert.Equal("Thermal Scope", item.Find("Name").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("10", item.Find("Price").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("Item2", item.Find("Icon").GetComponent<UnityEngine.UI.Image>().sprite.name);
        // Item 2 costs 10, so buying it with 12 gold leaves 2.
        Do("click Item2");
        Assert.NotNull(Line("BoughtMessage"));
        Assert.Equal("Coins \"2\"", Line("Coins"));
        Do("click BoughtClose", "click Item1");
        // Item 1 cannot be bought with the 2 gold left, so the gold stays at 2.
        Assert.NotNull(Line("NoGoldMessage"));
        Assert.Equal(2, PlayerPrefManager.GetGold());
        // Tapping the pack neither shows the bought message nor changes gold.
        Do("click NoGoldClose", "click Pack2");
        Assert.Null(Line("BoughtMessage"));
        Assert.Equal(2, PlayerPrefManager.GetGold());
    }
}
