using UnityEngine;
using System;

/// <summary>
/// The game modes that the main menu starts. SurvivalStart is set for every mode, and
/// SurvivalStart1, ArcadeStart or RescueStart tells which one was chosen.
/// </summary>
[System.Serializable]
public class Survival : MonoBehaviour
{
	[NonSerialized]
public static bool SurvivalStart;

	[NonSerialized]
public static bool SurvivalStart1;

	[NonSerialized]
public static bool ArcadeStart;

	[NonSerialized]
public static bool RescueStart;
}
