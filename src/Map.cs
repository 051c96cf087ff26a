/*
 * Shows a description alert for each of five map buttons through the tagged BackManager, and greys
 * out map buttons up to the current ground. SetColorButton reads GameVar.DDANG_NAME and tints
 * sprites 1 through N grey, where N is that ground's place in the order zombie, portal, depence,
 * water, home.
 */
using UnityEngine;

public class Map : MonoBehaviour {
	BackManager aBackManager;
	
	Transform t;
	
	public tk2dSprite map01_sprite;
	public tk2dSprite map02_sprite;
	public tk2dSprite map03_sprite;
	public tk2dSprite map04_sprite;
	public tk2dSprite map05_sprite;
	
	/// <summary>
	/// Grey, fully opaque tint that marks a reached map button.
	/// </summary>
	Color color01 = new Color32(159, 159, 159, 255);

	void Start () {
		aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();
		
		t = transform;
	}
	
	public void map01(){
		aBackManager.Alert("좀비세계입니다. 좀비가 득실거리죠");
	}
	
	public void map02(){
		aBackManager.Alert("포탈의세계입니다. 많은 포탈이 있죠.");
	}
	
	public void map03(){
		aBackManager.Alert("악령의 세계입니다. 무시무시합니다.");
	}
	
	public void map04(){
		aBackManager.Alert("물의세계입니다. 잘못하면 익사해요!");
	}
	
	public void map05(){
		aBackManager.Alert("내가 그리는 집! 빨리 집에 가고 싶어요!");
	}
	
	/// <summary>
	/// Only ever applies the grey tint and never restores another color, so an earlier tint stays;
	/// an unlisted name changes nothing. Example: ground_depence greys maps 1 to 3.
	/// </summary>
	public void SetColorButton(){
		if(GameVar.DDANG_NAME.Equals("ground_zombie")){
			map01_sprite.color = color01;
		}
		else if(GameVar.DDANG_NAME.Equals("ground_portal")){
			map01_sprite.color = color01;
			map02_sprite.color = color01;
		}
		else if(GameVar.DDANG_NAME.Equals("ground_depence")){
			map01_sprite.color = color01;
			map02_sprite.color = color01;
			map03_sprite.color = color01;
		}
		else if(GameVar.DDANG_NAME.Equals("ground_water")){
			map01_sprite.color = color01;
			map02_sprite.color = color01;
			map03_sprite.color = color01;
			map04_sprite.color = color01;
		}
		else if(GameVar.DDANG_NAME.Equals("ground_home")){
			map01_sprite.color = color01;
			map02_sprite.color = color01;
			map03_sprite.color = color01;
			map04_sprite.color = color01;
			map05_sprite.color = color01;
		}
	}
}
