/*
 * Static helpers that rescale values laid out for an 800x480 or 1024x768 reference screen to the
 * current screen, plus an Escape-key check and a network reachability test.
 */
using UnityEngine;

public class Utils  
{
	public static float getX(float valX)
	{
		// Equals valX*Screen.width/800, so 400 becomes 640 on a 1280-wide screen; getY and percY
		// do the same against 480 and Screen.height.
		float oldpercX = (valX / 800) * 100;
		return (oldpercX / 100) * Screen.width;
	}
	
	public static float getY(float valY)
	{ 
		float oldpercY = (valY / 480) * 100;
		return (oldpercY / 100) * Screen.height;
	}
	
	public bool isBackKeyPressed()
	{
		return Input.GetKeyDown(KeyCode.Escape);
	}
	
	public static float percX(float valX)
	{
		float oldpercX = (valX / 800) * 100;
		return (oldpercX / 100) * Screen.width;
	}
	
	public static float percY(float valY)
	{ 
		float oldpercY = (valY / 480) * 100;
		
		return (oldpercY / 100) * Screen.height;
	}
	
	public static Vector3 getVector3(Vector3 vect)
	{
		// Multiplies x by 0.6 times the aspect ratio, leaving it unchanged at 800x480 and scaling
		// it by about 1.067 at 1280x720.
		vect.x = (((vect.x * 480)/800) * Screen.width)/Screen.height;
		
		return vect;
	}
	
	public static void makeMultiresObject(Transform obj)
	{	
		float scaleX = obj.localScale.x;
		
		// The factor is 0.75 times width over height: 1 at 1024x768 and about 1.333 at 16:9.
		// getMultiObjectY applies this same width-based factor to y.
		float MultiPercentageWidth = ((scaleX *768)/1024) * Screen.width/Screen.height;
		obj.localScale = new Vector3(MultiPercentageWidth, obj.localScale.y,obj.localScale.z);	
		
		float objPosX = obj.localPosition.x * 768/1024 * Screen.width/Screen.height;
		obj.localPosition = new Vector3(objPosX,obj.localPosition.y,obj.localPosition.z);
	}
	
	public static float getMultiObjectX(Transform obj)
	{
		float scaleX = obj.localScale.x;
		
		float MultiPercentageWidth = ((scaleX *768)/1024) * Screen.width/Screen.height;
		return MultiPercentageWidth;
	}
	
	public static float getMultiObjectY(Transform obj)
	{
		float scaleY = obj.localScale.y;
		
		float MultiPercentageHeight = ((scaleY *768)/1024) * Screen.width/Screen.height;
		return MultiPercentageHeight;
	}
	
	
	public static float getMultiObjPosX(float x)
	{
		float objPosX = x * 768/1024 * Screen.width/Screen.height;
		
		return objPosX;
	}
	
	public static bool isInternetConnected()
	{
		return (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork);
	}
	
	
}
