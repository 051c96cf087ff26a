/*
 * Scrolls the side-view world by moving the chosen ground object under a character that stays put.
 * The arrow handlers set a direction d and switch the run or idle clip and the visible gun, and
 * LateUpdate shifts the ground each frame. The SetMypos and SetPos methods jump the ground to
 * fixed x positions. Defence waves also run here: StartDepenceWave puts wave on a timer, wave
 * spawns monsters until that wave's GameVar clear counter runs out, and wave_term pauses before
 * the next wave or ends the sequence after wave 3.
 */
using UnityEngine;
using System.Collections;

public class BackManager : MonoBehaviour {
	
	public CtrMe aCtrMe;
	
	/// <summary>
	/// Child ground picked by GroundSetting; LateUpdate and every position method move this
	/// transform.
	/// </summary>
	private Transform ground_t;
	private Vector3 startposition_ground = new Vector3(0,0,0);
	
	private Vector3 ground_pos;
	private Vector3 temp;
	private Vector3 temp01;
	private Vector3 temp02;
	private int distance;
	
	private Quaternion front_rot = Quaternion.identity;
	private Quaternion back_rot = Quaternion.identity;
	
	public Transform charac_t;
	public tk2dSpriteAnimator char_animator;
	
	public Transform charac_girl_t;
	public tk2dSpriteAnimator char_girl_animator;
	
	public Transform charac_en_t;
	public tk2dSpriteAnimator char_en_animator;
	
	/// <summary>
	/// Scroll direction: -1 while moving right, 1 while moving left, 0 when stopped; multiplies
	/// GroundSpeed in LateUpdate.
	/// </summary>
	private int d = 0;
	
	public GameObject PM;
	private bool IDLE = false;
	
	public GameObject MomentMessagePopObj;
	
	private float GroundSpeed = 280f;
	
	public GameObject RightArrow;
	public GameObject LeftArrow;
	
	public GameObject StuffObj;
	private Transform stuffobj_t;
	
	private string direct = string.Empty;
	
	public GameObject gun01;
	public GameObject gun02;
	
	public TextMesh wave_txt;
	private GameObject wave_mon;
	public Transform mon_pos_t;
	
	public GameObject WaveMon01;
	public GameObject WaveMon02;
	public GameObject WaveMon03;
	
	void Awake() {
		// A DDANG_NAME of ground_home is looked up as the child named room; any other name is used
		// as it stands.
		GroundSetting(GameVar.DDANG_NAME.Equals("ground_home") ? "room" : GameVar.DDANG_NAME);
	}

	// Use this for initialization
	void Start () {
		front_rot.eulerAngles = new Vector3(0, 0, 0);
		back_rot.eulerAngles = new Vector3(0, 180, 0);
		
		// If a saved game resumes after all three waves have passed, wave_term runs so it can
		// announce completion and clear the wave state; a wave still in progress restarts instead.
		if(GameVar.DEPENCE_WAVE_ING && GameVar.DEPENCE_WAVE_NUM > 3) {
			StartCoroutine("wave_term");
		} else if(GameVar.DEPENCE_WAVE_ING) {
			StartDepenceWave();
		}
	}
	
	public void StartDepenceWave() {
		CancelInvoke("wave");
		GameVar.DEPENCE_WAVE_ING = true;

		if(!IsInvoking("wave")) {
			AlertSuccess(GameVar.DEPENCE_WAVE_NUM+" 웨이브 시작!");
			wave_txt.gameObject.SetActive(true);
			wave_txt.text = GameVar.DEPENCE_WAVE_NUM+" WAVE";
			// First tick after 1 s, then every 2 s. Ticks while GameVar.EARN is set spawn nothing
			// and count nothing, so with a clear counter of 10 and no such ticks the wave ends at
			// 1 + 9 × 2 = 19 s.
			InvokeRepeating("wave", 1f, 2f);
		}
	}
	
