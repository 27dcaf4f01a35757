/*
 * Reads the current UTC hour, day, month and year by formatting the time as yyyyMMddHHmmss and
 * cutting out substrings, and logs them next to the saved hourp, dayp, monthp and yearp values. It
 * resets the saved hero to 0 when the saved hour is at least the current hour and the saved day is
 * later than the current day.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PlayerHeroCheck : MonoBehaviour
{
	int time;
	int hourI;
	int monthI;
	int dayI;
	int yearI;
	int savedhourfb;
	int savedmonthfb;
	int saveddayfb;
	int savedYearfb;
	void Start()
	{
		
		DateTime timenow = System.DateTime.UtcNow;
		
		var dateTimeStr = System.DateTime.UtcNow.ToString("yyyyMMddHHmmss");
		
		// Removing the first 8 characters leaves HHmmss, and removing 4 from index 2 then leaves
		// HH.
		var dateTimeStrhour = dateTimeStr.Remove(0, 8);
			dateTimeStrhour = dateTimeStrhour.Remove(2, 4);
		
		// Removing the first 6 characters leaves ddHHmmss, which is trimmed to dd.
		var dateTimeStrday = dateTimeStr.Remove(0, 6);
			dateTimeStrday = dateTimeStrday.Remove(2, 6);
			
		// Removing the first 4 characters leaves MMddHHmmss, which is trimmed to MM.
		var dateTimeStrmonth = dateTimeStr.Remove(0, 4);
			dateTimeStrmonth = dateTimeStrmonth.Remove(2, 8);
			
		// Keeping only the first 4 characters gives yyyy.
		var dateTimeStryear = dateTimeStr.Remove(4, 10);
		
		 hourI = Convert.ToInt32(dateTimeStrhour);
		 dayI = Convert.ToInt32(dateTimeStrday);
		 monthI = Convert.ToInt32(dateTimeStrmonth);
		 yearI = Convert.ToInt32(dateTimeStryear);	
		 
		 savedhourfb  = PlayerPrefs.GetInt("hourp");
		  saveddayfb  =PlayerPrefs.GetInt("dayp");
		  savedmonthfb   =PlayerPrefs.GetInt("monthp"); 
		  savedYearfb  = PlayerPrefs.GetInt("yearp");
		 
		 
		Debug.LogError("hour " +  hourI + " day " + dayI + " Month " +  monthI + " year " +   yearI);
		 Debug.LogError("prefs hour " +  savedhourfb + " day " + saveddayfb + " Month " +  savedmonthfb + " year " +   savedYearfb);
		 
	
		
	
   if(savedhourfb >= hourI && saveddayfb > dayI)
	{
		dayI = 0;	
		PlayerPrefs.SetInt("hero", dayI); 
		
	}
	
	}
}
