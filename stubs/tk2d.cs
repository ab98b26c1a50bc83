// Stand-in for 2D Toolkit: the button, sprite and text mesh that the scripts use.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
    public event Action OnClick;
    public GameObject target;
    public string method;

    public void Press()
    {
        if (OnClick != null)
        {
            OnClick();
        }

        if (target)
        {
            target.SendMessage(method);
        }
    }
}

public class tk2dUIBaseItemControl : MonoBehaviour
{
    public tk2dUIItem uiItem;
}

public class tk2dSprite : MonoBehaviour
{
    public string spriteName;

    public void SetSprite(string name)
    {
        spriteName = name;
    }
}

public class tk2dTextMesh : MonoBehaviour
{
    public string text;
}
