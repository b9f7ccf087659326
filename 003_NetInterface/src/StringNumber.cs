/*
 * Floating text that starts moving once JumpToState is called. It moves from StartPosition to
 * PersistPosition while fading in, holds there, then moves to EndPosition while fading out, and
 * finally marks itself destroyed. Load picks the prefab named after Type, sets the font text and
 * joins the "Scene" layer. Update never unloads the object; it only sets the flag that IsDestroyed
 * reports.
 */
using UnityEngine;

/// <summary>
/// 飘字:淡入(起点到停留点)、停留、淡出(停留点到终点)后销毁
/// </summary>
public class StringNumber : NumberSceneObject
{
	private const string PrefabPath = "Data/Scene/SceneObject/Number/";
	private const float FadeInTime = 0.2f;
	private const float PersistTime = 0.5f;
	private const float FadeOutTime = 0.3f;

	public string Text = string.Empty;
	public StringNumberType Type = StringNumberType.Red;
	public Vector3 StartPosition = Vector3.zero;
	public Vector3 PersistPosition = Vector3.zero;
	public Vector3 EndPosition = Vector3.zero;

	private StringNumberStateType _state = StringNumberStateType.FadeIn;
	private float _stateTime = 0f;
	private bool _started = false;
	private bool _destroyed = false;

	public StringNumber ()
	{
	}

	public bool Load ()
	{
		bool ret = base.Load (PrefabPath + Type.ToString ());
		if (ret) {
			ex3DSpriteFont font = _gameObject.GetComponentInChildren<ex3DSpriteFont> ();
			if (font != null) {
				font.text = Text;
			}
			AddToScene ("Scene");
		}
		return ret;
	}

	public void JumpToState (StringNumberStateType state)
	{
		_state = state;
		_stateTime = 0f;
		_started = true;
		Alpha = 0f;
	}

	public bool IsDestroyed ()
	{
		return _destroyed || _gameObject == null;
	}

	public override void Update ()
	{
		if (!_started || _destroyed) {
			return;
		}
		_stateTime += Time.deltaTime;
		float t = _stateTime;
		// Example: at 0.1 s the text is halfway to PersistPosition with alpha 0.5; at 0.5 s it
		// holds; at 0.85 s it is halfway to EndPosition with alpha 0.5; after 1.0 s it is done.
		if (t < FadeInTime) {
			MoveTo (Vector3.Lerp (StartPosition, PersistPosition, t / FadeInTime));
			Alpha = t / FadeInTime;
			return;
		}
		t -= FadeInTime;
		if (t < PersistTime) {
			MoveTo (PersistPosition);
			Alpha = 1f;
			return;
		}
		t -= PersistTime;
		if (t < FadeOutTime) {
			MoveTo (Vector3.Lerp (PersistPosition, EndPosition, t / FadeOutTime));
			Alpha = 1f - t / FadeOutTime;
			return;
		}
		Alpha = 0f;
		_destroyed = true;
	}

	//只移动x,y,保持预制的z
	private void MoveTo (Vector3 pos)
	{
		Position = new Vector3 (pos.x, pos.y, Position.z);
	}
}
