/*
 * Holds references to the game manager, balance, tips tab and shop animator, with no behaviour.
 */
using UnityEngine;

public class StoreBuyTipButton : MonoBehaviour
{
    public GameManager gameManager;
    public BalanceController balanceContoller;
    public TipsWindowTabController tipsTabController;
    public Animator shopAnimator;
}
