/*
 * Advances a game clock by one minute every 0.15 seconds while enabled, and sets the sky color,
 * the sun or moon sprite and the stars from the hour. Night starts repeating zombie spawns; day
 * cancels them and destroys every zombie-tagged object.
 */
using UnityEngine;

public class PM : MonoBehaviour {
	public tk2dSprite sky_sprite;
	public tk2dSprite sun_sprite;
	
	public GameObject StarsObj;
	
	public TextMesh pm_txt;
	public TextMesh time_txt;
	
	public GameObject Zombie;
	public Transform z_pos_t;
	GameObject z;
	
	void Start () {
	
	}
	
	void OnEnable(){
		// The guard stops re-enabling from stacking a second repeating clock; OnDisable cancels
		// it.
		if(!IsInvoking("time")){
			InvokeRepeating("time", 0.01f, 0.15f);
		}
	}
	
	void OnDisable(){
		CancelInvoke("time");
	}
	
	void time(){
		GameVar.min ++;
		// Example: 11:59 in the afternoon state becomes 12:00 in the morning state, and 12:59
		// becomes 1:00.
		if(GameVar.min > 59){
			GameVar.min = 0;
			GameVar.hour ++;
			if(GameVar.hour == 12){
				if(GameVar.pm.Equals("오전")){
					GameVar.pm = "오후";
				}
				else{
					GameVar.pm = "오전";
				}
			}
			
			if(GameVar.hour > 12){
				GameVar.hour = 1;
			}
		}
		
		if(GameVar.pm.Equals("오전")){
			// Morning hours 6 to 11 are day; hour 12 and hours 1 to 5 fall to night, as do
			// afternoon hours 7 to 11.
			if(GameVar.pm.Equals("오전") && GameVar.hour != 12 && GameVar.pm.Equals("오전") && GameVar.hour >= 6){
				sky_sprite.color = new Color32(156, 243, 255, 255);
				sun_sprite.SetSprite("sun01");
				StarsObj.SetActive(false);
				
				CancelInvoke("zombie");
				GameObject[] o = GameObject.FindGameObjectsWithTag("zombie");
				foreach(GameObject oo in o){
					Destroy(oo);
				}
			}
			else{
				sky_sprite.color = new Color32(58, 58, 58, 255);
				sun_sprite.SetSprite("moon");
				StarsObj.SetActive(true);
				
				StartZombie();
			}
		}
		else if(GameVar.pm.Equals("오후") && GameVar.hour != 12 && GameVar.pm.Equals("오후") && GameVar.hour >= 7){
			sky_sprite.color = new Color32(58, 58, 58, 255);
			sun_sprite.SetSprite("moon");
			StarsObj.SetActive(true);
			
			StartZombie();
		}
		else{
			sky_sprite.color = new Color32(156, 243, 255, 255);
			sun_sprite.SetSprite("sun01");
			StarsObj.SetActive(false);
			
			CancelInvoke("zombie");
			GameObject[] o = GameObject.FindGameObjectsWithTag("zombie");
			foreach(GameObject oo in o){
				Destroy(oo);
			}
		}
		
		if(GameVar.min < 10){
			time_txt.text = GameVar.hour + "시0" + GameVar.min + "분";
		}
		else{
			time_txt.text = GameVar.hour + "시" + GameVar.min + "분";
		}
		pm_txt.text = GameVar.pm;
	}
	
	void StartZombie(){
		if(!IsInvoking("zombie")){
			// The interval is drawn once, when spawning starts; the int overload of Random.Range
			// gives 7 to 14 seconds.
			InvokeRepeating("zombie", 3f, Random.Range(7,15));
		}
	}
	
	void zombie(){
		if(GameVar.GITBAL){
			return;
		}
		z = Instantiate(Zombie, z_pos_t.position, Quaternion.identity) as GameObject;
		z.transform.parent = GameObject.Find("ground_zombie").transform;
	}
}
