/*
 * Lets the player pay to skip the active room. When the room is below MAX_ROOM and Tips.BuySkip
 * succeeds, it unlocks the next room, marks this one solved, opens the door and closes the store;
 * on failure it closes one popup and shows the refill screen.
 */
using Ad;
using UnityEngine;

public class StoreBuySkipButton : MonoBehaviour
{
    public GameManager gameManager;
    public BalanceController balanceContoller;
    public Animator[] animators;
    public Animator shopAnimator;

    public void BuyTip()
    {
        // On the last room nothing happens and no popup closes.
        if (GameManager.Instance.GetActiveRoomId() < GameManager.Instance.MAX_ROOM)
        {
            bool result = Tips.BuySkip(gameManager.GetActiveRoomId());

            if (result)
            {
                BalanceManager.Instance.UpdateBalances();
                // Only raises the saved progress; for example on room 4 with a saved value of 3 it
                // stores 5, while a saved 7 is left as is.
                if (PlayerPrefs.GetInt("LastOpenedRoomID", 1) < (gameManager.GetActiveRoomId() + 1))
                {
                    PlayerPrefs.SetInt("LastOpenedRoomID", gameManager.GetActiveRoomId() + 1);
                }
                
                // "{0, 3:D3}" pads the id to three digits, so room 7 writes "Room007State" = 1.
                PlayerPrefs.SetInt("Room" + string.Format("{0, 3:D3}", gameManager.GetActiveRoomId()) + "State", 1);
                // Saving before the door opens keeps progress if the game stops during the
                // animation.
                PlayerPrefs.Save();
                gameManager.GetActiveRoom().GetComponent<RoomController>().OpenDoor(true);

                foreach (Animator a in animators)
                {
                    a.SetTrigger("Hide");
                }

                GameManager.Instance.storeController.HideStore();
            }
            else
            {
                // Needs at least two animators; only the second is hidden before refill opens.
                animators[1].SetTrigger("Hide");
                GameManager.Instance.refillController.ShowRefill();
            }
        }
    }
}
