using UnityEngine;

/// <summary>
/// Sits on the rider's body. The body entering a trigger is a crash, and then the flips no longer end the level.
/// </summary>
public class BodyTrigger : MonoBehaviour
{
	public static bool status;

	void Start()
	{
		status = false;
	}

	void OnTriggerEnter(Collider col)
	{
		status = true;
		LevelTrue.levelTrue.crashed = true;
		LevelTrue.levelTrue.crash.enabled = true;
	}
}
