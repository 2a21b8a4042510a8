using UnityEngine;

public class TrailSpriteController : MonoBehaviour {
	SpriteRenderer sprite;

	// Use this for initialization
	void Start () {
		sprite = GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {

		Vector3 scale = transform.localScale;
		scale.x -= 0.2f * Time.deltaTime;
		scale.y -= 0.2f * Time.deltaTime;
		transform.localScale = scale;

		Color color = sprite.color;
		color.a -= 2.5f * Time.deltaTime;
		sprite.color = color;

		// From full alpha the sprite is removed after about 0.4 s, having shrunk about 0.08 in
		// scale.
		if (color.a < 0.01f) {
			Destroy (gameObject);
		}
	}
}
