// Stand-in for the minimap radar asset, which is not in this repository: a behaviour that the
// battle switches on and off through enabled; it draws nothing.
using UnityEngine;

public class RadarSystem : MonoBehaviour { }
