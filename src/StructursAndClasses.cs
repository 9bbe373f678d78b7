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
