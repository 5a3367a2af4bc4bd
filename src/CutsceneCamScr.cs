using UnityEngine;

[System.Serializable]
public class CutsceneCamScr : MonoBehaviour {

	public Vector3 newPosition;
	public Vector3 newRotation;
	public GameObject nextCutscene;
	public GameObject curCutscene;
	public bool extraDelay = true;
	public bool canSkip = true;
	private Vector3 startingPos;
	private Vector3 startingRot;
	public float transitionDuration = 2.5f;
	private float t;

        // some cutscenes we need extra time to move to it,

	void Start () {
		startingPos = transform.position;
		startingRot = transform.eulerAngles;
	}
	
	void Update () {
		// t rises from 0 at a rate of timeScale over transitionDuration per second, so with 2.5
		// seconds and timeScale 1 it reaches 1 after 2.5 seconds.
		t += (Time.deltaTime*(Time.timeScale/transitionDuration));
		// Lerp clamps t to 1, so past 1 the camera holds the final shot while t keeps counting.
		transform.position = Vector3.Lerp(startingPos, newPosition , t);
		// Angles are lerped per component, so a turn across 0 or 360 can spin the long way.
		transform.eulerAngles = Vector3.Lerp( startingRot, newRotation, t);

		//for cutscenes without extra delay
		if (!extraDelay) {
						if(t>0.99f){ //turn the next one on and destroy current
						nextCutscene.SetActive(true);
						Destroy(curCutscene.gameObject);
						}
		}

        // some cutscenes where we need extra time
		if (extraDelay) {
						// With extraDelay the end shot is held until t passes 1.5, half a
						// transition longer.
						if(t>1.5f){ //turn the next one on and destroy current
						nextCutscene.SetActive(true);
						Destroy(curCutscene.gameObject);
						}
		}

		//if pressed spacebar allow skip
		if (Input.GetKeyUp(KeyCode.Space) && canSkip) {
		//if pressed spacebar
						
						nextCutscene.SetActive(true);
						// Space, left click and joystick button 1 all skip to the next cutscene
						// when canSkip is set.
						Destroy(curCutscene.gameObject);
				}		
		//if pressed left click allow skip
		if (Input.GetMouseButtonUp(0) && canSkip)	{
						
						nextCutscene.SetActive(true);
						Destroy(curCutscene.gameObject);
				}
		if (Input.GetKeyUp(KeyCode.Joystick1Button1) && canSkip)	{
		//as above
						
						nextCutscene.SetActive(true);
						Destroy(curCutscene.gameObject);
				}
	}
}
