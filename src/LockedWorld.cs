/*
 * Every frame shows "coming soon" on two lines when the swipe selection is 4, and a single space
 * otherwise.
 */
using UnityEngine;

	[System.Serializable]
    public class LockedWorld : MonoBehaviour
    {
        public LockedWorld():base(){}

        public virtual void Update()
        {
            if (SwipeControl.currentValue == 4)
                GetComponent<GUIText>().text = "coming\nsoon";
            else
                GetComponent<GUIText>().text = " ";
        }
    }
