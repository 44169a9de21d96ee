/*
 * Inspector data for a game-services button: display names for Game Center and Play Games, the
 * label Text and a color block for each service.
 */
using UnityEngine;
using UnityEngine.UI;
using SA;
using GoogleMobileAds.Api;

public class DordevexGameServiceButton : MonoBehaviour
{
    public string GameCenterName = "GAME CENTER";
    public string PlayGamesName = "PLAY GAMES";
    public Text ButtonText;
    public ColorBlock GameCenterColorBlock;
    public ColorBlock PlayGamesColorBlock;

    void Awake()
    {

    }
}
