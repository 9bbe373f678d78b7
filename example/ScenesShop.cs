// The squad, gun shop, inventory and store scenes as code.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Builds the companion picker without the button sound object.
    /// </summary>
    static void SquadSelectionScene()
    {
        Common(false);
        GameObject screen = Obj("Squad");
        SquadSelection squad = screen.AddComponent<SquadSelection>();
        squad.Loading = Obj("Loading", screen, false);
        squad.cylender = Obj("Cylinder", screen);
        squad.buses = new GameObject[3];
        squad.specs = new GameObject[3];
        // Three companions go under the cylinder. Only the first specs panel starts active,
        // labelled "Rifleman".
        for (int i = 0; i < 3; i++)
        {
            squad.buses[i] = Obj("Companion" + (i + 1), squad.cylender);
            squad.specs[i] = Obj("Specs" + (i + 1), screen, i == 0);
            Label("Specs" + (i + 1) + "Text", squad.specs[i], new[] { "Rifleman", "Spotter", "Heavy gunner" }[i]);
        }
        // InsideCompanion and buses are the same array object.
        squad.InsideCompanion = squad.buses;
        // Companion prices are 5, 10 and 20, one per index.
        squad.prices = new[] { 5, 10, 20 };
        squad.lockImage = Obj("Lock", screen);
        squad.buyButton = Btn("BuyButton", screen, squad.BuyButton).gameObject;
        squad.totalEarning = Label("Total", screen);
        squad.price = Label("Price", screen);
        squad.gold = Label("Gold", screen);
        squad.money = Label("Money", screen);
        // leftBtn and leftButton hold the same button object, as do rightBtn and RightButton.
        squad.leftBtn = squad.leftButton = Btn("LeftButton", screen, squad.LeftFun).gameObject;
        squad.rightBtn = squad.RightButton = Btn("RightButton", screen, squad.RightFun).gameObject;
        squad.NoInterComPanal = Obj("NoGoldPanel", screen, false);
        // The close button sits inside the no-gold panel.
        Btn("CloseButton", squad.NoInterComPanal, squad.CloseBtn);
        Btn("SelectButton", screen, squad.SelectVehicle);
        Btn("BackButton", screen, squad.BackButton);
        Btn("SoundOff", screen, squad.DisableSound);
        Btn("SoundOn", screen, squad.EnableSound);
    }

    /// <summary>
    /// Four guns, each with a model, a stats entry and a pick button by index, plus the spec bars,
    /// the preview and the shop buttons.
    /// </summary>
    static void GunSelectionScene()
    {
        Common();
        GameObject screen = Obj("GunShop");
        BusSelection shop = screen.AddComponent<BusSelection>();
        string[] names = { "Scout", "Hunter", "Marksman", "Longshot" };
        shop.guns = new Guns[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            GameObject model = Obj("GunModel" + (i + 1), screen, false);
            // Every model gets the same three places, from x -5 through 0 to 5, at z 5.
            model.AddComponent<MoveLeftToRight>().Places = new[] { new Vector3(-5, 0, 5), new Vector3(0, 0, 5), new Vector3(5, 0, 5) };
            // Stats rise or fall by a fixed step per index. Scout (i = 0) has price 0, damage 20,
            // range 30, stability 60, zoom 2, magazine 5 and fire rate 40. Longshot (i = 3) has
            // 3000, 80, 75, 30, 5, 8 and 25. Reloading is 50 for all.
            shop.guns[i] = new Guns { m_Gun = model, Name = names[i], Price = new[] { 0, 500, 1200, 3000 }[i],
                Damage = 20 + 20 * i, Rang = 30 + 15 * i, Stability = 60 - 10 * i, MaxZoom = 2 + i, MagSize = 5 + i, FireRate = 40 - 5 * i, Reloading = 50 };
            // The copied index keeps each button on its own gun; the loop variable would be 4 by
            // the time of a click.
            int index = i;
            Btn("GunButton" + (i + 1), screen, () => shop.GunClick(index));
        }
        GameObject specs = Obj("Specs", screen);
        // Every spec bar has a maximum of 100, at or above every stat built here.
        shop.GunSpec = new DisplayGunsSpecification { GunName = Label("GunName", specs), Damage = Bar("Damage", specs, 100),
            range = Bar("Range", specs, 100), Stability = Bar("Stability", specs, 100), MaxZoom = Bar("MaxZoom", specs, 100),
            MagSize = Bar("MagSize", specs, 100), FireRate = Bar("FireRate", specs, 100), Reloading = Bar("Reloading", specs, 100) };
        shop.m_Lock = Img("Lock", screen, "Lock");
        shop.GunRedrer = Obj("GunPreview", screen).AddComponent<RawImage>();
        shop.GunRedrer.gameObject.AddComponent<RotateObject>();
        shop.price = Label("Price", screen);
        // buyButton and buyBtn are the same object.
        shop.buyButton = shop.buyBtn = Btn("BuyButton", screen, shop.BuyButton).gameObject;
        shop.gold = Labels("Gold", screen);
        shop.money = Labels("Money", screen);
        shop.nocashPanal = Obj("NoCashPanel", screen, false);
        shop.requiredmoney = Label("RequiredMoney", shop.nocashPanal);
        // The close button passes its own panel back to closePanal.
        Btn("NoCashClose", shop.nocashPanal, () => shop.closePanal(shop.nocashPanal));
        shop.Loading = Obj("Loading", screen, false);
        shop.leftButton = Btn("LeftButton", screen, shop.LeftFun).gameObject;
        shop.RightButton = Btn("RightButton", screen, shop.RightFun).gameObject;
        shop.gunSelct = Btn("SelectButton", screen, shop.SelectGun).gameObject;
        Btn("MissionButton", screen, shop.OnMissionClick);
        Btn("InventoryButton", screen, shop.OnInventryClick);
        Btn("ShopButton", screen, shop.OnShopClick);
        shop.backBtn = Btn("BackButton", screen, shop.BackButton).gameObject;
        Btn("PrivacyButton", screen, shop.PrivacyPolicyBtn);
    }

    /// <summary>
    /// Four slots, each an Image with an added Button and Equip and Equipped children. Every slot's
    /// lock art is a sprite named "Locked".
    /// </summary>
    static void InventryScene()
    {
        Common();
        GameObject screen = Obj("Inventory");
        InventryController inventory = screen.AddComponent<InventryController>();
        inventory.Gun = new InventoryItem[4];
        for (int i = 0; i < 4; i++)
        {
            // Copied so each slot's listener keeps its own index for onBtnClickGun.
            int index = i;
            Image slot = Img("Slot" + (i + 1), screen);
            slot.gameObject.AddComponent<Button>().onClick.AddListener(() => inventory.onBtnClickGun(index));
            inventory.Gun[i] = new InventoryItem { SlotImage = slot, image = Art("Gun" + (i + 1)), lockImage = Art("Locked"),
                Equipe = Obj("Equip" + (i + 1), slot.gameObject), Equiped = Obj("Equipped" + (i + 1), slot.gameObject) };
        }
        inventory.gold = Labels("Gold", screen);
        inventory.money = Labels("Money", screen);
        inventory.Loading = Obj("Loading", screen, false);
        Btn("BackButton", screen, inventory.OnBAckBtnClick);
        Btn("MissionButton", screen, inventory.OnMissionClick);
        Btn("GunSelectionButton", screen, inventory.OnGunSelectionClick);
        Btn("ShopButton", screen, inventory.OnShopClick);
        Btn("PrivacyButton", screen, inventory.PrivacyPolicyBtn);
    }

    /// <summary>
    /// A store button with Name and Price labels and an Icon image as children, and no listener of
    /// its own.
    /// </summary>
    static Button StoreButton(string name, GameObject parent)
    {
        Button button = Obj(name, parent).AddComponent<Button>();
        Label("Name", button.gameObject);
        Label("Price", button.gameObject);
        Img("Icon", button.gameObject);
        return button;
    }

    /// <summary>
    /// Builds the store without the button sound object: three virtual items, two currency packs,
    /// two message dialogs and the coin label.
    /// </summary>
    static void ShopScene()
    {
        Common(false);
        GameObject screen = Obj("Store");
        StoreManager store = screen.AddComponent<StoreManager>();
        string[] names = { "Silencer", "Thermal Scope", "Camo Skin" };
        store.VirtualItems = new VirtualItem[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            // Virtual item IDs run 1 to 3, with prices 5, 10 and 15.
            store.VirtualItems[i] = new VirtualItem { ItemID = i + 1, Name = names[i], Price = 5 * (i + 1), Icon = Art("Item" + (i + 1)),
                ItemButton = StoreButton("Item" + (i + 1), screen) };
        }
        // Currency packs carry their price as display text, not as a number.
        store.CurrencyItems = new[]
        {
            new CurrencyItem { ItemID = 1, Name = "Gold Pouch", Price = "$0.99", Icon = Art("Pouch"), ItemButton = StoreButton("Pack1", screen) },
            new CurrencyItem { ItemID = 2, Name = "Gold Chest", Price = "$4.99", Icon = Art("Chest"), ItemButton = StoreButton("Pack2", screen) },
        };
        // Index 0 is the bought message and index 1 the no-gold message. Each close button hides
        // its own dialog.
        store.MessageDialogue = new[] { Obj("BoughtMessage", screen, false), Obj("NoGoldMessage", screen, false) };
        Btn("BoughtClose", store.MessageDialogue[0], () => Hide(store.MessageDialogue[0]));
        Btn("NoGoldClose", store.MessageDialogue[1], () => Hide(store.MessageDialogue[1]));
        store.Coins = Label("Coins", screen);
    }
}
