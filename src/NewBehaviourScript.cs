/*
 * Raises the object at 10 units per second until it reaches height 2.9; the last step can
 * overshoot, by about 0.17 at 60 fps.
 */
using UnityEngine;


[System.Serializable]
public class NewBehaviourScript : MonoBehaviour
{
    public NewBehaviourScript(): base() { }
    public virtual void Start()
    {
        
    }

    public virtual void Update()
    {
        if (transform.position.y < 2.9f)
            transform.position = transform.position + new Vector3(0, 10 * Time.deltaTime, 0);
  }
}
