/*
 * Sets triggered to 1 once an untagged collider enters, and publishes the most recently started
 * instance in rot.
 */
using UnityEngine;

public class RotateOffScript : MonoBehaviour
{
	public static RotateOffScript rot;

	public int triggered;

	private void Start()
	{
		RotateOffScript.rot = this;
	}

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Untagged")
		{
			this.triggered = 1;
		}
	}
}
