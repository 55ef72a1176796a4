/*
 * On click, tints every listed NGUI sprite and texture with the single colour col.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour {
	public UISprite[] sprites;
	public UITexture[] textures;
	public Color col;

	void OnClick()
	{
		foreach (var item in sprites) {
						item.color = col;
				}
		foreach(var item in textures){
				item.color = col;
		}

	}
}
