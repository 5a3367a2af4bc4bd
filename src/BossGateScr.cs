/*
 * Keeps the gate child hidden until the boss is defeated: Start resets the boss's life to 3 and
 * hides it, and LateUpdate shows it once bosslife drops below 1.
 */
using UnityEngine;

	[System.Serializable]
public class BossGateScr : MonoBehaviour
{
private GameObject gateobj;

    public virtual void Start()
	{
		GameInit.bosslife=3;
	gateobj=transform.Find("gate").gameObject;
	gateobj.SetActive(false);
	}

    public virtual void LateUpdate()
    {
    	// BossScr copies its remaining damage points into bosslife each frame, which this check
    	// reads.
    	if (GameInit.bosslife<1)
    	gateobj.SetActive(true);
    	}

}
