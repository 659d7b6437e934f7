/*
 * Grows and then fades this sprite while the pointer moves over it, and once fully faded plays a
 * sound, spawns particles, activates the next step and destroys itself and vetnut. ActiveObject
 * must run first, since the check only works while the collider is enabled.
 */
using UnityEngine;

public class DrapThuoc : MonoBehaviour {
	public GameObject Help;
	private Vector3 touch1=Vector3.zero;
	private Vector3 touch2=Vector3.zero;
	private SpriteRenderer render;
	public ActiveToPlay nextControl;
	public GameObject particles;
	public GameObject vetnut;
	private bool finishXoathuoc;
	// Use this for initialization
	void Awake () {
		render = GetComponent<SpriteRenderer>();
	}
	
	void Start () {
	
	}
	
	void Update () {
		if (Time.timeScale == 0) {
			return; //To stop process mouse press when pause game
		}
		CheckDragThuocxoa ();	
	}
	public void ActiveObject()
	{
		GameObject.Find ("BG").GetComponent<Soundeff> ().PlayAudio2 ();
		gameObject.SetActive (true);
		collider2D.enabled = true;
		Help.SetActive (true);
	}
	void CheckDragThuocxoa()
	{
		if (collider2D.enabled == true) {
			if(!finishXoathuoc)
			{
				Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				if(collider2D.OverlapPoint(new Vector2(pos.x, pos.y)))
				{
					// There is no button check, so any pointer movement over the collider counts.
					// On the first frame both points get the same pos, so a step needs the pointer
					// to sit elsewhere on a later frame.
					if(touch1 == Vector3.zero)
					{
						touch1 = pos;
					}
					if(touch1 != Vector3.zero)
					{
						touch2 = pos;
					}
					if(touch1 != Vector3.zero && touch2 != Vector3.zero)
					{
						if(touch1 != touch2)
						{
							Help.SetActive(false);
							touch1 = Vector3.zero;
							touch2  = Vector3.zero;
							// Scale grows 0.05 per step until x reaches 2, about 20 steps from 1;
							// then alpha drops 0.03 per step, about 34 steps from 1.
							if(transform.localScale.x <2)
							{
								transform.localScale = new Vector3(transform.localScale.x+0.05f, transform.localScale.y+0.05f,transform.localScale.z);
							}else
							{
								Color color = render.color;
								if(color.a >0)
								{
									color = new Color(color.r,color.g,color.b,color.a - 0.03f);
									render.color = color;
									vetnut.GetComponent<SpriteRenderer>().color = color;
								}else
								{
									GameObject.Find ("BG").GetComponent<Soundeff> ().PlayAudio3 ();
									Instantiate(particles);
									nextControl.Active();
									Destroy(vetnut);
									Destroy(gameObject);
								}
							}
						}
					}
				}
			}
		}
		// On release Help comes back while any alpha remains.
		if (Input.GetMouseButtonUp (0)) {
			if (render.color.a > 0) {
				Help.SetActive(true);	
			}					
			
		}
	}
}
