/*
 * Holds a level's title with its xp, cash and skulls counts.
 */
using UnityEngine;

class Level{ 
	public string title;
	public int xp = 0;
	public int skulls = 0;
	public int cash = 0;
	/// <summary>
	/// The constructor takes cash before skulls.
	/// </summary>
	public Level(string title, int xp, int cash, int skulls){
		this.title = title;
		this.xp = xp;
		this.cash = cash;
		this.skulls = skulls;
	}
}
