/*
 * Plain scene object with no behaviour beyond SceneObject.
 */
using UnityEngine;

public class Decoration : SceneObject
{
	public Decoration ()
	{
	}
}
