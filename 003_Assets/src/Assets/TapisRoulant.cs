/*
 * Runs a conveyor of barrels. Each slot holds a barrel and its base (socle), which move along
 * WayPoints 4, 5, 0, 1, 2, 3 and are destroyed on reaching waypoint 3. An empty slot refills at
 * WayPoints[4] once the previous slot's barrel is far enough away, which keeps the spacing even. A
 * button toggles isActive, which freezes movement and spawning.
 */
using UnityEngine;

public class TapisRoulant : MonoBehaviour {

	GameObject[] ToxicBarils;
	GameObject[] SocleToxicBarils;

	public GameObject OriginalModel;
	public GameObject OriginalSocle;
	public GameObject[] WayPoints;
	public Material[] AllowedMaterials;

	/// <summary>
	/// Index of the waypoint each slot last reached; the target is the next one, wrapping from 5 to
	/// 0, so WayPoints needs at least 6 entries.
	/// </summary>
	int[] CurrentWayPoint;
	int[] SocleCurrentWayPoint;

	private GameObject Player;

	bool isActive = true;
	public float Speed = 1;
	public int maxBarilsDisplayed = 10;
	public float Precision = 0.25f;
	public float CreateNewBarilDistance = 5;

	bool stop;

	// Use this for initialization
	void Start () {
		isActive = true;
		ToxicBarils = new GameObject[maxBarilsDisplayed];
		SocleToxicBarils = new GameObject[maxBarilsDisplayed];
		CurrentWayPoint = new int[maxBarilsDisplayed];
		SocleCurrentWayPoint = new int[maxBarilsDisplayed];

		// Initialise all barils to be none
		for(int i=0;i<maxBarilsDisplayed;i++)
		{
			ToxicBarils[i] = null;
		}
		// Slot 0 is seeded because a slot only spawns when the slot before it holds a barrel; with
		// every slot empty, nothing would ever appear.
		ToxicBarils[0] = (GameObject)Instantiate(OriginalModel);
		SocleToxicBarils[0] = (GameObject)Instantiate(OriginalSocle);
		ToxicBarils[0].tag = "bidon1";
		ToxicBarils[0].layer = 8;
		// Integer Random.Range excludes 4, so index 0 to 3 is picked and AllowedMaterials needs at
		// least four entries; new Material gives each barrel its own copy.
		ToxicBarils[0].renderer.material = new Material(AllowedMaterials[Random.Range(0,4)]);
		ToxicBarils[0].transform.position = new Vector3(WayPoints[4].transform.position.x, WayPoints[4].transform.position.y, WayPoints[4].transform.position.z);
		SocleToxicBarils[0].transform.position = ToxicBarils[0].transform.position;
		CurrentWayPoint[0] = 4;
		SocleCurrentWayPoint[0] = 4;

		Player = GameObject.FindGameObjectWithTag("Player");

	}
	
	void OnGUI() {
		if( GamePinceScript.PinceActive == true && GameObject.Find("CommandPannel") && GamePinceScript.DisplayHelp != true && GamePinceScript.ActivateTapis == true) 
		{
			string txt = "Stop tapis";
			if(isActive) 
			{
				txt = "Stop tapis";
				GameObject.Find("Tapis_roulant").animation.Play("Tapis_roulant");
			}
			else
			{
				txt = "Start tapis";
				GameObject.Find("Tapis_roulant").animation.Stop();
			}


			Rect rect = new Rect(Screen.width / 2 - 40, Screen.height - 50, 80, 40);
			if(GUI.Button(rect, txt))
				isActive = isActive? false : true;
		}
	}

