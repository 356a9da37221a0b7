/*
 * Moves the player with its CharacterController along its facing and turns it, using flags that
 * the Move methods set only while grounded. Each frame, Update reads moveForward, go_left and
 * go_right, adds gravity, applies the move and clears the turn flags. Unless instCharacter.isDevil
 * is set, the commands also send footstep audio messages and broadcast animation messages such as
 * Move_Run to this object and its children.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class CameraRelativeControl : MonoBehaviour
{
	public float speed = 4.5f;
	private Transform thisTransform;
	public CharacterController character;
	private Vector3 velocity;
	public Vector3 movement2;
	public bool moveForward;
	public bool sidewalkSound;
	public bool isMovementEnabled;
	public Joystick rotateJoystick;
	public float jumpSpeed = 8;
	public bool canJump;
	public bool go_right;
	public bool go_left;
	public bool run_anim;
	public bool isJump;
	public SwipeManager SwipeManagerScript;
	public GUIscript2 GUIscript2Script;
	public EndTimer2 EndTimer2Script;
	public audioFootsteps _musicSwitcherWalk;
	
	public virtual void Start ()
	{
		isMovementEnabled = true;
		thisTransform = (Transform)GetComponent(typeof(Transform));
		character = (CharacterController)GetComponent(typeof(CharacterController));
		// If a PlayerSpawn object exists, the player starts at its position; otherwise it stays
		// where it was placed.
		GameObject playerSpawnFirst = GameObject.Find("PlayerSpawn");
		if (playerSpawnFirst) {
			thisTransform.position = playerSpawnFirst.transform.position;
		}
	}
	
	public virtual void Update ()
	{
		movement2 = Vector3.zero;
		movement2.y = 0;
		movement2.Normalize();
		// The end of the level or an open map cancels forward motion until a new move command
		// arrives.
		if (EndTimer2Script.EndOfLevel || GUIscript2Script.isMapEnabled) {
			moveForward = false;
		}
		if (moveForward && !GUIscript2Script.isMapEnabled && isMovementEnabled) {
			movement2 += speed * thisTransform.forward;
		}
		// Fall speed grows by gravity times deltaTime each frame and is reset once the controller
		// is grounded.
		velocity.y = velocity.y + Physics.gravity.y * Time.deltaTime;
		movement2 += velocity;
		movement2 += Physics.gravity;
		// All terms so far are in units per second; at speed 4.5 and a 0.02 s frame, the forward
		// step is 0.09 units.
		movement2 *= Time.deltaTime;
		character.Move(movement2);
		if (character.isGrounded) {
			velocity = Vector3.zero;
		}
		// Each turn flag gives one frame of turning at 180 degrees per second and is then cleared,
		// so steady turning needs it set every frame.
		if (go_right) {
			thisTransform.Rotate(0, Time.deltaTime * 180, 0, Space.World);
			go_right = false;
		}
		if (go_left) {
			thisTransform.Rotate(0, -(Time.deltaTime * 180), 0, Space.World);
			go_left = false;
		}
	}
	
	public virtual void OnControllerColliderHit (ControllerColliderHit hit)
	{
		if (hit.gameObject.CompareTag("StopMovement")) {
			moveForward = false;
		}
		// Only the most recently touched collider decides sidewalkSound.
		if (hit.gameObject.CompareTag("sidewalk")) {
			sidewalkSound = true;
		} else {
			sidewalkSound = false;
		}
	}
	
	public virtual void MoveUp ()
	{
		// Every command is ignored while the player is airborne.
		if (character.isGrounded) {
			if (!instCharacter.isDevil) {
				_musicSwitcherWalk.SendMessage("AudioFootsteps");
				BroadcastMessage("Move_Run");
			}
			moveForward = true;
		}
	}
	
	public virtual void MoveLeft ()
	{
		if (character.isGrounded) {
			go_left = true;
			if (!run_anim && moveForward) {
				if (!instCharacter.isDevil) {
					BroadcastMessage("Move_Run");
				}
				moveForward = true;
			}
		}
	}
	
	public virtual void MoveRight ()
	{
		if (character.isGrounded) {
			go_right = true;
			if (!run_anim && moveForward) {
				if (!instCharacter.isDevil) {
					BroadcastMessage("Move_Run");
				}
				moveForward = true;
			}
		}
	}
	
	public virtual void MoveDown ()
	{
		if (character.isGrounded) {
			if (!instCharacter.isDevil) {
				_musicSwitcherWalk.SendMessage("AudioFootsteps");
				BroadcastMessage("Move_Run");
			}
			// Turns around by a half turn at once, then runs forward.
			thisTransform.Rotate(0, 180, 0, Space.World);
			moveForward = true;
		}
	}
	
	public virtual void MoveStop ()
	{
		if (character.isGrounded) {
			if (!instCharacter.isDevil) {
				_musicSwitcherWalk.SendMessage("AudioFootstepsStop");
				BroadcastMessage("Move_Stop");
			}
			// Stopping also clears both turn flags, so the next Update applies no pending turn.
			moveForward = false;
			go_left = false;
			go_right = false;
		}
	}
	
	public virtual void MoveJump ()
	{
		if (character.isGrounded) {
			if (!instCharacter.isDevil) {
				_musicSwitcherWalk.SendMessage("AudioFootstepsStop");
				BroadcastMessage("Move_Jump");
			}
			// Starts from the controller's current velocity and replaces only its vertical part,
			// which also offsets the whole gravity that Update adds, so the jump leaves at jumpSpeed.
			velocity = character.velocity;
			velocity.y = jumpSpeed - Physics.gravity.y;
			isJump = true;
		}
	}
	
	public virtual void Main ()
	{
	}
}
