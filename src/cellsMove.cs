/*
 * Starts nine looping iTween movements when the object starts, one for each assigned cell object.
 * Each object moves back and forth between its starting local position and a fixed target. Update
 * is empty, so after Start, iTween alone drives the motion.
 */
using UnityEngine;

public class cellsMove : MonoBehaviour {
	
		/// <summary>
		/// Nine scene objects assigned in the Inspector, each given exactly one looping movement in
		/// Start.
		/// </summary>
		public GameObject whitecell1;
		public GameObject whitecell2;
		public GameObject whitecell3;

		public GameObject redcell1;
		public GameObject redcell2;
		public GameObject redcell3;

		public GameObject yellowcell1;
		public GameObject yellowcell2;
		public GameObject yellowcell3;
	void Start () {	

		// islocal makes the target a local position relative to the object's parent. pingPong runs
		// forward, then back, without end. whitecell1 takes 5 seconds for each pass, while every
		// other cell takes 3, so it moves more slowly.
		iTween.MoveTo(whitecell1, iTween.Hash("position",new Vector3(75,-306,0), "time",5f,"looptype",iTween.LoopType.pingPong,"islocal",true));
		iTween.MoveTo(whitecell2, iTween.Hash("position",new Vector3(255,-240,0), "time",3f,"looptype",iTween.LoopType.pingPong,"islocal",true));
		iTween.MoveTo(whitecell3, iTween.Hash("position",new Vector3(-157,315,0), "time",3f,"looptype",iTween.LoopType.pingPong,"islocal",true));
		
		iTween.MoveTo(yellowcell1, iTween.Hash("position",new Vector3(223,-135,0), "time",3f,"looptype",iTween.LoopType.pingPong,"islocal",true));
		iTween.MoveTo(yellowcell2, iTween.Hash("position",new Vector3(135,-59,0), "time",3f,"looptype",iTween.LoopType.pingPong,"islocal",true));
		iTween.MoveTo(yellowcell3, iTween.Hash("position",new Vector3(-193,335,0), "time",3f,"looptype",iTween.LoopType.pingPong,"islocal",true));
		
		iTween.MoveTo(redcell1, iTween.Hash("position",new Vector3(307,-53,0), "time",3f,"looptype",iTween.LoopType.pingPong,"islocal",true));
		iTween.MoveTo(redcell2, iTween.Hash("position",new Vector3(-306,282,0), "time",3f,"looptype",iTween.LoopType.pingPong,"islocal",true));
		iTween.MoveTo(redcell3, iTween.Hash("position",new Vector3(-195,-417,0), "time",3f,"looptype",iTween.LoopType.pingPong,"islocal",true));
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
