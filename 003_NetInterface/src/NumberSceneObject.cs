/*
 * Number text whose Alpha is clamped to 0..1 (1.5 becomes 1) and written to the colour of the
 * first ex3DSpriteFont found on it or its children.
 */
using UnityEngine;

public class NumberSceneObject : SceneObject
{
	public NumberSceneObject ()
	{
	}

	public override float Alpha {
		get {
			return _alpha;
		}
		
		set {
			_alpha = value;
			
			if (_alpha < 0f) {
				_alpha = 0f;
			}
			
			if (_alpha > 1f) {
				_alpha = 1f;
			}
			
			if (_gameObject != null) {
				Color color;
				ex3DSpriteFont font = _gameObject.GetComponentInChildren<ex3DSpriteFont> ();
				if (font != null) {
					color = font.color;
					color.a = _alpha;
					font.color = color;
				}
			}
		}
	}
}
