using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs a 120-second round. It spawns asteroid waves and per-player targets, shows scores and
/// controls, and clears the field when time runs out.
/// </summary>
public class CameraSc : MonoBehaviour {
	public GameObject aHugeAsteroid;
	public GameObject aLargeAsteroid;
	public GameObject aBigAsteroid;
	public GameObject aMediumAsteroid;
	public GameObject aSmallAsteroid;
	public GameObject newAsteroid;
	public GameObject newAsteroid2;
	public GameObject newAsteroid3;
	public GameObject newTargetG;
	public GameObject newTargetR;
	public GameObject newTargetB;
	public GameObject newTargetP;
	public GameObject newBall;
	public GameObject aBall;
	public GameObject logo;
	public int AsteroidLevel;
	public bool LevelStart;
	
	public bool gActive = true;
	public bool rActive = true;
	public bool rAI;
	public bool bActive;
	public bool pActive;
	
	public GameObject gShip;
	public GameObject rShip;
	public GameObject bShip;
	public GameObject pShip;
	public GameObject gPaddle;
	public GameObject rPaddle;
	public GameObject bPaddle;
	public GameObject pPaddle;
	public GameObject gTarget;
	public GameObject rTarget;
	public GameObject bTarget;
	public GameObject pTarget;
	public int gLevel;
	public int rLevel;
	public int bLevel;
	public int pLevel;
	public GameObject gScore;
	public GameObject rScore;
	public GameObject bScore;
	public GameObject pScore;
	
	public float timeStart;
	public float timeNow;
	public float timeDelta;
	public bool timer;
	
	public Text gText;
	public Text rText;
	public Text bText;
	public Text pText;
	
	public bool found;
	public int i;

	void Start () {
		AsteroidLevel = 0;
		gLevel = 0;
		rLevel = 0;
		bLevel = 0;
		pLevel = 0;
		LevelStart = false;
		// This value is replaced below by the real start time, so the round begins as soon as the
		// scene loads.
		timeStart = -200;
		
		gShip = GameObject.Find ("ShipGreen");
		rShip = GameObject.Find ("ShipRed");
		bShip = GameObject.Find ("ShipBlue");
		pShip = GameObject.Find ("ShipPurple");
		gPaddle = GameObject.Find ("PaddleGreen");
		rPaddle = GameObject.Find ("PaddleRed");
		bPaddle = GameObject.Find ("PaddleBlue");
		pPaddle = GameObject.Find ("PaddlePurple");
		gScore = GameObject.Find ("ScoreGreen");
		rScore = GameObject.Find ("ScoreRed");
		bScore = GameObject.Find ("ScoreBlue");
		pScore = GameObject.Find ("ScorePurple");
		logo =GameObject.Find ("Logo");
		
		timeStart = Time.realtimeSinceStartup;
		timer = true;
		AsteroidLevel = 0;
		gLevel = 0;
		rLevel = 0;
		bLevel = 0;
		pLevel = 0;
		LevelStart = true;
		
		//turn on the players that are active
		if (gActive) gPaddle.SetActive (true);
		if (rActive) rPaddle.SetActive (true);
		if (bActive) bPaddle.SetActive (true);
		if (pActive) pPaddle.SetActive (true);
		
		//set scores to zero
		int change = 0;
		// Scores live in the z of the score objects, so zeroing z resets the score.
		Vector3 GPos = gScore.transform.position;
		GPos.z = change;
		gScore.transform.position = GPos;
		
		change = 0;
		Vector3 RPos = rScore.transform.position; 
		RPos.z = change;
		rScore.transform.position= RPos;
		
		change = 0;
		Vector3 BPos = bScore.transform.position;
		BPos.z = change;
		bScore.transform.position = BPos;
		
		change = 0;
		Vector3 PPos = pScore.transform.position;
		PPos.z = change;
		pScore.transform.position  = PPos;
	}
	
	
	void Update () {
		// timeNow is only refreshed in OnGUI, so this uses the time from the last GUI pass.
		timeDelta = timeNow-timeStart;//how many seconds it has been since the level has started
		timer = (timeDelta < 120);
		targetStuff();//target level is up if needed
		asteroidStuff();//asteroid level is up if needed
		
		// asteroidStuff ran last, so found tells whether any asteroid remains.
		if (found && timeDelta > 120) {
			//time is up, kill everything
			if (aHugeAsteroid != null) Destroy (aHugeAsteroid.gameObject);
			if (aLargeAsteroid != null) Destroy (aLargeAsteroid.gameObject);
			if (aBigAsteroid != null) Destroy (aBigAsteroid.gameObject);
			if (aMediumAsteroid != null) Destroy (aMediumAsteroid.gameObject);
			if (aSmallAsteroid != null) Destroy (aSmallAsteroid.gameObject);
			gShip.SetActive(false);
			gPaddle.SetActive(false);
			rShip.SetActive(false);
			rPaddle.SetActive(false);
			bShip.SetActive(false);
			bPaddle.SetActive(false);
			pShip.SetActive(false);
			pPaddle.SetActive(false);
		}
		
		found = false;
		// found is reused here for the ball. Past 120 seconds, one ball clone is destroyed per
		// frame until none remain.
		aBall = GameObject.Find ("Ball(Clone)");
		if (aBall != null) found = true;
		if (found && timeDelta > 120) if (aBall != null) Destroy (aBall.gameObject);//time is up, kill ball
	}

