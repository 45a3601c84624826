/*
 * Keeps a saved table of the ten lowest times in PlayerPrefs and shows it on UI text, reading its
 * inputs each frame from the South_East_Asia component on manager. Update first handles a
 * star-reset request, then copies time and stopTime. While stopTime is set, ChangeScore walks the
 * slots from best to worst, moves every slot below the first larger value down by one and stores
 * the time in the freed slot, lighting that slot's star. RewriteScore runs last and rewrites all
 * ten labels from the stored values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TSM_As_SE : MonoBehaviour {
	[Header("Objects")]
	public  GameObject manager;

	[Header("Numbers")]
	public float currentScore;

	[Header("Bools")]
	public bool isStoped;

	[Header("Scores Texts")]
	public Text[] Nn;

	[Header("NewScore Star")]
	public GameObject[] sstar;

	[Header("SaveScoreName")]
	public string save1 = string.Empty;
	public string save2 = string.Empty;
	public string save3 = string.Empty;
	public string save4 = string.Empty;
	public string save5 = string.Empty;
	public string save6 = string.Empty;
	public string save7 = string.Empty;
	public string save8 = string.Empty;
	public string save9 = string.Empty;
	public string save10 = string.Empty;

	void Update () {

		// The flag is a one-shot request: all markers are hidden and the flag is set back to false
		// on the manager, so the reset happens once.
		if(manager.GetComponent<South_East_Asia>().noStar)
		{
			sstar[0].SetActive(false);
			sstar[1].SetActive(false);
			sstar[2].SetActive(false);
			sstar[3].SetActive(false);
			sstar[4].SetActive(false);
			sstar[5].SetActive(false);
			sstar[6].SetActive(false);
			sstar[7].SetActive(false);
			sstar[8].SetActive(false);
			sstar[9].SetActive(false);

			manager.GetComponent<South_East_Asia>().noStar = false;
		}
		
		// Copied every frame so ChangeScore always works with the current time and stop state.
		currentScore = manager.GetComponent<South_East_Asia>().time;
		isStoped = manager.GetComponent<South_East_Asia>().stopTime;
		ChangeScore();
		RewriteScore();
	}

	void ChangeScore()
	{
		// Runs each frame while stopped. Repeats do nothing because the tests are strict: after
		// insertion the time equals its own slot, and equality matches neither branch, so the time
		// is never stored twice.
		if(isStoped == true)
		{
			// Each nesting level checks one slot: below it means insert here, above it means go on
			// to the next, equal means stop without writing.
			if(currentScore < PlayerPrefs.GetFloat(save1))
			{
				// The copies run from save10 upward so that no value is overwritten before it has
				// been moved; the previous save10 value is discarded.
				PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
				PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
				PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
				PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
				PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
				PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
				PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
				PlayerPrefs.SetFloat(save3, PlayerPrefs.GetFloat(save2));
				PlayerPrefs.SetFloat(save2, PlayerPrefs.GetFloat(save1));
				PlayerPrefs.SetFloat(save1, currentScore);

				sstar[0].SetActive(true);
			}
			else if(currentScore > PlayerPrefs.GetFloat(save1))
			{
				if(currentScore < PlayerPrefs.GetFloat(save2))
				{
					PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
					PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
					PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
					PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
					PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
					PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
					PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
					PlayerPrefs.SetFloat(save3, PlayerPrefs.GetFloat(save2));
					PlayerPrefs.SetFloat(save2, currentScore);

					sstar[1].SetActive(true);
				}
				else if(currentScore > PlayerPrefs.GetFloat(save2))
				{
					if(currentScore < PlayerPrefs.GetFloat(save3))
					{
						PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
						PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
						PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
						PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
						PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
						PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
						PlayerPrefs.SetFloat(save4, PlayerPrefs.GetFloat(save3));
						PlayerPrefs.SetFloat(save3, currentScore);

						sstar[2].SetActive(true);
					}
					else if(currentScore > PlayerPrefs.GetFloat(save3))
					{
						if(currentScore < PlayerPrefs.GetFloat(save4))
						{
							PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
							PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
							PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
							PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
							PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
							PlayerPrefs.SetFloat(save5, PlayerPrefs.GetFloat(save4));
							PlayerPrefs.SetFloat(save4, currentScore);

							sstar[3].SetActive(true);
						}
						else if(currentScore > PlayerPrefs.GetFloat(save4))
						{
							if(currentScore < PlayerPrefs.GetFloat(save5))
							{
								PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
								PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
								PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
								PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
								PlayerPrefs.SetFloat(save6, PlayerPrefs.GetFloat(save5));
								PlayerPrefs.SetFloat(save5, currentScore);

								sstar[4].SetActive(true);
							}
							else if(currentScore > PlayerPrefs.GetFloat(save5))
							{
								// Example with stored values 10, 20 … 100 and a time of 55: 55
								// passes 10 to 50 and is below 60, so save6 to save9 move into
								// save7 to save10, save6 becomes 55, 100 is dropped and sstar[5]
								// lights.
								if(currentScore < PlayerPrefs.GetFloat(save6))
								{
									PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
									PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
									PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
									PlayerPrefs.SetFloat(save7, PlayerPrefs.GetFloat(save6));
									PlayerPrefs.SetFloat(save6, currentScore);

									sstar[5].SetActive(true);
								}
								else if(currentScore > PlayerPrefs.GetFloat(save6))
								{
									if(currentScore < PlayerPrefs.GetFloat(save7))
									{
										PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
										PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
										PlayerPrefs.SetFloat(save8, PlayerPrefs.GetFloat(save7));
										PlayerPrefs.SetFloat(save7, currentScore);

										sstar[6].SetActive(true);
									}
									else if(currentScore > PlayerPrefs.GetFloat(save7))
									{
										if(currentScore < PlayerPrefs.GetFloat(save8))
										{
											PlayerPrefs.SetFloat(save10, PlayerPrefs.GetFloat(save9));
											PlayerPrefs.SetFloat(save9, PlayerPrefs.GetFloat(save8));
											PlayerPrefs.SetFloat(save8,currentScore);

											sstar[7].SetActive(true);
										}
										else if(currentScore > PlayerPrefs.GetFloat(save8))
										{
											if(currentScore < PlayerPrefs.GetFloat(save9))
											{
												PlayerPrefs.SetFloat(save10,PlayerPrefs.GetFloat(save9));
												PlayerPrefs.SetFloat(save9, currentScore);

												sstar[8].SetActive(true);
											}
											else if(currentScore > PlayerPrefs.GetFloat(save9))
											{
												if(currentScore < PlayerPrefs.GetFloat(save10))
												{
													// The bottom slot is replaced directly with no
													// shift, and a time above save10 changes nothing.
													PlayerPrefs.SetFloat(save10, currentScore);

													sstar[9].SetActive(true);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	void RewriteScore()
	{
		// A value of exactly 1000 is displayed as unknown; other values are formatted with two
		// decimals, for example 7.25 becomes 7.25 and 8 becomes 8.00.
		if(PlayerPrefs.GetFloat(save1) == 1000)
		{
			Nn[0].text = "unknown";
		}
		else
		{
			Nn[0].text = PlayerPrefs.GetFloat(save1).ToString("f2");
		}
		if(PlayerPrefs.GetFloat(save2) == 1000)
		{
			Nn[1].text = "unknown";
		}
		else
		{
			Nn[1].text = PlayerPrefs.GetFloat(save2).ToString("f2");
		}
		if(PlayerPrefs.GetFloat(save3) == 1000)
		{
			Nn[2].text = "unknown";
		}
		else
		{
			Nn[2].text = PlayerPrefs.GetFloat(save3).ToString("f2");
		}
		if(PlayerPrefs.GetFloat(save4) == 1000)
		{
			Nn[3].text = "unknown";
		}
		else
		{
			Nn[3].text = PlayerPrefs.GetFloat(save4).ToString("f2");
		}
		if(PlayerPrefs.GetFloat(save5) == 1000)
		{
			Nn[4].text = "unknown";
		}
		else
		{
			Nn[4].text = PlayerPrefs.GetFloat(save5).ToString("f2");
		}
		if(PlayerPrefs.GetFloat(save6) == 1000)
		{
			Nn[5].text = "unknown";
		}
		else
		{
			Nn[5].text = PlayerPrefs.GetFloat(save6).ToString("f2");
		}
		if(PlayerPrefs.GetFloat(save7) == 1000)
		{
			Nn[6].text = "unknown";
		}
		else
		{
			Nn[6].text = PlayerPrefs.GetFloat(save7).ToString("f2");
		}
		if(PlayerPrefs.GetFloat(save8) == 1000)
		{
			Nn[7].text = "unknown";
		}
		else
		{
			Nn[7].text = PlayerPrefs.GetFloat(save8).ToString("f2");
		}
		if(PlayerPrefs.GetFloat(save9) == 1000)
		{
			Nn[8].text = "unknown";
		}
		else
		{
			Nn[8].text = PlayerPrefs.GetFloat(save9).ToString("f2");
		}
		if(PlayerPrefs.GetFloat(save10) == 1000)
		{
			Nn[9].text = "unknown";
		}
		else
		{
			Nn[9].text = PlayerPrefs.GetFloat(save10).ToString("f2");
		}
	}
}
