/*
 * Starts and stops frame-by-frame sprite effects by adding NguiUISpriteAnim components to an
 * object, with elapsedTime being the whole run in milliseconds. Each Play2DEffect call adds a new
 * component, so several effects can run at once. Stop2DEffect removes every component whose name
 * matches.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
public class Ngui2DEffect {
	public Ngui2DEffect()
	{

	}
	
	public static void Play2DEffect(GameObject obj, string effectName, int frameNum, int elapsedTime, bool loop)
	{
		NguiUISpriteAnim spriteAnim = obj.AddComponent<NguiUISpriteAnim>();
		spriteAnim.effect_name = effectName;
		spriteAnim.elapsed_time = elapsedTime;
		spriteAnim.frame_num = frameNum;
		spriteAnim.loop = loop;
		spriteAnim.play_when_awake = false;
		spriteAnim.Play();
	}

	public static void Stop2DEffect(GameObject obj, string effectName)
	{
		NguiUISpriteAnim[] spriteAnims = obj.GetComponents<NguiUISpriteAnim>();
		
		if (spriteAnims.Length == 0)
			return;
		
		foreach (NguiUISpriteAnim spriteAnim in spriteAnims)
		{
			if (spriteAnim.effect_name == effectName)
			{
				spriteAnim.Stop();
				spriteAnim.DestroySelf();
			}
		}
	}
}
