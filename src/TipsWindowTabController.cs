/*
 * Writes the current balance into the tab's coin text.
 */
using UnityEngine;

public class TipsWindowTabController : MonoBehaviour
{
    public tk2dTextMesh coinsText;

    public void RefreshTab()
    {
        coinsText.text = BalanceManager.Instance.GetBalance().ToString();
    }
}
