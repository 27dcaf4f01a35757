/*
 * Button handler that loads the scene named by its string argument.
 */
using UnityEngine;

public class MenuButtonsVoid : MonoBehaviour
{
	
	 void Start()
	{
	}

   public void ChangeScene(string SceneName)
 {
	Application. LoadLevel(SceneName);
 }

}
