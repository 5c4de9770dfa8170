using UnityEngine;

public class RotateScript : MonoBehaviour
{
	public GameObject truck;

	public int i;

	public float x;

	private void Start()
	{
		this.truck = GameObject.FindGameObjectWithTag("truck");
	}

	private void Update()
	{
		// Needs RotateOffScript.rot set first. eulerAngles.x runs 0–360, so a backward tilt reads
		// near 360: only a tilt past 15 degrees either way is set upright.
		if (this.truck.transform.eulerAngles.x > 15f && this.truck.transform.eulerAngles.x < 345f && RotateOffScript.rot.triggered == 1)
		{
			this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
		}
	}

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Untagged")
		{
			Debug.Log("assaa");
			base.Invoke("Rotate", 0.1f);
		}
	}

	public void Rotate()
	{
		// i is never reset, so from the sixth call on, every step ends upright.
		this.i++;
		Debug.Log("i=" + this.i);
		this.x += 1f;
		this.truck.transform.Rotate(this.x, 0f, 0f);
		if (this.i >= 6)
		{
			Debug.Log("Rotate");
			this.truck.transform.eulerAngles = new Vector3(0f, 0f, 0f);
		}
	}
}
