/*
 * Tracks the active room by a 1-based id into rooms, starting at 1 so that rooms[0] is active. A
 * room's door counts as OPEN while its door object is active. GoToNextRoom switches which room
 * object is active, or marks the game FINISHED at the last room.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager Instance;

    public enum DoorState { CLOSED, OPEN }
    public enum State { PLAYING, FINISHED }

    public StoreController storeController;
    public RefillController refillController;
    public AudioClip sndCoins;
    public GameObject[] rooms;

    /// <summary>
    /// 1-based: id 1 maps to rooms[0].
    /// </summary>
    int activeRoomId = 1;
    State gameState = State.PLAYING;
    IAPManager iapManager = new IAPManager();

    public int MAX_ROOM { get { return rooms.Length; } }

    void Awake()
    {
        Instance = this;
    }

    public GameObject GetActiveRoom()
    {
        return rooms[activeRoomId - 1];
    }

    public int GetActiveRoomId()
    {
        return activeRoomId;
    }

    public int GetDoorState()
    {
        return (int)(GetActiveRoom().GetComponent<RoomController>().door.activeSelf ? DoorState.OPEN : DoorState.CLOSED);
    }

    public int GetGameState()
    {
        return (int)gameState;
    }

    public void GoToNextRoom()
    {
        // In the last room (3 of 3), the id stays and no room switches. Only the state changes.
        if (activeRoomId == MAX_ROOM)
        {
            gameState = State.FINISHED;
            return;
        }

        // The current room is hidden before the increment because GetActiveRoom reads the id.
        GetActiveRoom().SetActive(false);
        activeRoomId++;
        GetActiveRoom().SetActive(true);
    }

    public IAPManager GetIAPManager()
    {
        return iapManager;
    }
}