	void wave() {
		if(GameVar.EARN) {
			return;
		}
		
		if(GameVar.DEPENCE_WAVE_NUM == 1) {
			wave_mon = Instantiate(WaveMon01, mon_pos_t.position, Quaternion.identity) as GameObject;
		} else if(GameVar.DEPENCE_WAVE_NUM == 2) {
			wave_mon = Instantiate(WaveMon02, mon_pos_t.position, Quaternion.identity) as GameObject;
		} else if(GameVar.DEPENCE_WAVE_NUM == 3) {
			wave_mon = Instantiate(WaveMon03, mon_pos_t.position, Quaternion.identity) as GameObject;
		}
		wave_mon.transform.parent = GameObject.Find("ground_depence").transform;
		
		if(GameVar.DEPENCE_WAVE_NUM == 1) {
			// The counter drops once per spawn, not per kill, so a wave ends after a fixed number
			// of spawns; monsters still standing are then destroyed by their tag.
			GameVar.WAVE01_CLEAR_CONDITION--;
			
			if(GameVar.WAVE01_CLEAR_CONDITION <= 0) {
				GameVar.DEPENCE_WAVE_NUM++;
				AlertSuccess("1웨이브 클리어!");
				CancelInvoke("wave");
				
				GameObject[] handler = GameObject.FindGameObjectsWithTag("d_01");
				foreach (GameObject g in handler) { Destroy(g); }
				
				StartCoroutine("wave_term");
			}
		} else if(GameVar.DEPENCE_WAVE_NUM == 2) {
			GameVar.WAVE02_CLEAR_CONDITION--;
			
			if(GameVar.WAVE02_CLEAR_CONDITION <= 0) {
				GameVar.DEPENCE_WAVE_NUM++;
				AlertSuccess("2웨이브 클리어!");
				CancelInvoke("wave");
				
				GameObject[] handler = GameObject.FindGameObjectsWithTag("d_02");
				foreach (GameObject g in handler) { Destroy(g); }
				
				StartCoroutine("wave_term");
			}
		} else if(GameVar.DEPENCE_WAVE_NUM == 3) {
			GameVar.WAVE03_CLEAR_CONDITION--;
			
			if(GameVar.WAVE03_CLEAR_CONDITION <= 0) {
				GameVar.DEPENCE_WAVE_NUM++;
				AlertSuccess("3웨이브 클리어!");
				CancelInvoke("wave");
				
				GameObject[] handler = GameObject.FindGameObjectsWithTag("d_03");
				foreach (GameObject g in handler) { Destroy(g); }
				
				StartCoroutine("wave_term");
			}
		}
	}
	
	/// <summary>
	/// Stops spawning and removes the monsters of all three waves, but leaves the wave number and
	/// clear counters alone, so a later StartDepenceWave resumes the same wave.
	/// </summary>
	public void DestroyCurrentWaveMon() {
		CancelInvoke("wave");
		
		GameObject[] handler = GameObject.FindGameObjectsWithTag("d_01");
		foreach (GameObject g in handler) { Destroy(g); }
		
		GameObject[] handler2 = GameObject.FindGameObjectsWithTag("d_02");
		foreach (GameObject g in handler2) { Destroy(g); }
		
		GameObject[] handler3 = GameObject.FindGameObjectsWithTag("d_03");
		foreach (GameObject g in handler3) { Destroy(g); }
	}
	
	/// <summary>
	/// After the 3 s pause, a wave number above 3 means every wave is done: the label is hidden and
	/// DEPENCE_WAVE_ING is cleared so Start does not resume waves. Otherwise the next wave begins.
	/// </summary>
	IEnumerator wave_term() {
		yield return new WaitForSeconds(3f);
		
		if(GameVar.DEPENCE_WAVE_NUM > 3) {
			AlertSuccess("모든 웨이브 클리어!");
			wave_txt.gameObject.SetActive(false);
			GameVar.DEPENCE_WAVE_ING = false;
			yield break;
		}
		
		StartDepenceWave();
	}
	
	/// <summary>
	/// Only x is stored, in GameVar.ground_x; y and z keep the current ground's values.
	/// </summary>
	public void LoadSavedPosition() {
		ground_pos.x = GameVar.ground_x;
		ground_pos.y = ground_t.position.y;
		ground_pos.z = ground_t.position.z;
		
		ground_t.position = ground_pos;
	}
	
	public void SavePosision() {
		GameVar.ground_x = ground_t.position.x;
	}
	
