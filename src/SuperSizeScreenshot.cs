using UnityEngine;

/// <summary>
/// Saves screenshots at four times the screen size while X is released, for capturing
/// high-resolution stills.
/// </summary>
public class SuperSizeScreenshot : MonoBehaviour
{
	int number;
	int seed;
	int supersizeFactor = 4;
	string screenshotName = "Empty";
	string picfolder = "SuperSize/";	//foldername to store the pictures in. Often "Screenshots/"
	string resolution;  //part of the filename
	float width;
	float height;
	float aspect;

	void Start()
	{
		// Same seed for the whole session, so files from different sessions differ by seed.
		seed = Random.Range(0,10000);	//random number stops overwriting
		width = Screen.width;
		height = Screen.height;
		aspect = width/height;
		
		// Exactly 1.6 counts as Widescreen; 2.0 and wider, or 1.0 and narrower, are tagged BAD.
		if ( (aspect >= 1.6f) && (aspect < 2.0f) ) {
			resolution = "Widescreen";
		}
		else if ( (aspect > 1.0f) && (aspect < 1.6f) ) {
			resolution = "FourThirds";
		}		
		else {
			resolution = "BAD";
		}
	}

	//For taking pictures in-game. Adds a number so that file isn't overwritten
	void Update()
	{
		if(Input.GetKeyUp(KeyCode.X))
		{	
			Debug.Log("TOOK " + resolution + " SCREENSHOT");
			// Example: "SuperSize/Screenshot_4821_0_Widescreen.png".
			screenshotName = picfolder+"Screenshot_" + seed + "_" + number + "_" + resolution + ".png";
			// With factor 4, a 1920x1080 screen gives a 7680x4320 image.
			Application.CaptureScreenshot(screenshotName,supersizeFactor);
			number++;	//increase the number so the file isn't overwritten    
		}
	}
}
