/*
 * Moves the player to the next room when the arrow is clicked, but only while the door is open and
 * the game is playing.
 */
using UnityEngine;

public class SwitchLevelController : tk2dUIBaseItemControl
{
    GameManager gameManager;
    public GameObject arrow;
    public RoomController roomController;
    // Use this for initialization
    void Start()
    {
        gameManager = GameManager.Instance;
    }

    void OnEnable()
	{		
		if (uiItem)
		{
			uiItem.OnClick += Click;
		}
	}

	void OnDisable()
	{
		if (uiItem)
		{
			uiItem.OnClick -= Click;
		}
	}

    void Click()
    {
        // Enums are cast to int because the getters return ints.
        if (gameManager.GetDoorState() == (int)GameManager.DoorState.OPEN && gameManager.GetGameState() == (int)GameManager.State.PLAYING)
        {
            gameManager.GoToNextRoom();

            // The room objects and arrow are hidden after the switch, so the arrow cannot fire a
            // second time.
            roomController.HideObjects();
            arrow.SetActive(false);
        }
    }
}