	void LateUpdate () {
		if(GameVar.PORTAL_MOVING) return;
		if(GameVar.TALK) return;
		
		// Moves by GroundSpeed × d × smoothDeltaTime: at 280 units/s, d = 1 and a 0.02 s frame,
		// the ground shifts 5.6 units along +x.
		temp.x = ground_t.position.x + GroundSpeed * d * Time.smoothDeltaTime;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		ground_t.position = temp;
	}
	
	
	/// <summary>
	/// Each position setter jumps the ground to a fixed x and keeps y and z; d is left as it is, so
	/// any scrolling goes on from the new spot.
	/// </summary>
	public void MoveTopOfTower() {
		temp.x = -9723f;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetMyposInHome() {
		temp.x = -154.3045f;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetMyposInCloseZombieMaster() {
		temp.x = -6676;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetMyposInPortalWorld() {
		temp.x = 0;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetPosAfterHongsuMission() {
		temp.x = -2420f;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetPosOutSwim() {
		temp.x = -2992f;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetPosInSwim() {
		temp.x = -2671f;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	
	
	public void SetMyposInHome_depence() {
		temp.x = 217;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetMyposInDepenceWorldAfterDidBuyEyeMon() {
		temp.x = -1784.86f;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetMyposInPortalWorldFrontofFire() {
		temp.x = -1159.732f;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetMyposDownManhole() {
		temp.x = 1447.22f;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetMyposInDepenceWorldAfterDidBuyEyeMon01() {
		temp.x = -6054.875f;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetMyposBeforeFishStart() {
		temp.x = 953.5243f;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void SetMyposBeforeCross() {
		temp.x = -4413.337f;
		temp.y = ground_t.position.y;
		temp.z = ground_t.position.z;
		
		ground_t.position = temp;
	}
	
	public void GroundSetting(string name) {
		ground_t = transform.FindChild(name);
		
		// The arrows are hidden on ground_water unless GameVar.LAST_UPDATE is set; PM is shown
		// only when DDANG_NAME is ground_zombie, whatever name was passed in.
		if(!GameVar.LAST_UPDATE && name.Equals("ground_water")) {
			Arrow_false ();
		}
		
		if(GameVar.DDANG_NAME.Equals("ground_zombie")) {
			PM.SetActive(true);
		} else {
			PM.SetActive(false);
		}
	}
	
	public void ShowPM(bool set) {
		PM.SetActive(set);
	}
	
	/// <summary>
	/// Moving right scrolls the ground toward -x (d = -1) and turns the character with the 180° Y
	/// rotation; guns are hidden while running, and the run clip is skipped while swimming.
	/// </summary>
	public void Right () {
		RightArrow.SetActive(true);
		LeftArrow.SetActive(true);
		
		if(gun01.activeSelf) {
			gun01.SetActive(false);
		}
		if(gun02.activeSelf) {
			gun02.SetActive(false);
		}
		
		if(!GameVar.ON_SWIM) {
			char_animator.Play("run_"+GameVar.CLOTH_STATE);
		}
		IDLE = false;
		direct = "right";
		d = -1;
		charac_t.rotation = back_rot;
	}
	
	public void Right_False() {
		d = 0;
		SetIdle();
		RightArrow.SetActive(false);
		LeftArrow.SetActive(true);
	}
	
	public void Right_End() {
		d = 0;
		SetIdle();
	}
	
	public void SetCharDirect_Front() {
		charac_t.rotation = back_rot;
	}
	
	public void SetCharDirect_Back() {
		charac_t.rotation = front_rot;
	}
	
	public void Arrow_false() {
		d = 0;
		RightArrow.SetActive(false);
		LeftArrow.SetActive(false);
	}
	
	public void Arrow_true() {
		d = 0;
		RightArrow.SetActive(true);
		LeftArrow.SetActive(true);
	}

	/// <summary>
	/// Guns come back unless ON_JANDI_MACHINE is set and are hidden again while swimming; the idle
	/// clip is also skipped while swimming.
	/// </summary>
	public void SetIdle() {
		if(!GameVar.ON_JANDI_MACHINE)
			ShowGun();
		if(GameVar.ON_SWIM)
			HideGun();
		d = 0;
		IDLE = true;
		if(!GameVar.ON_SWIM) {
			char_animator.Play("idle_"+GameVar.CLOTH_STATE);
		}
	}
	
	public void ShowGun(){
		// At most one gun is shown: gun01 when GUN01 is set alone, gun02 when both flags are set,
		// and neither when GUN02 is set without GUN01.
		gun01.SetActive(GameVar.GUN01 && !GameVar.GUN02);
		gun02.SetActive(GameVar.GUN01 && GameVar.GUN02);
	}
	
	public void HideGun() {
		gun01.SetActive(false);
		gun02.SetActive(false);
	}
	
	public void Left () {
		RightArrow.SetActive(true);
		LeftArrow.SetActive(true);
		
		if(gun01.activeSelf) {
			gun01.SetActive(false);
		}
		if(gun02.activeSelf) {
			gun02.SetActive(false);
		}
		
		if(!GameVar.ON_SWIM) {
			char_animator.Play("run_"+GameVar.CLOTH_STATE);
		}
		IDLE = false;
		direct = "left";
		d = 1;
		charac_t.rotation = front_rot;
	}
	
	public string GetDirection() {
		return direct;
	}
	
	public void DirectionLeftEngineer() {
		charac_en_t.rotation = front_rot;
	}
	
	public void Left_False() {
		d = 0;
		SetIdle();
		LeftArrow.SetActive(false);
		RightArrow.SetActive(true);
	}
	
	public void Left_End() {
		d = 0;
		SetIdle();
	}
	
	public bool isIdle() {
		return IDLE;
	}
	
	/// <summary>
	/// Turning the popup off and on again re-runs its enable handling, so a new message restarts it
	/// even if one is showing; Alert plays not_money, AlertSuccess plays clear.
	/// </summary>
	public void Alert(string s) {	
		MomentMessagePopObj.SetActive(false);
		SoundManager.GetInstance.PlaySound("not_money",false);
		MomentMessagePopObj.SetActive(true);
		MomentMessagePopObj.SendMessage("SetText",s);
	}
	
	public void AlertSuccess(string s) {
		MomentMessagePopObj.SetActive(false);
		SoundManager.GetInstance.PlaySound("clear",false);
		MomentMessagePopObj.SetActive(true);
		MomentMessagePopObj.SendMessage("SetText",s);
	}
	
	

}
