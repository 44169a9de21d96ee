/*
 * Holds the parts of a game-services login button: the button and its label, the service names,
 * log in and log out wording, a color block per service, private availability and authentication
 * flags, and a name panel reference.
 */
using UnityEngine;
using UnityEngine.UI;
using SA;

public class DordevexGameServices : MonoBehaviour
{
    public Text ButtonText;

    public Button GsButton;

    public string GameCenterName = "Game Center";
    public string PlayGamesName = "Play Games";
    public string LoginText = "Log in to";
    public string LogoutText = "Log out of";

    public ColorBlock GameCenterColorBlock;
    public ColorBlock PlayGamesColorBlock;

    private bool _isAvailable;
    private bool _isAuthenticated;

    private bool DontUseGameServices;

    public DordevexNamePanel NamePanelScript;
}
