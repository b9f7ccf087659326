/*
 * MonoBehaviour whose OnAnimationEvent receives a skill id from an animation event.
 */
using UnityEngine;

public class RagdollAnimationEventControl : MonoBehaviour
{
	public void OnAnimationEvent(int skillId)
	{

	}
}
