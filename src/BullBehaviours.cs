using UnityEngine;

public class BullBehaviours : MonoBehaviour {

	// Use this for initialization
	
	public AnimationClip runAnimation;
	void Start ()
	{
		// Plays the run once at 1.4x speed; Update keeps calling CrossFade on it until the
		// component is turned off after 5 seconds.
		GetComponent<Animation>()[runAnimation.name].wrapMode = WrapMode.Once;
		GetComponent<Animation>()[runAnimation.name].speed = 1.4f;
		GetComponent<Animation>().Stop();
		Invoke("setOfAnimation",5f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		GetComponent<Animation>().CrossFade(runAnimation.name);
	}
	
	void setOfAnimation()
	{
		enabled = false;
	}
}
