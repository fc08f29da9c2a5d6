/*
 * Switches the main menu to level selection, the tutorial or the shop by toggling scene objects
 * and setting mode flags on ManageGame.manager, and shows or hides an exit prompt. While it runs,
 * Update hides allCanvas every frame and spawns an explosion effect at one of four spots on each
 * new touch or left click.
 */
using UnityEngine;

public class ManagerMeny : MonoBehaviour
{
    public static ManagerMeny sharedInstance;
    public GameObject explosion;
    public GameObject menuSelectLevel;
    public GameObject managerGame;
    public GameObject menu;
    public GameObject managerTutorial;
    public GameObject tutorialPlatform;
    public GameObject allCanvas;
    public GameObject requestExit;
    public Canvas inventario;
    public GameObject negozio;
    public Transform postion1;
    public Transform postion2;
    public Transform postion3;
    public Transform postion4;

    private void Awake()
    {
        sharedInstance = this;
    }

    public void StartGame()
    {
        menuSelectLevel.SetActive(true);
        managerGame.SetActive(true);

        // These flags on the shared ManageGame instance record that level selection, not the
        // tutorial, is active; the inventory canvas is disabled rather than deactivated.
        ManageGame.manager.tutorial = false;
        ManageGame.manager.menuLvl = true;
        inventario.enabled = false;
        menu.SetActive(false);
    }

    public void ActRequestExit()
    {
        requestExit.SetActive(true);
    }

    public void DisActRequestExit()
    {
        requestExit.SetActive(false);
    }

    public void CloseGame()
    {
        Application.Quit();
    }

    public void Tutorail()
    {
        menu.SetActive(false);
        allCanvas.SetActive(true);
        managerTutorial.SetActive(true);
        managerGame.SetActive(true);
        tutorialPlatform.SetActive(true);
        inventario.enabled = false;
        ManageGame.manager.tutorial = true;
        // The tutorial flag is set first, so it is already true when FirstStartGame runs.
        ManageGame.manager.FirstStartGame();
    }

    public  void Shop()
    {
        negozio.SetActive(true);
        menu.SetActive(false);
        allCanvas.SetActive(true);
        managerGame.SetActive(true);
        ManageGame.manager.shop = true;
        inventario.enabled = false;
        ManageGame.manager.Shop();
    }
    public void ExitShop()
    {
        negozio.SetActive(false);
        menu.SetActive(true);
        ManageGame.manager.shop = false;

    }

    // Update is called once per frame
    void Update()
    {
        // Because this runs every frame, allCanvas stays hidden while this component updates,
        // overriding the activation done in Tutorail or Shop.
        allCanvas.SetActive(false);

        if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) || Input.GetMouseButtonDown(0))
        {
            // Integer Random.Range excludes its upper bound, so spot is 0 to 3 and each of the
            // four positions is equally likely; the explosion is parented to the chosen transform.
            int spot = UnityEngine.Random.Range(0, 4);
            if (spot == 0)
            {
                Instantiate(explosion, postion1);
            }
            else if (spot == 1)
            {
                Instantiate(explosion, postion2);
            }
            else if (spot == 2)
            {
                Instantiate(explosion, postion3);
            }
            else if (spot == 3)
            {
                Instantiate(explosion, postion4);
            }
        }

    }
}
