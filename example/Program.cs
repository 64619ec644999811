// The engine's part, as a scene would do it: builds one gameplay level of the game's scripts in code,
// runs its frames, delivers the player's touches and contacts, and prints what the scripts log.
using System.Collections.Generic;
using UnityEngine;

public class Program
{
	static List<GameObject> scene = new List<GameObject> ();

	static GameObject Hidden (string name)
	{
		GameObject obj = new GameObject (name);
		obj.SetActive (false);
		return obj;
	}

	// Shown when the level is loaded, once the scripts' fields are set.
	static GameObject Make (string name)
	{
		GameObject obj = Hidden (name);
		scene.Add (obj);
		return obj;
	}

	static void Frame (string message)
	{
		for (int i = 0; i < scene.Count; i++) {
			if (scene [i].activeSelf) {
				scene [i].SendMessage (message);
			}
		}
	}

	static void Main ()
	{
		GameObject car = Make ("snow truck");
		car.tag = "car";
		VehicleControl drive = car.AddComponent<VehicleControl> ();
		Collider carCollider = car.AddComponent<Collider> ();
		crash carCrash = car.AddComponent<crash> ();
		carCrash.gameOverDialouge = Hidden ("game over dialog");
		GameObject pedals = Make ("pedals");
		Accelrate accelerate = pedals.AddComponent<Accelrate> ();
		ApplyBreak brake = pedals.AddComponent<ApplyBreak> ();

		GameObject vehicles = Make ("vehicles");
		GameObject[] cars = new GameObject[] { Hidden ("truck 0"), Hidden ("truck 1") };
		cars [0].transform.SetParent (vehicles.transform);
		cars [1].transform.SetParent (vehicles.transform);
		vehicles.AddComponent<carselections> ();
		GameObject outside = Make ("outside camera");
		outside.AddComponent<CameraRotation> ().cameraTarget = car.transform;
		outside.transform.position = new Vector3 (0, 4, -10);
		GameObject interior = Make ("interior camera");
		GameObject cameraButton = Make ("camera button");
		cameraButton.AddComponent<DialogButton> ();
		CameraSwitcher switcher = cameraButton.AddComponent<CameraSwitcher> ();
		switcher.cameras = new GameObject[] { outside };
		switcher.cameras2 = new GameObject[] { interior };
		switcher.cars = cars;
		switcher.dashboard = Make ("dashboard");
		switcher.joystick = Make ("steering joystick");
		SpriteRenderer joystickSprite = switcher.joystick.AddComponent<SpriteRenderer> ();

		GameObject arrow = Make ("arrow");
		GameObject pickPoint = Make ("pick point");
		GameObject ice = Make ("ice");
		arrow.AddComponent<Arrow> ().target = pickPoint.transform;
		pickPoint.transform.position = new Vector3 (0, 0, 50);
		pickPoint.AddComponent<PickPointObjective> ().next = ice;
		ice.transform.position = new Vector3 (40, 0, 50);
		ice.AddComponent<RemoveIceObjective> ();

		LevelManager levels = Make ("level manager").AddComponent<LevelManager> ();
		levels.levelFailedDialog = Hidden ("level failed dialog");
		GameObject box = Make ("box");
		box.AddComponent<boxscript> ().levels = levels;
		UIButtonHelper buttons = Make ("buttons").AddComponent<UIButtonHelper> ();
		StoreScript store = Make ("store").AddComponent<StoreScript> ();

		CraneObjective crane = Make ("crane objective").AddComponent<CraneObjective> ();
		crane.snowTruck = Make ("snow truck model");
		crane.oldControls = Make ("truck controls");
		crane.digger = Hidden ("digger");
		crane.lifter = Hidden ("lifter");
		crane.craneControls = Hidden ("crane controls");
		crane.rcs = crane.craneControls.AddComponent<RotationControlScript> ();
		CraneControlsManager craneControls = crane.craneControls.AddComponent<CraneControlsManager> ();
		craneControls.baseJS = new GameObject ("joystick knob").AddComponent<JoyStick> ();
		craneControls.driveScript = drive;
		craneControls.fan1 = new GameObject ("fan 1").AddComponent<Animation> ().gameObject;
		craneControls.fan2 = new GameObject ("fan 2").AddComponent<Animation> ().gameObject;

		TruckSelectionScript.selectedBus = 1;
		GameObject[] loaded = scene.ToArray ();
		for (int i = 0; i < loaded.Length; i++) {
			loaded [i].SetActive (true);
		}
		scene.Add (crane.craneControls);
		Frame ("Start");
		Frame ("Update");

		accelerate.clickStart (pedals);
		accelerate.clickEnd (pedals);
		brake.clickStart (pedals);
		brake.clickEnd (pedals);
		craneControls.baseJS.transform.localPosition = new Vector3 (0.5f, 1, 0);
		Frame ("Update");
		Debug.Log ("-- joystick: speed " + drive.hudSpeed + ", steer " + drive.hudSteer + ", fans " + craneControls.fan1.animation.isPlaying);

		cameraButton.SendMessage ("OnMouseDown");
		Debug.Log ("-- camera: outside " + outside.activeSelf + ", joystick " + joystickSprite.sprite.name);
		cameraButton.SendMessage ("OnMouseDown");
		Debug.Log ("-- camera: interior " + interior.activeSelf + ", dashboard " + switcher.dashboard.activeSelf + ", joystick " + joystickSprite.sprite.name);

		pickPoint.SendMessage ("OnTriggerEnter", carCollider);
		Debug.Log ("-- arrow target: " + GameConstants.arrowtarget.name);
		store.PurchaseProduct (GameConstants.string_Tag_For_InApp_Remove_Ads_Preference);
		Debug.Log ("-- online: " + store.isInternetConnected ());

		box.SendMessage ("OnCollisionEnter", new Collision (carCollider));
		GameObject otherCar = new GameObject ("other car");
		otherCar.tag = "Cars";
		car.SendMessage ("OnCollisionEnter", new Collision (otherCar.AddComponent<Collider> ()));
		buttons.Restart_Level (null);
	}
}
