/*
 * Plays a sprite animation on a child UISprite from the shared effect atlas, with frames named by
 * the effect name, an underscore and a two-digit index. Play builds the sprite and resets the
 * timing. Update advances a millisecond clock each frame. At the end the animation restarts if
 * looping; otherwise it removes its sprite and then its own component.
 */
using System;
using UnityEngine;

public class NguiUISpriteAnim : MonoBehaviour
{
	public string effect_name = string.Empty;
	public int frame_num;
	public int elapsed_time;
	public int depth = 5;
	public int curr_time;
	public bool play_when_awake;
	public bool loop;
	
	private bool playing = false; 
	
	private int frame_index;
	
	private int frame_time;
	
	private UISprite sprite;
	
	private GameObject parent;

	public void Start ()
	{
	}

	void CreateSprite()
	{
		DestroySprite();

		parent = new GameObject();
		parent.transform.parent = this.gameObject.transform;
		parent.transform.localPosition = Vector3.zero;
		parent.transform.localScale = new Vector3(1, 1, 1);

		sprite = parent.AddComponent<UISprite>();
		
		sprite.depth = depth;
		
		//效果采用统一的atlas
		GameObject atlasObj = Resources.Load("Data/GUI/UIAtlas/Effect/EffectAtlas") as GameObject;
		sprite.atlas = atlasObj.GetComponent("UIAtlas") as UIAtlas;
	}
	
	void DestroySprite()
	{
		if (sprite != null)
		{
			sprite.DestroyImmediate();

			sprite = null;
		}

		if (parent != null)
		{
			parent.transform.parent = null;

			GameObject.DestroyImmediate(parent);

			parent = null;
		}
	}

	public void Play()
	{
		Stop ();

		CreateSprite();

		playing = true;
		
		frame_index = 0;

		curr_time = 0;
		
		// Each frame lasts the total time divided by the frame count, rounded: 1000 ms over 10
		// frames gives 100 ms per frame.
		frame_time = (int)Math.Round((float)elapsed_time / ((float)frame_num));
	}
	
	public void Stop()
	{
		playing = false;

		DestroySprite();
	}

	public void Replay()
	{
		playing = true;

		frame_index = 0;

		curr_time = 0;

		frame_time = (int)Math.Round((float)elapsed_time / ((float)frame_num));
	}
	
	void SetCurrFrameName(int frameIndex)
	{
		string frameName = string.Format("{0}_{1:D2}", effect_name, (frameIndex));

		if (sprite != null)
		{
			sprite.spriteName = frameName;
			
			sprite.MakePixelPerfect();
		}
	}
	
	// Update is called once per frame
	public void Update ()
	{
		if (playing)
		{
			curr_time += (int)Math.Round((1000.0f * Time.deltaTime));

			// The clock is clamped to the total so the end is reached exactly. With 100 ms frames
			// a clock of 350 shows frame 03, and at 1000 the index wraps to 0 before the replay or
			// stop.
			if (curr_time >= elapsed_time)
			{
				curr_time = elapsed_time;
			}
			
			frame_index = (curr_time / frame_time) % frame_num;
			
			SetCurrFrameName(frame_index);

			if (curr_time == elapsed_time)
			{
				if (loop)
				{
					Replay ();
				}
				else
				{
					Stop ();

					DestroySelf();
				}
			}
		}
	}
	
	public void OnDestroy()
	{

	}

	public void DestroySelf()
	{
		Destroy (this);
	}
}
