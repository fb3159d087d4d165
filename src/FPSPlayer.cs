using UnityEngine;

/// <summary>
/// The player in a mission. GameManager sets its armour in Start, so instance is set in Awake.
/// </summary>
public class FPSPlayer : MonoBehaviour
{
	public static FPSPlayer instance;

	public int armourPoints;

	public bool isarmour;

	private void Awake()
	{
		instance = this;
	}
}
