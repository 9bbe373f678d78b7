using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The result effect: turns on its cameras and background and shows what the mission earned.
/// </summary>
public class MissionComplete : MonoBehaviour
{
    public static MissionComplete missionComplete;
    public int EarnGold;
    public int EarnMoney;
    public GameObject mainCamra;
    public GameObject Fxcamra;
    public GameObject CanvasBg;
    public Text goldText;
    public Text moneyText;

    void Awake()
    {
        missionComplete = this;
    }

    public void play()
    {
        mainCamra.SetActive(true);
        Fxcamra.SetActive(true);
        CanvasBg.SetActive(true);
        goldText.text = EarnGold.ToString();
        moneyText.text = EarnMoney.ToString();
    }
}
