/*
 * Sets up the title screen by moving three labels in depth and hiding two of them, and loads the
 * game scene on request.
 */
using UnityEngine;
using UnityEngine.UI;

public class Title_Start : MonoBehaviour {

	public Text joinText;
	public Text leaveText;
	public Text startText;

	// Use this for initialization
	void Start () {

		Camera cameraSetup = Camera.main;
		// Distance along z from the main camera to this object.
		float cameraZOffset = transform.position.z - cameraSetup.transform.position.z;

		Vector3 BL = cameraSetup.ViewportToWorldPoint(new Vector3(0.1f, 0.1f, cameraZOffset));
		Vector3 TR = cameraSetup.ViewportToWorldPoint(new Vector3(0.9f, 0.9f, cameraZOffset));

		Vector3 diffVector = TR - BL;

		RectTransform t = startText.rectTransform;
		// Shifts by a tenth of the z span between the 10% and 90% viewport corners.
		t.position += new Vector3(0, 0, diffVector.z*0.1f);

		RectTransform t1 = leaveText.rectTransform;
		t1.position += new Vector3(0, 0, diffVector.z*0.1f);

		RectTransform t2 = joinText.rectTransform;
		t2.position += new Vector3(0, 0, diffVector.z*0.1f);

		joinText.enabled = false;
		leaveText.enabled = false;
	

	}

	// Update is called once per frame
	void Update () {
	
	}

	public void StartGame () {
		// Loads the scene by name, so the name must match a scene in the build.
		Application.LoadLevel("10_Pongeroids");
	}
}
