/*
 * On mouse release, deactivates ObjToHide when isHidden is false and activates it when isHidden is
 * true.
 */
using UnityEngine;

public class BtnCloseWin : MonoBehaviour
{
    public GameObject ObjToHide;
    //BtnCloseWin script

    public bool isHidden;

    void OnMouseUp()
    {
        if (!isHidden)
            ObjToHide.SetActive(false);
        else
            ObjToHide.SetActive(true);
    }
}