	// Update is called once per frame
	void Update () {
		// Clamped so that a slow frame moves a barrel at most Speed*0.05; arrival needs a step
		// narrower than 2*Precision, and the defaults give 0.05 against 0.5.
		float deltaTime = Time.deltaTime > 0.05f? 0.05f : Time.deltaTime;

		if(isActive == true) 
		{
			for(int i=0;i<maxBarilsDisplayed;i++)
			{
				if(ToxicBarils[i] != null)
				{
					int NextWay = CurrentWayPoint[i]+1;
					if(CurrentWayPoint[i]+1 == 6)
						NextWay = 0;
					int SocleNextWay = SocleCurrentWayPoint[i]+1;
					if(SocleCurrentWayPoint[i]+1 == 6)
						SocleNextWay = 0;
					
					Vector3 direction = WayPoints[NextWay].transform.position - WayPoints[CurrentWayPoint[i]].transform.position;
					Vector3 directionSocle = WayPoints[SocleNextWay].transform.position - WayPoints[SocleCurrentWayPoint[i]].transform.position;

					direction.Normalize();
					directionSocle.Normalize();

					// Barrels at x 250 or beyond are neither moved nor advanced to their next
					// waypoint, while their base keeps moving.
					if(ToxicBarils[i].transform.position.x < 250f)
					ToxicBarils[i].transform.position = new Vector3((ToxicBarils[i].transform.position.x + direction.x*Speed*deltaTime), ToxicBarils[i].transform.position.y + direction.y*Speed*deltaTime, ToxicBarils[i].transform.position.z + direction.z*Speed*deltaTime);

					if(SocleToxicBarils[i])
						SocleToxicBarils[i].transform.position = new Vector3((SocleToxicBarils[i].transform.position.x + directionSocle.x*Speed*deltaTime), SocleToxicBarils[i].transform.position.y + directionSocle.y*Speed*deltaTime, SocleToxicBarils[i].transform.position.z + directionSocle.z*Speed*deltaTime);

					// On arrival the barrel snaps onto the waypoint so that error doesn't build
					// up; reaching waypoint 3 destroys it and frees the slot.
					if(Vector3.Distance(ToxicBarils[i].transform.position, WayPoints[NextWay].transform.position) <= Precision)
					{
						if(ToxicBarils[i].transform.position.x < 250f)
						{
							ToxicBarils[i].transform.position = new Vector3(WayPoints[NextWay].transform.position.x, WayPoints[NextWay].transform.position.y, WayPoints[NextWay].transform.position.z);
							CurrentWayPoint[i]++;
						}
						if(CurrentWayPoint[i] > 5)
						{
							CurrentWayPoint[i] = 0;
						}
						if(CurrentWayPoint[i] == 3) {
							Destroy(ToxicBarils[i]);

							ToxicBarils[i] = null;
						}
					}
					if(SocleToxicBarils[i] && Vector3.Distance(SocleToxicBarils[i].transform.position, WayPoints[SocleNextWay].transform.position) <= Precision)
					{
							SocleToxicBarils[i].transform.position = new Vector3(WayPoints[SocleNextWay].transform.position.x, WayPoints[SocleNextWay].transform.position.y, WayPoints[SocleNextWay].transform.position.z);
							SocleCurrentWayPoint[i]++;
							if(SocleCurrentWayPoint[i] > 5)
							{
								SocleCurrentWayPoint[i] = 0;
							}
							if(SocleCurrentWayPoint[i] == 3) {
								Destroy(SocleToxicBarils[i]);
								SocleToxicBarils[i] = null;
							}
					}

				} else {
					// Slot 0 checks the last slot, which makes the arrays a ring: with 10 slots,
					// slot 0 refills once slot 9's barrel is CreateNewBarilDistance (5 by default)
					// from WayPoints[4].
					GameObject lastBaril = ((i<=0)? ToxicBarils[maxBarilsDisplayed-1] : ToxicBarils[i-1]);
					if(lastBaril != null && Vector3.Distance(lastBaril.transform.position, WayPoints[4].transform.position) >= CreateNewBarilDistance)
					{
						ToxicBarils[i] = (GameObject)Instantiate(OriginalModel);
						SocleToxicBarils[i] = (GameObject)Instantiate(OriginalSocle);
						ToxicBarils[i].tag = "bidon"+(i+1);
						// Each slot gets tag bidon1, bidon2 and so on, and layer 8+i; Unity layers
						// stop at 31, so more than 24 slots would go out of range.
						ToxicBarils[i].layer = 8+i;
						ToxicBarils[i].renderer.material = new Material(AllowedMaterials[Random.Range(0,4)]);
						ToxicBarils[i].transform.position = new Vector3(WayPoints[4].transform.position.x, WayPoints[4].transform.position.y, WayPoints[4].transform.position.z);
						SocleToxicBarils[i].transform.position = ToxicBarils[i].transform.position;
						CurrentWayPoint[i] = 4;
						SocleCurrentWayPoint[i] = 4;
					}
				}
			}

		}
	}
}
