/*
 * Collects this object's children as levels, keeps exactly one of them active, and shows the
 * active level's name in the scene's GUIText. The public playing flag is shared with the ball,
 * launcher and drag code.
 */
using UnityEngine;

public class Level : MonoBehaviour {
	
	Transform[] levels;
	int currentLevel = 0;
	public bool playing;
	GUIText levelName;
	// Use this for initialization
	void Start () {
		playing = false;
		levels = new Transform[transform.childCount];
		currentLevel = 0;
		int i = transform.childCount;
		
		for(int j=0;j < i;j++){
			bool found = false;

			for(int k=0;(k < i) && !found;k++){
				// The slot is chosen by the number before the first space in each child's name.
				// For example, "2 - Name" fills levels[2], so every number from 0 to childCount-1
				// must appear.
				if(transform.GetChild(k).name.Split(' ')[0] == j.ToString()){
					levels[j] = transform.GetChild(k);
					found = true;
				}
			}
			
			if(j == currentLevel)
			{
				levels[j].gameObject.SetActive(true);
			}
			else
			{
				levels[j].gameObject.SetActive(false);
			}
		}
		levelName = FindObjectOfType<GUIText>();
		levelName.text = "0 - Hit Fire";
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void SetActiveLevel(int level)
	{
		// A request for the current level, or for an index past the last one, is ignored, so the
		// last level stays active once it is finished.
		if(level != currentLevel && level < levels.Length)
		{
			levels[currentLevel].gameObject.SetActive(false);
			levels[level].gameObject.SetActive(true);
			currentLevel = level;

			print(levels[level].name);
			// Set level text..
			levelName.text = levels[level].name;


		}
	
	}
}
