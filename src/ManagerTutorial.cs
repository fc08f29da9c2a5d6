/*
 * Shows and hides the tutorial's UI elements, held by index in comandi. StartTutorial shows
 * entries 0 and 1 and hides entry 7. ExitTutorial reverses that and hides the other tutorial
 * entries, resets the player's items, deactivates the player and returns ManageGame to the main
 * menu.
 */
using System.Collections.Generic;
using UnityEngine;

public class ManagerTutorial : MonoBehaviour
{
  public static    ManagerTutorial sharedInstance;
  public List<GameObject> comandi = new  List<GameObject>();

  public GameObject fondoGame;

  public void StartTutorial()
  {
      comandi[0].SetActive(true);
      comandi[1].SetActive(true);
      comandi[7].SetActive(false);
  }
  public void ExitTutorial()
  {
      // Indexes go up to 15, so comandi needs at least 16 entries; otherwise this throws
      // ArgumentOutOfRangeException before the menu is restored.
      comandi[9].SetActive(false);
       comandi[0].SetActive(false);
       comandi[1].SetActive(false);
      comandi[2].SetActive(false);
      comandi[3].SetActive(false);
      comandi[4].SetActive(false);
      comandi[5].SetActive(false);
     comandi[6].SetActive(false);
      comandi[8].SetActive(false);
      comandi[6].SetActive(false);
      comandi[11].SetActive(false);
      comandi[12].SetActive(false);
      comandi[13].SetActive(false);
      comandi[14].SetActive(false);
      comandi[15].SetActive(false);
      comandi[7].SetActive(true);
      comandi[10].SetActive(false);
      fondoGame.SetActive(true);
      PlayerControll.sharedinstance.allItems[0].SetActive(true);
      PlayerControll.sharedinstance.allItems[1].SetActive(false);
      PlayerControll.sharedinstance.gameObject.SetActive(false);
      ManageGame.manager.MainMenù();
  }
}
