/*
 * Sets the playback speed of the target's default clip once at Start from the inspector value.
 */
using UnityEngine;

	[System.Serializable]
public class AnimationSpeed : MonoBehaviour
{
	public Animation animationTarget;
	public float speed=1.0f;
public virtual void Start(){
	animationTarget[animationTarget.clip.name].speed = speed;
}

}
