using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Types a text into the Text of its object one letter at a time.
/// </summary>
public class TextTyper : MonoBehaviour
{
    public static TextTyper instence;
    public float letterTime = 0.05f;

    void Awake()
    {
        instence = this;
    }

    public void UpdateText(string message)
    {
        StopAllCoroutines();
        StartCoroutine(TypeText(message));
    }

    public void StopTyping()
    {
        StopAllCoroutines();
    }

    IEnumerator TypeText(string message)
    {
        Text label = GetComponent<Text>();
        label.text = "";
        foreach (char letter in message)
        {
            label.text += letter;
            yield return new WaitForSeconds(letterTime);
        }
    }
}
