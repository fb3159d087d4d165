using UnityEngine;

/// <summary>
/// The door of a breach mission. Awake runs when its mission becomes active, so instance is that mission's door.
/// </summary>
public class Breaching : MonoBehaviour
{
	public static Breaching instance;

	private void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Blows the door open: it is gone from the scene.
	/// </summary>
	public void Explode()
	{
		Destroy(gameObject);
	}
}