	void OnGUI () {
		// timer is false once 120 seconds have passed since timeStart. Ships and paddles stay
		// hidden until Start is pressed.
		if (!timer) {//time is up, set everything to inactive, display start button
			gShip.SetActive(false);
			gPaddle.SetActive(false);
			rShip.SetActive(false);
			rPaddle.SetActive(false);
			bShip.SetActive(false);
			bPaddle.SetActive(false);
			pShip.SetActive(false);
			pPaddle.SetActive(false);
			GUI.Box (new Rect(Screen.width/2 - 95, 130, 190 , 25),"Developed by Alex Sample");
			if (GUI.Button (new Rect( Screen.width /2 - 50, Screen.height /2 - 15  , 100, 30),"Start")) {
				//start everything
				timeStart = Time.realtimeSinceStartup;
				timer = true;
				AsteroidLevel = 0;
				gLevel = 0;
				rLevel = 0;
				bLevel = 0;
				pLevel = 0;
				LevelStart = true;
				if (gActive) gPaddle.SetActive (true);
				if (rActive) rPaddle.SetActive (true);
				if (bActive) bPaddle.SetActive (true);
				if (pActive) pPaddle.SetActive (true);
				
				//reset scores
				int change = 0;
				Vector3 GPos = gScore.transform.position;
				GPos.z = change;
				gScore.transform.position = GPos;
				
				change = 0;
				Vector3 RPos = rScore.transform.position; 
				RPos.z = change;
				rScore.transform.position= RPos;
				
				change = 0;
				Vector3 BPos = bScore.transform.position;
				BPos.z = change;
				bScore.transform.position = BPos;
				
				change = 0;
				Vector3 PPos = pScore.transform.position;
				PPos.z = change;
				pScore.transform.position  = PPos;
				
				// The AI and Human tags are set only when Start is pressed, so toggling AI
				// mid-round has no effect until the next round.
				if (rActive) if (rAI) {
					//turn on rAI
					rShip.tag = "AI";
					rPaddle.tag = "AI";
				}
				if (rActive) if (!rAI) {
					//turn off rAI
					rShip.tag = "Human";
					rPaddle.tag = "Human";
				}
			}
			logo.SetActive(true);
		}else logo.SetActive(false);//time isnt up so dont turn on logo
		
		//show each if the players are active and give their scores
		GUI.Label (new Rect (25, 50, 90, 20), "Green Player");
		// The toggles are redrawn every GUI pass. Green has no toggle and stays active.
		rActive = GUI.Toggle(new Rect(10,70,100,20),rActive, "Red Player");
		bActive = GUI.Toggle(new Rect(10,90,100,20),bActive, "Blue Player");
		pActive = GUI.Toggle(new Rect(10,110,100,20),pActive, "Purple Player");
		if (gActive) {
			// The z position of each score object is shown as that player's score.
			GUI.Label (new Rect ( 160, 50, 50, 20),gScore.transform.position.z.ToString());
			gText.text = gScore.transform.position.z.ToString();
		}
		if (rActive) {
			GUI.Label (new Rect ( 160, 70, 50, 20),rScore.transform.position.z.ToString());
			rText.text = rScore.transform.position.z.ToString();
		}
		if (bActive) {
			GUI.Label (new Rect ( 160, 90, 50, 20),bScore.transform.position.z.ToString());
			bText.text = bScore.transform.position.z.ToString();
		}
		if (pActive) {
			GUI.Label (new Rect ( 160, 110, 50, 20),pScore.transform.position.z.ToString());
			pText.text = pScore.transform.position.z.ToString();
		}
		//show the AI options for the red player
		if (rActive) rAI = GUI.Toggle(new Rect(120,70,30,20),rAI, "AI");
		if (bActive) GUI.Label (new Rect( 135, 90, 30, 20),"AI");
		if (pActive) GUI.Label (new Rect( 135, 110, 30, 20),"AI");
		
		if (gActive) {//show controls for this player
			GUI.Box (new Rect (5, 195, 205, 90), "Green Controls");
	
			if (gShip.activeSelf){//ship is active, show ship controls
				GUI.Label (new Rect (10, 220, 200, 20), "left, right arrows: Steer Ship");
				GUI.Label (new Rect (10, 240, 200, 20), "up arrow: Thrusters");
				GUI.Label (new Rect (10, 260, 200, 20), "down arrow: Shoot");
				
			}else {//show paddle controls
				GUI.Label (new Rect(10, 220, 200, 20), "left, right arrows: Move Paddle");
				GUI.Label (new Rect(10, 240, 200, 20), "up, down arrows: Spin Paddle");
			}
		}
		if (rActive && !rAI){//show controls for this player
			GUI.Box (new Rect (5, 295, 205, 90), "Red Controls");
			if (rShip.activeSelf){//ship is active, show ship controls
				GUI.Label (new Rect (10, 320, 200, 20), "[A], [D]: Steer Ship");
				GUI.Label (new Rect (10, 340, 200, 20), "[W]: Thrusters");
				GUI.Label (new Rect (10, 360, 200, 20), "[S]: Shoot");
			} else {//show paddle controls
				GUI.Label (new Rect(10, 320, 200, 20), "[A], [D]: Move Paddle");
				GUI.Label (new Rect(10, 340, 200, 20), "[W], [S]: Spin Paddle");
			}
		}
		timeNow = Time.realtimeSinceStartup;//how long has the game been running
		// Past 150 seconds the timer box and the scene change stop. The scene load happens only
		// while the time is between 120 and 150 seconds.
		if (timeDelta < 150) {
			if (timer){//show timer to see how long the current level has been up
				GUI.Box (new Rect (5, 475 , 210, 50), "Timer");
				GUI.HorizontalSlider(new Rect(10, 500, 200, 20), timeDelta, 0, 120);
			}
			else {//round up
				GUI.Box (new Rect( Screen.width /2 - 50, Screen.height /2 - 40  , 100, 25), "TIME UP");
				Application.LoadLevel ("99_AfterMath");
			}
		}

		//show asteroid level and target level
		GUI.Box (new Rect (5, 550 , 210, 50), "Level: " + AsteroidLevel +  "," + gLevel +  "," + rLevel +  ","  + bLevel +  "," + pLevel );
	}

