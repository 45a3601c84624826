/*
 * Keeps a saved table of the ten lowest times in PlayerPrefs and shows it on UI text every frame.
 * Each Update reads time, stopTime and noStar from the South_Asia component on manager. While
 * stopTime is set, ChangeScore finds the first slot whose stored value is greater than the time,
 * moves the lower slots down one place, writes the time there and lights the matching star.
 * RewriteScore then redraws all ten labels from the stored values, so the display shows any write
 * made in the same frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TSM_As_S : MonoBehaviour {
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
		
		// noStar works as a one-shot request: every marker is hidden and the flag is cleared on
		// the manager, so the reset does not run again next frame.
		if(manager.GetComponent<South_Asia>().noStar)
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

			manager.GetComponent<South_Asia>().noStar = false;
		}
		
		// The score and the stop flag are copied fresh each frame, so ChangeScore always compares
		// the latest time.
		currentScore = manager.GetComponent<South_Asia>().time;
		isStoped = manager.GetComponent<South_Asia>().stopTime;
		ChangeScore();
		RewriteScore();
	}

	void ChangeScore()
	{
		// This runs on every frame while stopped, not once. A second insert is blocked only
		// because the comparisons are strict: once the time is written into a slot it equals that
		// slot, so it matches neither branch on the next frame.
		if(isStoped == true)
		{
			// Each level tests one slot: a smaller time is inserted here, a larger one moves on to
			// the next slot, and an equal one ends the search with nothing written.
			if(currentScore < PlayerPrefs.GetFloat(save1))
			{
				// Copying from the bottom up moves each value before its own key is overwritten,
				// and the old save10 value is dropped.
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
					// Example with stored values 10, 20, 30 … 100 and a time of 25: 25 is above 10
					// and above 20 but below 30, so save3 to save9 move into save4 to save10,
					// save3 becomes 25, 100 falls off and sstar[2] lights.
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
													// The last slot needs no shift because the time
													// simply replaces save10; a time above save10 leaves
													// the table as it was.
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
		// A stored value of exactly 1000 is shown as unknown; any other value is printed with two
		// decimals, so 12.5 becomes 12.50.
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
