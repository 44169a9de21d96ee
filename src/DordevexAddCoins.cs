/*
 * Turns a fish size into coins and adds them to stored funds.
 */
using SIS;
using UnityEngine;

public class DordevexAddCoins : MonoBehaviour
{
    public void SubmitCoins(int fishSize)
    {
        // Integer division: size 40 gives (40/16)*10 = 20; any size under 16 gives 0.
        int coins = (fishSize / 16) * 10;

        DBManager.IncreaseFunds("coins",coins);
    }
}
