/*
 * An empty script, set as the runner's high-score scene script.
 */
using UnityEngine;

public class AfterHighScoreScript : MonoBehaviour {
}
