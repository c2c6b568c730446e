// Replacement for the iTween plug-in's path component: the nodes of a path named after its object.
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public Vector3[] nodes;

	/// <summary>The nodes of the live path whose object has that name, or null.</summary>
	public static Vector3[] GetPath(string requestedName)
	{
		foreach (iTweenPath p in FindObjectsOfType<iTweenPath>())
		{
			if (p.name == requestedName)
			{
				return p.nodes;
			}
		}
		return null;
	}
}
