/*
 * A Ragdoll whose constructor turns its shadow off; it adds nothing else.
 */
using UnityEngine;

public class Pet : Ragdoll {
	public Pet()
	{
		this._hasShadow = false;
	}
}
