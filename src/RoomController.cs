/*
 * Holds one room's door, hint animator, message id and objects. The door is open while its object
 * is active, and HideObjects deactivates every object.
 */
using UnityEngine;

public class RoomController : MonoBehaviour
{
    public Animator tutorialAnimator;
    public int tutorialMessageId;
    public GameObject door;
    public GameObject[] objects;

    public void OpenDoor(bool open)
    {
        door.SetActive(open);
    }

    public void HideObjects()
    {
        foreach (GameObject o in objects)
        {
            o.SetActive(false);
        }
    }
}
