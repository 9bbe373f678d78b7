using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Inspector data for one gun: its model, shop name and price, plus stats.
/// </summary>
[Serializable]
public class Guns
{
    public GameObject m_Gun;
    public string Name;
    public int Price;

    public int Damage;
    public int Rang;
    public int Stability;
    public int MaxZoom;
    public int MagSize;
    public int FireRate;
    public int Reloading;

}

/// <summary>
/// UI fields that show one gun's name and stats, one slider for each stat in Guns.
/// </summary>
[Serializable]
public class DisplayGunsSpecification
{
    public Text GunName;
    public Slider Damage;
    public Slider range;
    public Slider Stability;
    public Slider MaxZoom;
    public Slider MagSize;
    public Slider FireRate;
    public Slider Reloading;


}

/// <summary>
/// A store item bought with saved gold.
/// </summary>
[Serializable]
public class VirtualItem
{
    public int ItemID;
    public string Name;
    public int Price;
    public Sprite Icon;
    public Button ItemButton;
}

/// <summary>
/// A store item sold for real money, its price shown as text.
/// </summary>
[Serializable]
public class CurrencyItem
{
    public int ItemID;
    public string Name;
    public string Price;
    public Sprite Icon;
    public Button ItemButton;
}
