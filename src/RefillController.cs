/*
 * Opens the refill popup by setting Show on its own Animator.
 */
using UnityEngine;

public class RefillController : MonoBehaviour
{
    public void ShowRefill()
    {
        GetComponent<Animator>().SetTrigger("Show");
    }
}
