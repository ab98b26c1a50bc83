/*
 * Sells a tutorial hint for watching a video ad. BuyTip asks the ads system to play a video, and
 * the system reports back through BuyTipVideo with a result string. On "SUCCEED" it refreshes
 * balances, resets the tutorial, refreshes the tip tab, shows the active room's tutorial and
 * closes the store; on any other result it only closes the popup animators.
 */
using Ad;
using UnityEngine;

public class StoreBuyHelpButton : MonoBehaviour
{
    GameManager gameManager;
    public BalanceController balanceContoller;
    public TipsWindowTabController tipsTabController;
    public Animator shopAnimator;
    public Animator[] animators;
    // Use this for initialization
    void Start()
    {
        gameManager = GameManager.Instance;
    }

    public void BuyTip()
    {
        var adsystem = AdsSystem.GetInstance();
        // The result arrives later through BuyTipVideo, not as a return value here.
        adsystem.ShowVideo(this.BuyTipVideo);
    }

    public void BuyTipVideo(string str)
    {
        // Only the exact string "SUCCEED" counts as a reward; other results and null take the else
        // branch.
        if (str == "SUCCEED")
        {
            BalanceManager.Instance.UpdateBalances();

            TutorialManager.Instance.Reset();

            tipsTabController.RefreshTab();


            // Assumes the active room has a RoomController, since room is used without a null
            // check.
            var room = gameManager.GetActiveRoom().GetComponent<RoomController>();
            if (room.tutorialAnimator != null)
            {
                if (room.tutorialAnimator.GetComponent<VideoTutorial>() != null)
                {
                    // A room whose tutorial animator has a VideoTutorial plays that video.
                    room.tutorialAnimator.GetComponent<VideoTutorial>().ShowVideoTutorial();
                }
                else
                {
                    // Otherwise the tutorial object is moved to x = 0 and z = -50, keeping its
                    // height, which brings it into view.
                    room.tutorialAnimator.gameObject.transform.localPosition = new Vector3(0, room.tutorialAnimator.gameObject.transform.localPosition.y, -50);
                }

            }
            else
            {
                // Rooms with no tutorial animator give the hint as a character message instead.
                CharacterController.Instance.ShowCharacter(room.tutorialMessageId, CharacterTab.MESSAGE);
            }
            GameManager.Instance.storeController.HideStore();

            foreach (Animator a in animators)
            {
                a.SetTrigger("Hide");
            }
        }
        else
        {
            foreach (Animator a in animators)
            {
                a.SetTrigger("Hide");
            }
        }
    }
}
