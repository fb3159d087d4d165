/*
 * Counts loadingTimer down, 10 seconds by default, then loads the next scene in build order.
 */
using UnityEngine;

public class startloading : MonoBehaviour
{
	public float loadingTimer = 10f;

	private void Start()
	{
	}

	private void Update()
	{
		loadingTimer -= Time.deltaTime;
		if (loadingTimer <= 0f)
		{
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}
}
