/*
 * Shows one randomly picked promotional image each time the dialog is enabled, and a click opens
 * the link paired with that same pick.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Ads
{
    public Sprite _image;
    public string _url;
    public string BundleId;
}
public class ExitDialog : MonoBehaviour
{
    public Image _adsImage;
    public Ads[] adsArray;
    private int random;
    private void OnEnable()
    {
        // The integer Range excludes its upper bound, so the index runs from 0 to Length - 1.
        random = UnityEngine.Random.Range(0, adsArray.Length);
        _adsImage.sprite = adsArray[random]._image;
    }
    public void OnAdsButtonClick()
    {
        Application.OpenURL(adsArray[random]._url);
    }
}
