/*
 * Applies medicine to three wounds named "vetthuong1_1" to "vetthuong1_3". Touching one stores the
 * wound, removes its hint, freezes the parent at that wound's position and starts the apply
 * animation. FinishAnimation counts the application and fades the wound. It then either returns
 * the parent and re-enables the collider after a second, or on the third application tweens the
 * parent home, plays the happy sound and activates the next step a second later.
 */
using UnityEngine;

public class Thuoc1 : MonoBehaviour 
{
	/// <summary>
	/// The three flags act as a counter: each FinishAnimation sets the first false flag, so its
	/// third call finishes the task.
	/// </summary>
	bool FinishAction1=false;
	bool FinishAction2=false;
	bool FinishAction3=false;
	
	public GameObject parent;
	public ActiveToPlay NextControl;
	
	/// <summary>
	/// Holds the last wound touched. FinishAnimation and Starteff act on it, so a trigger must come
	/// before either runs.
	/// </summary>
	GameObject tmp;
	
	public Transform pos1_parent;
	public Transform pos2_parent;
	public Transform pos3_parent;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void FinishAnimation()
	{
		
		if(FinishAction1==false)
			FinishAction1=true;
		else if(FinishAction1 == true && FinishAction2==false)
			FinishAction2=true;
		else if(FinishAction2 == true && FinishAction3==false)
			FinishAction3=true;
		
		// Clean also disables the wound's collider, so a cleaned wound cannot trigger this again
		// while it fades.
		tmp.GetComponent<Vetthuong1Active>().Clean();
		
		this.GetComponent<Animator>().SetInteger("state",0);
		
		if(FinishAction3==false)
		{
			parent.GetComponent<DrapItem>().RestorePosition();
			// Until this delayed Invoke runs, this object cannot trigger another wound.
			Invoke("ActiveCollider",1);
		}
		else
		{
			// The third application sends the parent home instead of restoring its drag position.
			parent.GetComponent<TweenManager>().MoveToPositionDefault(false);
			Invoke("NextItem",1);
			GameObject.Find("BG").GetComponent<Soundeff3d>().PlayAudio1BabyHappy();
		}
	}
	
	public GameObject Help1;
	public GameObject Help2;
	public GameObject Help3;
	void ActiveCollider()
	{
		this.collider2D.enabled=true;
	}
	
	void NextItem()
	{
		NextControl.Active();
	}
	
	void Starteff()
	{
		tmp.GetComponent<Vetthuong1Active>().Activeeff();
	}
	
	void OnTriggerEnter2D(Collider2D other) 
	{
		
		if(other.gameObject.name=="vetthuong1_1")
		{
			tmp=other.gameObject; 
			
			// The matching hint is destroyed and the other two are hidden; the null checks skip
			// hints that are already gone.
			Destroy(Help1);
			if(Help2!=null)
				Help2.SetActive(false);
			if(Help3!=null)
				Help3.SetActive(false);
			
			// Both colliders go off so no second wound can trigger during the animation.
			parent.collider2D.enabled=false;
			parent.GetComponent<DrapItem>().StopMove();
			this.collider2D.enabled=false;
			parent.GetComponent<SpriteRenderer>().enabled=false;
			// Each wound has its own parent position, pos1 to pos3, where the animation plays.
			parent.gameObject.transform.position = pos1_parent.position;
			this.GetComponent<Animator>().SetInteger("state",1);
		}
		
		if(other.gameObject.name=="vetthuong1_2")
		{
			tmp=other.gameObject; 
			
			Destroy(Help2);
			if(Help3!=null)
				Help3.SetActive(false);
			if(Help1!=null)
				Help1.SetActive(false);
			
			parent.collider2D.enabled=false;
			parent.GetComponent<DrapItem>().StopMove();
			this.collider2D.enabled=false;
			parent.GetComponent<SpriteRenderer>().enabled=false;
			parent.gameObject.transform.position = pos2_parent.position;
			this.GetComponent<Animator>().SetInteger("state",1);
		}
		
		if(other.gameObject.name=="vetthuong1_3")
		{
			tmp=other.gameObject;
			
			Destroy(Help3);
			if(Help2!=null)
				Help2.SetActive(false);
			if(Help1!=null)
				Help1.SetActive(false);
			
			parent.collider2D.enabled=false;
			parent.GetComponent<DrapItem>().StopMove();
			
			this.collider2D.enabled=false;
			parent.GetComponent<SpriteRenderer>().enabled=false;
			parent.gameObject.transform.position = pos3_parent.position;
			this.GetComponent<Animator>().SetInteger("state",1);
		}
	}
}
