// The start: does the engine's part, then what the game does at launch and in one game.
using System;
using UnityEngine;

GlobalVars vars = new GameObject().AddComponent<GlobalVars>();
// MaxLives and FreeCoins come from the game's server data, which is not part of this code:
// set here as that data would set them.
vars.MaxLives = 5;
vars.FreeCoins = 100;
vars.SetData();
Console.WriteLine((vars.TotalLaunches == 1 ? "First launch" : "Returning launch") + ", launch " + vars.TotalLaunches + ", prefs in " + Application.persistentDataPath);
vars.SubtractLives();
Console.WriteLine("Lives: " + vars.Lives + ", coins: " + vars.TotalCoins + ", player GUID: " + vars.UserGUID + ", seconds to the next life: " + vars.getSecondsLeft());
