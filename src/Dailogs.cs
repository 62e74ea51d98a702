/*
 * Serializable pair of speaker names, each with its own array of dialog lines.
 */
using System;
using UnityEngine;
[Serializable]
public class Dailogs
{
	public string enemyName;
	[TextArea(3, 10)]
	public string[] enemyDailogs;
	public string playerName;
	[TextArea(3, 10)]
	public string[] PalyerDailogs;
}
