/*
 * Sets Show on its own Animator, which Press reports as "video".
 */
using UnityEngine;

public class VideoTutorial : MonoBehaviour
{
    public void ShowVideoTutorial()
    {
        GetComponent<Animator>().SetTrigger("Show");
    }
}
