/*
 * Moves the player's CharacterController once per physics step while GameInit.PlayerHealth is
 * positive. Input comes from camera-relative axes or the on-screen joystick. It blends in jumps
 * requested through ButtonJumpScript.jumping, spring bounces, swimming and extra mid-air jumps for
 * CharPower 1 or 3. It also places the drop shadow and toggles the wing and bow props. Water
 * triggers set swimming here and on AnimationController.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
[Serializable]
public class CameraRelativeControl : MonoBehaviour
{
	/// <summary>
	/// Looked up only when not on the PC path; useControll 1 forces isPC so no joystick is
	/// required.
	/// </summary>
	private Joystick moveJoystick;

	public float speed = 5;

	public float jumpSpeed = 8;

	private Transform thisTransform;

	private CharacterController character;

	private AnimationController animationController;

	private Vector3 velocity;

	private bool canJump = true;

	[NonSerialized]
	public static float forcejump;

	private Vector3 movement;

	private Vector2 absJoyPos;

	private GameObject dropshadow;

	private bool swimming;

	/// <summary>
	/// Countdown in physics steps; mid-air extra jumps are allowed only once it drops below 2.
	/// </summary>
	private int flydelay;

	public GameObject groundsmoke;

	public GameObject watersplash;

	public GameObject wingsprop;

	public GameObject bowprop;

	public bool isPC;

	public virtual void Start()
	{
		if (SaveLoadScr.useControll == 1)
		{
			isPC = true;
		}
		if (!isPC)
		{
			moveJoystick = (Joystick)GameObject.Find("LeftJoystick").GetComponent(typeof(Joystick));
		}
		thisTransform = (Transform)GetComponent(typeof(Transform));
		character = (CharacterController)GetComponent(typeof(CharacterController));
		animationController = (AnimationController)GetComponent(typeof(AnimationController));
		// A child named Shadow must exist or Start fails.
		dropshadow = transform.Find("Shadow").gameObject;
	}

	public virtual void FaceMovementDirection()
	{
		var vector = character.velocity;
		vector.y = 0;
		// Below 0.1 horizontal speed the facing is kept, so a standing character does not snap to
		// a jittery direction.
		if (!(vector.magnitude > 0.1f))
		{
			return;
		}
		thisTransform.forward = vector.normalized;
	}

	public virtual void FixedUpdate()
	{
		if (GameInit.PlayerHealth > 0)
		{
			if (isPC)
			{
				// Input is made camera-relative, flattened and normalized so diagonals are not
				// faster; magnitude comes back through absJoyPos.
				movement = Camera.main.transform.TransformDirection(new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical")));
				movement.y = 0;
				movement.Normalize();
				absJoyPos = new Vector2(Mathf.Abs(Input.GetAxis("Horizontal")), Mathf.Abs(Input.GetAxis("Vertical")));
			}
			else
			{
				movement = Camera.main.transform.TransformDirection(new Vector3(moveJoystick.position.x, 0f, moveJoystick.position.y));
				movement.y = 0;
				movement.Normalize();
				// Tests last step's absJoyPos: if both axes exceeded 0.5 then, this step's values
				// get a 1.3 boost.
				if (!(Mathf.Abs(absJoyPos.x) <= 0.5) && !(Mathf.Abs(absJoyPos.y) <= 0.5))
				{
					absJoyPos = new Vector2(Mathf.Abs(moveJoystick.position.x * 1.3f), Mathf.Abs(moveJoystick.position.y * 1.3f));
				}
				else
				{
					absJoyPos = new Vector2(Mathf.Abs(moveJoystick.position.x), Mathf.Abs(moveJoystick.position.y));
				}
			}
			// With jumpSpeed 8 and forcejump 15, holding jump gives 23 upward, otherwise 8 + 15/4
			// = 11.75.
			if (forcejump > 0)
			{
				if (ButtonJumpScript.jumping > 0)
				{
					velocity.y = jumpSpeed + forcejump;
				}
				else
				{
					velocity.y = jumpSpeed + forcejump / 4;
				}
				canJump = false;
				flydelay = 20;
				forcejump = 0;
			}
			if (swimming)
			{
				// Speed uses the larger axis magnitude: absJoyPos (0.3, 0.8) with speed 5 gives 4
				// on land and about 2.67 swimming.
				movement *= speed / 1.5f * ((!(absJoyPos.x <= absJoyPos.y)) ? absJoyPos.x : absJoyPos.y);
			}
			else if (BtnAtk1.atck == 0)
			{
				// While airborne after a jump (state 6) or while BtnAtk1.atck is nonzero, speed is
				// 1.4 times higher.
				movement = ((ButtonJumpScript.jumping != 6) ? (movement * speed * ((!(absJoyPos.x <= absJoyPos.y)) ? absJoyPos.x : absJoyPos.y)) : (movement * speed * 1.4f * ((!(absJoyPos.x <= absJoyPos.y)) ? absJoyPos.x : absJoyPos.y)));
			}
			else
			{
				movement *= speed * 1.4f * ((!(absJoyPos.x <= absJoyPos.y)) ? absJoyPos.x : absJoyPos.y);
			}
			// The cast truncates, so 20 - 0.02 gives 19: one per step, stopping at 0.
			flydelay = (int)(flydelay - Time.deltaTime);
			if (character.isGrounded)
			{
				// Landing re-arms jumping and spawns smoke just below the feet, whether the button
				// was released (0) or still held after a jump (6).
				if (ButtonJumpScript.jumping == 0 && !canJump || ButtonJumpScript.jumping == 6 && !canJump)
				{
					canJump = true;
					Instantiate(groundsmoke, new Vector3(transform.position.x, transform.position.y - 0.5f, transform.position.z), Quaternion.identity);
				}
				if (canJump && ButtonJumpScript.jumping == 5)
				{
					if (swimming)
					{
						velocity.y = 15;
					}
					else
					{
						velocity.y = jumpSpeed;
					}
					canJump = false;
					flydelay = 20;
					// Marking the request used (6) stops a held button from jumping again on
					// landing.
					ButtonJumpScript.jumping = 6;
				}
			}
			else if (swimming)
			{
				// In water, repeated strokes of 15 are allowed, and sinking uses half gravity
				// capped at -2.
				if (flydelay < 2 && ButtonJumpScript.jumping == 5)
				{
					velocity.y = 15;
					flydelay = 5;
					ButtonJumpScript.jumping = 6;
				}
				if (velocity.y > -2)
				{
					velocity.y += Physics.gravity.y * (Time.deltaTime / 2);
				}
				else
				{
					velocity.y = -2;
				}
			}
			else if (GameInit.CharPower == 1 || GameInit.CharPower == 3)
			{
				// CharPower 1 or 3 grants mid-air flaps of jumpSpeed/2.5, 3.2 by default; falls
				// are capped at -10.
				if (flydelay < 2 && ButtonJumpScript.jumping == 5)
				{
					velocity.y = jumpSpeed / 2.5f;
					flydelay = 5;
					ButtonJumpScript.jumping = 6;
				}
				else if (velocity.y > -10)
				{
					velocity.y += Physics.gravity.y * (Time.deltaTime * 3.5f);
				}
				else
				{
					velocity.y = -10;
				}
			}
			else if (velocity.y > -10)
			{
				velocity.y += Physics.gravity.y * (Time.deltaTime * 3.5f);
			}
			else
			{
				velocity.y = -10;
			}
			movement += velocity;
			// Physics.gravity is added on top of the accumulated vertical velocity, and the sum is
			// scaled by deltaTime into a displacement for Move.
			movement += Physics.gravity;
			movement *= Time.deltaTime;
			character.Move(movement);
			if (character.isGrounded)
			{
				velocity = Vector3.zero;
			}
			FaceMovementDirection();
			var hitInfo = default(RaycastHit);
			// The shadow sits 0.1 above the first surface within 100 units below.
			if (Physics.Raycast(transform.position, -Vector3.up, out hitInfo, 100f))
			{
				var y = -hitInfo.distance + 0.1f;
				Vector3 localPosition = dropshadow.transform.localPosition;
				localPosition.y = y;
				dropshadow.transform.localPosition = localPosition;
			}
			var charPower = GameInit.CharPower;
			// 1 shows the wings, 2 the bow, 3 both, 0 neither; other values leave them as they
			// are.
			if (charPower != 0)
			{
				if (charPower == 1)
				{
					wingsprop.gameObject.SetActive(true);
					bowprop.gameObject.SetActive(false);
				}
				else if (charPower == 2)
				{
					wingsprop.gameObject.SetActive(false);
					bowprop.gameObject.SetActive(true);
				}
				else if (charPower == 3)
				{
					wingsprop.gameObject.SetActive(true);
					bowprop.gameObject.SetActive(true);
				}
			}
			else
			{
				wingsprop.gameObject.SetActive(false);
				bowprop.gameObject.SetActive(false);
			}
		}
	}

	public virtual void OnControllerColliderHit(ControllerColliderHit hit)
	{
		if (hit.collider.tag == "JumpSpring")
		{
			forcejump = 15;
		}
		if (hit.collider.tag == "Enemy")
		{
			// Enemies stop blocking the player's movement after the first contact.
			Physics.IgnoreCollision(hit.collider, collider);
		}
	}

	public virtual void OnTriggerEnter(Collider otherObj)
	{
		// Entering water pushes up 8 and spawns a splash; the swimming flag is shared with
		// AnimationController.
		if (otherObj.tag == "Water")
		{
			velocity.y = 8;
			swimming = true;
			AnimationController.swimming = true;
			flydelay = 10;
			Instantiate(watersplash, new Vector3(transform.position.x, transform.position.y - 0.5f, transform.position.z), Quaternion.identity);
		}
	}

	public virtual void OnTriggerExit(Collider otherObj)
	{
		if (otherObj.tag == "Water")
		{
			swimming = false;
			AnimationController.swimming = false;
			canJump = false;
			// Leaving water launches upward with 25 and marks the jump used, so a held button does
			// not jump again until landing.
			velocity.y = 25;
			flydelay = 20;
			ButtonJumpScript.jumping = 6;
		}
	}

	public virtual void Main()
	{
	}
}
