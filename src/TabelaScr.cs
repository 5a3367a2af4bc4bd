/*
 * A readable sign. While Player is inside its trigger, signobj's renderer is shown. An attack
 * press (BtnAtk1.atck above 0) while not paused passes MsgTxt and MsgIcon to the MsgBoxScr statics
 * and spawns MsgBox.
 */
using System;
using UnityEngine;

[Serializable()]
public class TabelaScr : MonoBehaviour
{
    public GameObject MsgBox;
    public GameObject signobj;

    public string MsgTxt;

    public Texture2D MsgIcon;

    public TabelaScr()
    {
        this.MsgTxt = " ";
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player" && BtnAtk1.atck > 0 && !PauseScr.paused)
        {
            // Clearing atck uses up the press, so no further box opens on later physics steps
            // while the player stays inside.
            BtnAtk1.atck = 0;
            // Both statics are filled before Instantiate, so they are in place when the box is
            // created.
            MsgBoxScr.msgText = string.Empty + this.MsgTxt;
            MsgBoxScr.msgPic = this.MsgIcon;
            UnityEngine.Object.Instantiate(this.MsgBox, new Vector3(0.5f, 0.5f, 250), Quaternion.identity);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
            signobj.renderer.enabled = true;
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
            signobj.renderer.enabled = false;
    }

    public virtual void Main()
    {
    }
}
