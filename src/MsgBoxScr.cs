/*
 * Shows a message box whose text and picture come from the static msgText and msgPic. Start reads
 * them only once, so they must be set before this object starts; later changes are not shown.
 */
using UnityEngine;

[System.Serializable]
public class MsgBoxScr : MonoBehaviour
{
    [System.NonSerialized]
    public static string msgText = " ";

    [System.NonSerialized]
    public static Texture2D msgPic;

    public GameObject picobj;

    private GameObject txtshadow;

    public virtual void Start()
    {
        txtshadow = transform.Find("TextShadow").gameObject;
        guiText.text = (string.Empty + msgText);
        txtshadow.guiText.text = (string.Empty + msgText);
        picobj.guiTexture.texture = msgPic;
    }

    public virtual void Main()
    {
    }
}
