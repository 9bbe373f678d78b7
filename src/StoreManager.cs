/*
 * Builds a gold-priced store: InitializeStore writes each item's name, price and icon into its
 * button's "Name", "Price" and "Icon" children and wires the button's click to a purchase by item
 * id. Virtual purchases subtract the price from saved gold and show a result dialog; in-app
 * purchases only refresh the gold display.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreManager : MonoBehaviour {

    public VirtualItem[] VirtualItems;
    public CurrencyItem[] CurrencyItems;

    public GameObject[] MessageDialogue;

    public Text Coins;

    private void Start()
    {
        InitializeStore();
        UpdateCoins();
    }

    private void InitializeStore()
    {

        for(int i=0; i<VirtualItems.Length; i++)
        {
            VirtualItems[i].ItemButton.transform.Find("Name").GetComponent<Text>().text = VirtualItems[i].Name;
            VirtualItems[i].ItemButton.transform.Find("Price").GetComponent<Text>().text = VirtualItems[i].Price.ToString();
            VirtualItems[i].ItemButton.transform.Find("Icon").GetComponent<Image>().sprite = VirtualItems[i].Icon;
            // A per-iteration copy of the id gives each listener its own value.
            int item_id = VirtualItems[i].ItemID;

            VirtualItems[i].ItemButton.onClick.AddListener(() => {
                PurchaseVirtualItem(item_id);
            });
        }

        for (int i = 0; i < CurrencyItems.Length; i++)
        {
            CurrencyItems[i].ItemButton.transform.Find("Name").GetComponent<Text>().text = CurrencyItems[i].Name;
            CurrencyItems[i].ItemButton.transform.Find("Price").GetComponent<Text>().text = CurrencyItems[i].Price;
            CurrencyItems[i].ItemButton.transform.Find("Icon").GetComponent<Image>().sprite = CurrencyItems[i].Icon;
            int item_id = CurrencyItems[i].ItemID;

            CurrencyItems[i].ItemButton.onClick.AddListener(() => {
                PurchaseInAppItem(item_id);
            });
        }
    }

    public void PurchaseVirtualItem(int id)
    {

        // Ids are 1-based: id 3 reads VirtualItems[2], so each ItemID must equal its array index
        // plus one.
        if (CoinsCheck(VirtualItems[id - 1].Price))
        {
            PlayerPrefManager.SetGold(PlayerPrefManager.GetGold() - VirtualItems[id - 1].Price);
            // Dialog 0 is shown after a purchase, dialog 1 when gold is short.
            MessageDialogue[0].SetActive(true);
            UpdateCoins();
        }
        else
        {
            MessageDialogue[1].SetActive(true);
        }
    }

    public void PurchaseInAppItem(int id)
    {
        UpdateCoins();
    }
    private bool CoinsCheck(int amount)
    {
        // Equal amounts pass: 50 gold buys a 50-price item, leaving 0.
        if(PlayerPrefManager.GetGold() >= amount)
        {
            return true;
        }

        return false;
    }
    private void UpdateCoins()
    {
        Coins.text = PlayerPrefManager.GetGold().ToString();
    }
}
