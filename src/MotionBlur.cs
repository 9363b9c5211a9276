/*
 * Camera image effect that keeps a screen-sized accumulation texture and outputs it in place of
 * the rendered frame. OnRenderImage creates that texture from the current frame when it is missing
 * or the size changes, and can blur it with a quarter-resolution round trip. It then clamps
 * blurAmount to 0 through 0.92 and copies the texture to the screen; OnDisable releases it.
 */
using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Blur/Motion Blur (Color Accumulation)")]
[RequireComponent(typeof(Camera))]
public class MotionBlur : MonoBehaviour {
	public float blurAmount = 0.8f;
	public bool extraBlur = false;
	
	RenderTexture accumTexture;
	
	void Start(){
		if(!SystemInfo.supportsRenderTextures) return;
	}
	
	void OnDisable()
	{
		DestroyImmediate(accumTexture);
	}
	
	void OnRenderImage(RenderTexture source, RenderTexture destination) {
		
		if(accumTexture==null || accumTexture.width!=source.width || accumTexture.height!=source.height) {
			DestroyImmediate(accumTexture);
			accumTexture = new RenderTexture(source.width,source.height,0);
			accumTexture.hideFlags=HideFlags.HideAndDontSave;
			Graphics.Blit( source, accumTexture );
		}
		
		if(extraBlur) {
			// For example, a 1920×1080 source gives a 480×270 buffer, and scaling down and back up
			// softens the accumulated image.
			RenderTexture blurbuffer = RenderTexture.GetTemporary(source.width/4, source.height/4, 0);
			accumTexture.MarkRestoreExpected();
			Graphics.Blit(accumTexture, blurbuffer);
			Graphics.Blit(blurbuffer, accumTexture);
			RenderTexture.ReleaseTemporary(blurbuffer);
		}
		
		blurAmount = Mathf.Clamp( blurAmount, 0.0f, 0.92f );
		accumTexture.MarkRestoreExpected();
		Graphics.Blit (accumTexture, destination);
	}
}
