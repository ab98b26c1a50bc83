/*
 * Keeps a static instance whose Reset sets a Reset trigger on the tutorial animator.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
    public static TutorialManager Instance;
    public Animator tutorialAnimator;

    void Awake()
    {
        Instance = this;
    }

    public void Reset()
    {
        tutorialAnimator.SetTrigger("Reset");
    }
}
