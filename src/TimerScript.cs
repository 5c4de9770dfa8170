using UnityEngine;

/// <summary>
/// The clock of the timed levels, 28 to 30. FlipCountScript sets running to 1 there, and only then does it run.
/// </summary>
public class TimerScript : MonoBehaviour
{
	public static TimerScript timer;

	public int running;

	// The level's time in seconds, set in the scene.
	public float timeLeft;

	void Start()
	{
		timer = this;
	}

	void Update()
	{
		if (running == 1)
		{
			// Scaled time, so a pause stops the clock.
			timeLeft -= Time.deltaTime;
			if (timeLeft <= 0)
			{
				// FlipCountScript keeps "state" 1 until the goal is met, so the result shows a fail.
				Application.LoadLevel("ResultScene");
			}
		}
	}
}