	/// <summary>
	/// When no asteroid of any size is left and the round is running, the asteroid level rises by
	/// one and a new wave is spawned.
	/// </summary>
	void asteroidStuff () {
		found = false;
		//see if any asteroids exist still
		aHugeAsteroid = GameObject.Find ("AsteroidHuge(Clone)");
		if (aHugeAsteroid != null) found = true;
		aLargeAsteroid = GameObject.Find ("AsteroidLarge(Clone)");
		if (aLargeAsteroid != null) found = true;
		aBigAsteroid = GameObject.Find ("AsteroidBig(Clone)");
		if (aBigAsteroid != null) found = true;
		aMediumAsteroid = GameObject.Find ("AsteroidMedium(Clone)");
		if (aMediumAsteroid != null) found = true;
		aSmallAsteroid = GameObject.Find ("AsteroidSmall(Clone)");
		if (aSmallAsteroid != null) found = true;
		
		//if there arent any asteroids, and the time isnt up, increase asteroid level
		if (!found && LevelStart && timeDelta < 120) {
			AsteroidLevel = AsteroidLevel  + 1;

			// The level acts as a budget: a huge asteroid uses 4 slots, a large one uses 2 and a
			// small one uses 1. Level 5 could give one huge and one small, or two large and one
			// small.
			for (i = 0; i < AsteroidLevel; i++) {
				// Two equal integer draws from 0 to 2 have a one-in-three chance of matching. Huge
				// asteroids need at least 4 slots left, so they can appear only from level 4
				// upward.
				if (Random.Range(0, 3) == Random.Range(0, 3) && i + 3 < AsteroidLevel) {//chance to spawn a huge asteroid
					i = i + 3;
					// Positions come from the integer overload of Random.Range, so they fall
					// between -50 and 49.
					newAsteroid3.transform.position = new Vector3 ( Random.Range(-50, 50), Random.Range(-50, 50), 0);
					Instantiate(newAsteroid3);
				} else if (Random.Range(0, 2) == Random.Range(0, 2)  && i + 1 < AsteroidLevel) {//chance to spawn a large asteroid
					i = i + 1;
					newAsteroid2.transform.position = new Vector3 ( Random.Range(-50, 50), Random.Range(-50, 50), 0);
					Instantiate(newAsteroid2);
				} else {
					//spawn a small asteroid
					newAsteroid.transform.position = new Vector3 ( Random.Range(-50, 50), Random.Range(-50, 50), 0);
					Instantiate(newAsteroid);
				}		
		}
	}
	}
	
