using UnityEngine;

/// <summary>
/// On the main camera: keeps the camera at its starting offset from the ball. Player switches it
/// off when the ball falls.
/// </summary>
public class CameraFollow : MonoBehaviour
{
	Vector3 offset;
	bool hasOffset;

	void Start()
	{
		if (Player.player)
			TakeOffset();
	}

	void Update()
	{
		// Without a ball at Start, the offset is taken on the first frame that has one.
		if (!Player.player)
			return;
		if (!hasOffset)
			TakeOffset();
		transform.position = Player.player.transform.position + offset;
	}

	void TakeOffset()
	{
		offset = transform.position - Player.player.transform.position;
		hasOffset = true;
	}
}
