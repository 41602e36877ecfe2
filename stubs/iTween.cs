// Stand-in for the iTween plugin: only the shake the game calls, run on the engine stand-in's frames.
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 amount, offset;
	float endTime;

	/// <summary>Moves the object by random offsets within the amount for that long, then puts it back.</summary>
	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		iTween shake = target.AddComponent<iTween>();
		shake.amount = amount;
		shake.endTime = Time.time + time;
	}

	void Update()
	{
		transform.position = transform.position - offset;
		offset = Vector3.zero;
		if (Time.time >= endTime) {
			Destroy(this);
			return;
		}
		offset = new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z));
		transform.position = transform.position + offset;
	}
}
