/*
 * Keeps a ten-entry best-time table in PlayerPrefs for a level and shows it in the UI. Each frame,
 * Update copies the time and the stop flag from the manager's Central_Europe component. Once the
 * time is stopped, ChangeScore slots that time into the table, where a lower value ranks higher,
 * and lights the star for the slot it landed in. RewriteScore then prints all ten stored values
 * into the Nn texts. The manager's noStar flag is a one-shot request to hide every star, and
 * Update clears it after acting on it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PredlohaSB : MonoBehaviour
{
	[Header("Objects")]
	public GameObject manager;
	[Header("Numbers")]
	public float currentScore;//текущий счет
	[Header("Bools")]
	public bool isStoped;//закончился ли уровень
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
	public string save9= string.Empty;
	public string save10 = string.Empty;

	void Update()
	{//если закончился уровень
		// Checked before the time is read, so stars from an earlier result are hidden before this
		// frame's ChangeScore may show a new one.
		if(manager.GetComponent<Central_Europe>().noStar)
		{//зачищаем все новые звезды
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
			// Resetting the flag makes the request one-shot, so later frames keep any star that
			// ChangeScore turns on.
			manager.GetComponent<Central_Europe>().noStar = false;
		}
		//обновляем счет для переменных
		currentScore = manager.GetComponent<Central_Europe>().time;
		isStoped = manager.GetComponent<Central_Europe>().stopTime;

		// The table is updated before it is displayed, so the texts show a new entry in the same
		// frame.
		ChangeScore();//меняем таблицу рекордов
		RewriteScore();//воспроизведение очков
	}

	void ChangeScore()
	{//если время остановлено
		// Runs on every frame while the time stays stopped; after an insert the time equals its
		// stored slot, and an equal value passes neither the less-than nor the greater-than test
		// at any level, so later frames add nothing.
		if(isStoped)
		{//если лучший результат
			// Each level tests whether the time is below slot n, and if it is above, the next
			// level tries slot n+1. Example: with slots 10, 12 and 15 and a time of 11, this test
			// fails, the time is above 10 and below 12, so it enters slot 2.
			if(currentScore<PlayerPrefs.GetFloat(save1))
			{
				// Copies run from the bottom up so each value is moved before its own slot is
				// overwritten; the old save10 value drops out of the table.
				PlayerPrefs.SetFloat(save10,PlayerPrefs.GetFloat(save9));
				PlayerPrefs.SetFloat(save9,PlayerPrefs.GetFloat(save8));
				PlayerPrefs.SetFloat(save8,PlayerPrefs.GetFloat(save7));
				PlayerPrefs.SetFloat(save7,PlayerPrefs.GetFloat(save6));
				PlayerPrefs.SetFloat(save6,PlayerPrefs.GetFloat(save5));
				PlayerPrefs.SetFloat(save5,PlayerPrefs.GetFloat(save4));
				PlayerPrefs.SetFloat(save4,PlayerPrefs.GetFloat(save3));
				PlayerPrefs.SetFloat(save3,PlayerPrefs.GetFloat(save2));
				PlayerPrefs.SetFloat(save2,PlayerPrefs.GetFloat(save1));
				PlayerPrefs.SetFloat(save1,currentScore);

				sstar[0].SetActive(true);
			}
			else
			//если второй результат
			if(currentScore>PlayerPrefs.GetFloat(save1))
			{
				if(currentScore<PlayerPrefs.GetFloat(save2))
				{
					PlayerPrefs.SetFloat(save10,PlayerPrefs.GetFloat(save9));
					PlayerPrefs.SetFloat(save9,PlayerPrefs.GetFloat(save8));
					PlayerPrefs.SetFloat(save8,PlayerPrefs.GetFloat(save7));
					PlayerPrefs.SetFloat(save7,PlayerPrefs.GetFloat(save6));
					PlayerPrefs.SetFloat(save6,PlayerPrefs.GetFloat(save5));
					PlayerPrefs.SetFloat(save5,PlayerPrefs.GetFloat(save4));
					PlayerPrefs.SetFloat(save4,PlayerPrefs.GetFloat(save3));
					PlayerPrefs.SetFloat(save3,PlayerPrefs.GetFloat(save2));
					// Slot 2 takes the time only after its old value has moved to slot 3, and star
					// index 1 matches slot 2.
					PlayerPrefs.SetFloat(save2,currentScore);
					sstar[1].SetActive(true);
					
				}
				else
				//если третий результат
				if (currentScore>PlayerPrefs.GetFloat(save2))
				{
					if(currentScore<PlayerPrefs.GetFloat(save3))
					{
						
					PlayerPrefs.SetFloat(save10,PlayerPrefs.GetFloat(save9));
					PlayerPrefs.SetFloat(save9,PlayerPrefs.GetFloat(save8));
					PlayerPrefs.SetFloat(save8,PlayerPrefs.GetFloat(save7));
					PlayerPrefs.SetFloat(save7,PlayerPrefs.GetFloat(save6));
					PlayerPrefs.SetFloat(save6,PlayerPrefs.GetFloat(save5));
					PlayerPrefs.SetFloat(save5,PlayerPrefs.GetFloat(save4));
					PlayerPrefs.SetFloat(save4,PlayerPrefs.GetFloat(save3));
					PlayerPrefs.SetFloat(save3,currentScore);
						sstar[2].SetActive(true);

					}
					else
					//если 4 результат
					if(currentScore > PlayerPrefs.GetFloat(save3))
					{
						
						if(currentScore<PlayerPrefs.GetFloat(save4))
						{
							
					PlayerPrefs.SetFloat(save10,PlayerPrefs.GetFloat(save9));
					PlayerPrefs.SetFloat(save9,PlayerPrefs.GetFloat(save8));
					PlayerPrefs.SetFloat(save8,PlayerPrefs.GetFloat(save7));
					PlayerPrefs.SetFloat(save7,PlayerPrefs.GetFloat(save6));
					PlayerPrefs.SetFloat(save6,PlayerPrefs.GetFloat(save5));
					PlayerPrefs.SetFloat(save5,PlayerPrefs.GetFloat(save4));
					PlayerPrefs.SetFloat(save4,currentScore);
					sstar[3].SetActive(true);
						}
						else
						//если 5 результат
						if(currentScore> PlayerPrefs.GetFloat(save4))
						{
							
							if(currentScore<PlayerPrefs.GetFloat(save5))
							{
					PlayerPrefs.SetFloat(save10,PlayerPrefs.GetFloat(save9));
					PlayerPrefs.SetFloat(save9,PlayerPrefs.GetFloat(save8));
					PlayerPrefs.SetFloat(save8,PlayerPrefs.GetFloat(save7));
					PlayerPrefs.SetFloat(save7,PlayerPrefs.GetFloat(save6));
					PlayerPrefs.SetFloat(save6,PlayerPrefs.GetFloat(save5));
					PlayerPrefs.SetFloat(save5,currentScore);
						sstar[4].SetActive(true);
							}
							else
							//если 6 результат
							if(currentScore> PlayerPrefs.GetFloat(save5))
							{
							
								if(currentScore<PlayerPrefs.GetFloat(save6))
								{
					PlayerPrefs.SetFloat(save10,PlayerPrefs.GetFloat(save9));
					PlayerPrefs.SetFloat(save9,PlayerPrefs.GetFloat(save8));
					PlayerPrefs.SetFloat(save8,PlayerPrefs.GetFloat(save7));
					PlayerPrefs.SetFloat(save7,PlayerPrefs.GetFloat(save6));
					PlayerPrefs.SetFloat(save6,currentScore);
									sstar[5].SetActive(true);
								}
								else
								//если 7 результат
								if (currentScore>PlayerPrefs.GetFloat(save6))
								{
						
									if(currentScore<PlayerPrefs.GetFloat(save7))
									{
					PlayerPrefs.SetFloat(save10,PlayerPrefs.GetFloat(save9));
					PlayerPrefs.SetFloat(save9,PlayerPrefs.GetFloat(save8));
					PlayerPrefs.SetFloat(save8,PlayerPrefs.GetFloat(save7));

					PlayerPrefs.SetFloat(save7,currentScore);
										sstar[6].SetActive(true);
									}
									else
									//если 8 результат
									if(currentScore> PlayerPrefs.GetFloat(save7))
									{
										
										if(currentScore<PlayerPrefs.GetFloat(save8))
										{
					PlayerPrefs.SetFloat(save10,PlayerPrefs.GetFloat(save9));
					PlayerPrefs.SetFloat(save9,PlayerPrefs.GetFloat(save8));
					PlayerPrefs.SetFloat(save8,currentScore);
											sstar[7].SetActive(true);
										}
										else
										if(currentScore>PlayerPrefs.GetFloat(save8))
										{
											if(currentScore<PlayerPrefs.GetFloat(save9))
											{
					PlayerPrefs.SetFloat(save10,PlayerPrefs.GetFloat(save9));
					PlayerPrefs.SetFloat(save9,currentScore);
												sstar[8].SetActive(true);
							}
											else
												if (currentScore>PlayerPrefs.GetFloat(save9)&&currentScore<PlayerPrefs.GetFloat(save10))
												{
													PlayerPrefs.SetFloat(save10,currentScore);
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
	/// <summary>
	/// Reads each slot from PlayerPrefs every frame and writes it with two decimals, so 12.5 shows
	/// as 12.50.
	/// </summary>
	void RewriteScore()
	{
	// The test uses exact float equality, so only a value stored as exactly 1000 takes the unknown
	// branch.
	if (PlayerPrefs.GetFloat(save1)==1000f)
	{
		Nn[0].text="unknown";
	}
	else
	{
	Nn[0].text=PlayerPrefs.GetFloat(save1).ToString("f2");
	}

	if (PlayerPrefs.GetFloat(save2)==1000f)
	{
		Nn[1].text="unknown";
	}
	else
	{
		Nn[1].text=PlayerPrefs.GetFloat(save2).ToString("f2");
	}

	if (PlayerPrefs.GetFloat(save3)==1000f)
	{
		Nn[2].text="unknown";
	}
	else
	{
		Nn[2].text=PlayerPrefs.GetFloat(save3).ToString("f2");
	}

	if (PlayerPrefs.GetFloat(save4)==1000f)
	{
		Nn[3].text="unknown";
	}
	else
	{
		Nn[3].text=PlayerPrefs.GetFloat(save4).ToString("f2");
	}

	if (PlayerPrefs.GetFloat(save5)==1000f)
	{
		Nn[4].text="unknown";
	}
	else
	{
		Nn[4].text=PlayerPrefs.GetFloat(save5).ToString("f2");
	}

	if (PlayerPrefs.GetFloat(save6)==1000f)
	{
		Nn[5].text="unknown";
	}
	else
	{
		Nn[5].text=PlayerPrefs.GetFloat(save6).ToString("f2");
	}

	if (PlayerPrefs.GetFloat(save7)==1000f)
	{
		Nn[6].text="unknown";
	}
	else
	{
		Nn[6].text=PlayerPrefs.GetFloat(save7).ToString("f2");
	}

	if (PlayerPrefs.GetFloat(save8)==1000f)
	{
		Nn[7].text="unknown";
	}
	else
	{
		Nn[7].text=PlayerPrefs.GetFloat(save8).ToString("f2");
	}

	if (PlayerPrefs.GetFloat(save9)==1000f)
	{
		Nn[8].text="unknown";
	}
	else
	{
		Nn[8].text=PlayerPrefs.GetFloat(save9).ToString("f2");
	}

	if (PlayerPrefs.GetFloat(save10)==1000f)
	{
		Nn[9].text="unknown";
	}
	else
	{
		Nn[9].text=PlayerPrefs.GetFloat(save10).ToString("f2");
	}

	}   


}
