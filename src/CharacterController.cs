/*
 * Shows the character with a message written into one tab, or hides it. Visibility is the object's
 * active flag.
 */
using UnityEngine;

public class CharacterController : MonoBehaviour
{
    public static CharacterController Instance;
    public string[] messages;
    public tk2dTextMesh[] tabs;

    void Awake()
    {
        Instance = this;
    }

    public void ShowCharacter(int messageId, CharacterTab tab)
    {
        gameObject.SetActive(true);
        // messageId indexes messages and tab indexes tabs, so either one out of range throws.
        tabs[(int)tab].text = messages[messageId];
    }

    public void HideCharacter()
    {
        gameObject.SetActive(false);
    }
}