	/// <summary>
	/// Each player whose targets are all gone moves up a level. Level n spawns n + 2 targets, plus
	/// an extra ball from level 2 onward.
	/// </summary>
	void targetStuff () {
		found = false;
		//see if there are still targets
		gTarget = GameObject.Find ("GreenTarget(Clone)");
		if (gTarget != null) found = true;
		rTarget = GameObject.Find ("RedTarget(Clone)");
		if (rTarget != null) found = true;
		bTarget = GameObject.Find ("BlueTarget(Clone)");
		if (bTarget != null) found = true;
		pTarget = GameObject.Find ("PurpleTarget(Clone)");
		if (pTarget != null) found = true;

		//if the level is over, increase that players level, spawn more targets, give more balls
		if (gTarget == false && timeDelta < 120 && gActive) {
			gLevel = gLevel  + 1;
			
			for (i = 0; i < gLevel + 2; i++) {
				Instantiate(newTargetG);
			}
			if (gLevel > 1)  Instantiate(newBall);
		}
		if (rTarget == false && timeDelta < 120 && rActive) {
			rLevel = rLevel  + 1;
			
			for (i = 0; i < rLevel + 2; i++) {
				Instantiate(newTargetR);
			}
			if (rLevel > 1)  Instantiate(newBall);
		}
		if (bTarget == false && timeDelta < 120 && bActive) {
			bLevel = bLevel  + 1;
			
			for (i = 0; i < bLevel + 2; i++) {
				Instantiate(newTargetB);
			}
			if (bLevel > 1)  Instantiate(newBall);
		}
		if (pTarget == false && timeDelta < 120 && pActive) {
			pLevel = pLevel  + 1;
			
			for (i = 0; i < pLevel + 2; i++) {
				Instantiate(newTargetP);
			}
			if (pLevel > 1)  Instantiate(newBall);
		}
		if (found && timeDelta > 120) {
			//round is over, kill targets
			if (gTarget != null) Destroy (gTarget.gameObject);
			if (rTarget != null) Destroy (rTarget.gameObject);
			if (bTarget != null) Destroy (bTarget.gameObject);
			if (pTarget != null) Destroy (pTarget.gameObject);
		}
	}
}
