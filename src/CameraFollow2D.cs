/*
 * Each frame, this moves the camera toward cameraTarget, smoothing X and Y separately, and then
 * applies its own vertical rules. moveUp smooth-damps the camera upward when the target rises
 * above borderY or the player tilts. moveDown snaps the camera straight down to the target's
 * height. If the camera drops below cameraBottomLimit, it is clamped there, and stopFollow ends
 * all following for good, since nothing shown clears it. Awake must run first, because it looks up
 * GroundCheck and RotatingPlayer by name.
 */
using UnityEngine;
using System;

[Serializable]
public class CameraFollow2D : MonoBehaviour {
	public GameObject cameraTarget;
	public GameObject cameraTarget_down;
	public GameObject player;
	public float smoothTime = 0.1f;
	public bool cameraFollowX = true;
	public bool cameraFollowY = true;
	public bool cameraFollowHeight = false;
	public float cameraHeight = 2.5f;
	public Vector2 velocity;
	private Transform thisTransform;
	private float upVelocity;
	public float borderY = 0.1f;
	public bool moveUp = false;
	public bool moveDown = false;
	public Transform groundCheck;
	public bool grounded;
	public float limitY;
	public float cameraBottomLimit = 2.1f;
	[HideInInspector]
	public Transform rotatingPlayer;
	[HideInInspector]
	public bool stopFollow = false;
	public virtual void Awake () {
		thisTransform = transform;
		groundCheck = GameObject.Find ("GroundCheck").transform;
		// World y of the viewport point at 70% of the screen height.
		limitY = camera.ViewportToWorldPoint (Vector3.one *0.7f).y;
		rotatingPlayer = GameObject.Find ("RotatingPlayer").transform;
		// Starts the target at the camera's height so the first frames do not jump vertically.
		Vector3 targetPosition = cameraTarget.transform.position;
		targetPosition.y = camera.transform.position.y;
		cameraTarget.transform.position = targetPosition;
	}
	public virtual void Update () {
		// For example, with the camera at y 2.0 and a limit of 2.1, the camera is set to 2.1 and
		// following stops.
		if (!(camera.transform.position.y >= cameraBottomLimit))
		{
			Vector3 bottomPosition = camera.transform.position;
			bottomPosition.y = cameraBottomLimit;
			camera.transform.position = bottomPosition;
			stopFollow = true;
			GameObject.Find ("Follow 2_plan").SetActive (false);
			GameObject.Find ("Follow 3_plan").SetActive (false);
		}
		if (!stopFollow)
		{
			// True when a Ground-layer collider lies between the player and the GroundCheck point.
			grounded = Physics2D.Linecast (player.transform.position, groundCheck.position, 1 << LayerMask.NameToLayer ("Ground"));
			if (cameraFollowX)
			{
				Vector3 followX = thisTransform.position;
				// velocity.x keeps SmoothDamp's speed from frame to frame; smoothTime is roughly
				// the time taken to reach the target.
				followX.x = Mathf.SmoothDamp (thisTransform.position.x, cameraTarget.transform.position.x, ref velocity.x, smoothTime);
				thisTransform.position = followX;
			}
			if (cameraFollowY)
			{
				Vector3 followY = thisTransform.position;
				followY.y = Mathf.SmoothDamp (thisTransform.position.y, cameraTarget.transform.position.y, ref velocity.y, smoothTime);
				thisTransform.position = followY;
			}
			if (!cameraFollowY && cameraFollowHeight)
			{
				Vector3 heightPosition = Camera.main.transform.position;
				heightPosition.y = cameraHeight;
				Camera.main.transform.position = heightPosition;
			}
			// eulerAngles.z runs from 0 to 360, so a tilt within ±5° reads as <=5 or >=355; for
			// example, 350 triggers moveUp.
			if (cameraTarget.transform.position.y > camera.transform.position.y + borderY || !( rotatingPlayer.eulerAngles.z <= 5 || rotatingPlayer.eulerAngles.z >= 355))
			{
				moveUp = true;
			}
			if (moveUp)
			{
				Vector3 upPosition = camera.transform.position;
				// Has its own upVelocity state, a maximum speed of 15, and uses smoothDeltaTime.
				upPosition.y = Mathf.SmoothDamp (camera.transform.position.y, cameraTarget.transform.position.y, ref upVelocity, smoothTime, 15f, Time.smoothDeltaTime);
				camera.transform.position = upPosition;
			}
			// Within 0.1 units of the target, the upward move hands over to moveDown.
			if (!(Mathf.Abs (cameraTarget.transform.position.y - camera.transform.position.y) > 0.1f) && moveUp)
			{
				moveUp = false;
				moveDown = true;
			}
			if (!(cameraTarget.transform.position.y > camera.transform.position.y))
			{
				moveDown = true;
			}
			if (moveDown)
			{
				Vector3 downPosition = camera.transform.position;
				downPosition.y = cameraTarget.transform.position.y;
				camera.transform.position = downPosition;
			}
			// After the snap, the two heights are equal, so moveDown is cleared and never carries
			// over to the next frame.
			if (!(cameraTarget.transform.position.y < camera.transform.position.y))
			{
				moveDown = false;
			}
		}
	}
}
