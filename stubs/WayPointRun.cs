// Stand-in for the civilians' waypoint runner: only whether it runs.
using UnityEngine;

public class WayPointRun : MonoBehaviour {
}
