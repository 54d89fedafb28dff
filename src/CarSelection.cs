/*
 * Drives a four-car selection screen. Start caches the camera position, restores saved audio
 * volumes and loads the saved car index (default 1). Every frame, changeStat maps carNumber to a
 * camera target, disables the previous or next button at the ends of the range, saves the car
 * name, and eases the camera toward the target. OnClick, on whichever button carries this script,
 * steps the shared carNumber or loads another scene.
 */
using UnityEngine;

public class CarSelection : MonoBehaviour
{
	GameObject carButton1;
	GameObject carButton2;
    public GameObject _Camera;
    private float posX;
    private float posY;
    private float posZ;
	private Vector3 newPosition;
	public float smooth;
	public static string player_car;
	
	/// <summary>
	/// Static, so a click handled by a button's instance changes what the screen's instance shows
	/// in changeStat.
	/// </summary>
	public static int carNumber;
	
	
	
	void Awake ()
	{
		
	}
	
	
	
	
	
	// Use this for initialization
	void Start () {
        posX = _Camera.transform.position.x;
        posY = _Camera.transform.position.y;
        posZ = _Camera.transform.position.z;
		
		
		 MasterAudio.MasterVolumeLevel = PlayerPrefs.GetFloat("SFXvoulme");
		 MasterAudio.PlaylistMasterVolume = PlayerPrefs.GetFloat("Musicvoulme");		
		carButton1 = GameObject.Find ("CarBttn1");
		carButton2 = GameObject.Find ("CarBttn2");

		// Falls back to car 1 when no choice has been saved yet.
		carNumber = PlayerPrefs.GetInt("PlayerCar", 1);
	}
	
	// Update is called once per frame
	void Update () {
		
		changeStat();	
	}
	
	void changeStat(){
		
		Vector3 car1Position = new Vector3(posX, posY, -20.4f); //car1Position
		Vector3 car2Position = new Vector3(posX, posY, -9.26f); //car2Position
		Vector3 car3Position = new Vector3(posX, posY, 1.57f); //car3Position
		Vector3 car4Position = new Vector3(posX, posY, 13.27f); //car4Position
		
		// A carNumber outside 1 to 4 matches no branch, so newPosition keeps its previous value.
		if(carNumber == 1){
			newPosition = car1Position;
			carButton1.GetComponent<UIButton>().isEnabled = false;
			carButton2.GetComponent<UIButton>().isEnabled = true;
			PlayerPrefs.SetString("Carname", "car1"); 
		}else if(carNumber == 2){
			newPosition = car2Position;
			carButton1.GetComponent<UIButton>().isEnabled = true;
			carButton2.GetComponent<UIButton>().isEnabled = true;
			PlayerPrefs.SetString("Carname", "car2"); 
		}else if(carNumber == 3){
			newPosition = car3Position;
			carButton1.GetComponent<UIButton>().isEnabled = true;
			carButton2.GetComponent<UIButton>().isEnabled = true;
			PlayerPrefs.SetString("Carname", "car3"); 
		}else if(carNumber == 4){
			newPosition = car4Position;
			carButton1.GetComponent<UIButton>().isEnabled = true;
			carButton2.GetComponent<UIButton>().isEnabled = false;
			PlayerPrefs.SetString("Carname", "car4"); 
		}
		
		
		// Moves a fraction smooth × deltaTime of the remaining distance, e.g. 5 × 0.02 = 10% per
		// frame; Lerp clamps fractions above 1, so the camera snaps.
		_Camera.transform.position = Vector3.Lerp (_Camera.transform.position, newPosition, smooth * Time.deltaTime);
	}
	
	
	void OnClick(){
		
		// The action is chosen by the name of the GameObject this script is attached to.
		switch (gameObject.name) {
		
		case "CarBttn1":
			// Decrements and increments stop at 1 and 4, matching the four camera positions.
			if(carNumber > 1) carNumber--;
			MasterAudio.PlaySound("bttn_Click");
			break;
		case "CarBttn2":	
			if(carNumber < 4) carNumber++;
			MasterAudio.PlaySound("bttn_Click");
			break;
		case "Button_Back":
			MasterAudio.PlaySound("button");
			SMGameEnvironment.Instance.SceneManager.LoadScreen("MainMenu");
			break;
		case "Button_Drive":
			MasterAudio.PlaySound("button");
			SMGameEnvironment.Instance.SceneManager.LoadScreen("LevelSelect");
			break;	
		
		
		}
		
	}
}
