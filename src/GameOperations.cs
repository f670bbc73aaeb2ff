/*
 * Handles scatter symbols after a spin. TraceForScatterItem scans the 5-by-3 grid, and three or
 * more scatters mark those cells, switch on free-spin mode and, after delays that depend on any
 * win popup, show the free-spin popup. StartAutoSpin reads the spin count from the pay table for
 * the current winning probability. Later TraceForScatterItem calls made in free-spin mode reach
 * EnableAutoSpin, which spins and counts down. At zero it ends the mode, shows a pending bonus
 * popup and its round, and restores any interrupted auto-spin count. The steps are chained by
 * Invoke with method names as strings.
 */
using System.Collections;
using UnityEngine;

public class GameOperations : MonoBehaviour
{
	public static GameOperations instance;

	/// <summary>
	/// TraceForScatter counts it afresh on each scan, and StartAutoSpin resets it to zero.
	/// </summary>
	public int ScatterSlotItemCount;
	private SlotItem slotItem;

	/// <summary>
	/// EnableAutoSpin decrements this after each spin and ends free-spin mode when it finds zero.
	/// </summary>
	internal int noOfFreeSpin ;
	private GameObject getIndiaction;
	private GameObject sequareIndication;
	private SlotItem[] scatterItems;

	public GameObject freeSpinIndicationPrefeb;
	private GameObject freeSpinIndicationClone;
	private TextMesh noOfSpinRemainingText;

	/// <summary>
	/// When true, TraceForScatterItem runs the countdown branch instead of scanning.
	/// </summary>
	internal bool isFreeSpinEnable;

	public GameObject bonusRoundPrefeb;

	/// <summary>
	/// Saved when scatters interrupt auto-spin and restored by OnAutoSpinComplete.
	/// </summary>
	public int OnGoingAutoSpinCount;


    void Start()
	{
		instance = this;
        // Fifteen entries, one for each cell of the grid that TraceForScatter scans.
        scatterItems = new SlotItem[15];
	}

	void Update()
	{
        

    }
    internal void StartBonusRound ()
	{
		Debug.Log ("BONUS!!");
		if (bonusRoundPrefeb) 
		{
			Instantiate (bonusRoundPrefeb, Vector3.zero, Quaternion.identity);
		}
	}
	internal void TraceForScatter()
	{
		ScatterSlotItemCount = 0;
		for (int i = 0; i < 3; ++i)
		{
			for(int j = 0; j < 5; ++j)
			{
			   // The first argument runs 0 to 4 and the second 0 to 2, which covers all 15 cells.
			   slotItem = ColumnManager.instance.GetSlotItemAt(j, i);
			   if (slotItem.itemType == SlotItemType.Scatter)
			   {
				   scatterItems[ScatterSlotItemCount]= slotItem;
				   ScatterSlotItemCount++;
			   }
			}
		}
		
		// Collecting the highlight boxes under one parent lets DestroyIndication remove them all
		// together.
		if (ScatterSlotItemCount >= 3)
		{
			GUIManager.instance.SetGuiButtonState(false);
			
			sequareIndication = new GameObject();
			sequareIndication.tag = "ItemInication";
			sequareIndication.transform.position = Vector3.zero;
			
			for (int i = 0; i < ScatterSlotItemCount; ++i)
			{
				SetItemIndication(scatterItems[i].transform.position);
				
			}

        }
		else if(SlotManager.instance.GetPopUpObject ()!=null)
		{
            
			// Below three scatters, controls come back after 3 s if a popup exists, after 2 s
			// after a win, and otherwise at once.
			Invoke("SetControlEnable",3);
			
		}
		else if (SlotManager.instance.currentSpinWinningAmount > 0)
		{
            
			Invoke("SetControlEnable",2);
			
		}
		else
		{
            
            GUIManager.instance.OnSpinComplete();
			
		}
	}
	internal void TraceForScatterItem()
	{
		if(!isFreeSpinEnable)
		{
			TraceForScatter();
			// This reads the count that TraceForScatter just produced.
			if (ScatterSlotItemCount >= 3)
			{
				// Invoke with zero delay runs the popup later, not inside this call.
				Invoke("GenerateFreeSpinPopUp",0);
				//Giving Free Spin
				if(SlotManager.instance.AutoSpinCounter>0)
				{
					// The count is saved here so that OnAutoSpinComplete can restore it once the
					// free spins run out.
					OnGoingAutoSpinCount = SlotManager.instance.AutoSpinCounter;
					Debug.Log ("OnGoingAutoSpinCount"+OnGoingAutoSpinCount);
					SlotManager.instance.FunctionForAutoSpin();
				}
					
					
			}
		}
		else 
		{
			//Already Free Spin
           
            if (SlotManager.instance.GetPopUpObject() != null)
			{
                
                // The next free spin waits 5 s for a popup, 2 s after a win, and otherwise starts
                // at once.
                Invoke("EnableAutoSpin", 5);
            }
			else if (SlotManager.instance.currentSpinWinningAmount != 0)
			{
                
                Invoke("EnableAutoSpin",2);
				
			}
			else
			{
				
                EnableAutoSpin() ;
			}
		}
	}

	private void SetControlEnable ()
	{
        
        GUIManager.instance.OnSpinComplete();
	}

	private void GenerateFreeSpinPopUp ()
	{
		// This returns before isFreeSpinEnable is set, so free-spin mode stays off during a bonus
		// round: the highlights go, and an auto spin the scatters stopped goes on after the round.
		if (LineManager.instance.isBonusRoundEnable) 
		{
			DestroyIndication();
			if (OnGoingAutoSpinCount > 0)
			{
				SlotManager.instance.AutoSpinCounter = OnGoingAutoSpinCount;
				OnGoingAutoSpinCount = 0;
				SlotManager.instance.FunctionForAutoSpin();
			}
			return ;
		}
		StartCoroutine(SquareGfxBlinkingForScatter());

		isFreeSpinEnable = true ;
		if (SlotManager.instance.GetPopUpObject() != null)
		{
			Invoke("_GetNoOfAutoSpin",4f);
		}
		else if (SlotManager.instance.currentSpinWinningAmount != 0)
		{
			Invoke("_GetNoOfAutoSpin",2f);
		}
		else 
		{
			_GetNoOfAutoSpin () ;
		}
		


	}
	//SHOW FREE SPIN POP UPE
	private void _GetNoOfAutoSpin ()
	{
		StartCoroutine(SquareGfxBlinkingForScatter());
		
		LineManager.instance.ShowEabledLine (false);
		
		// Waits 3 s for the popup effect before the highlights are removed and the count is read.
		Invoke ("_StartAutoSpin",3);
		
		GameEffects.instance.FreeSpinPopUpEffect ();

	}
	private void _StartAutoSpin()
	{
		DestroyIndication();
		StartAutoSpin();
	}

	//SET ALL AGAIN
	private void OnAutoSpinComplete()
	{
		// This runs before EnableAutoSpin decrements, so with 3 spins the calls see 3, 2, 1 and 0.
		// The indicator goes and auto-spin is restored as the last spin starts, and the fourth
		// call ends the mode.
		if (noOfFreeSpin == 1)
		{
			if (FreeSpinIndicationScript.instance != null)
			{
				FreeSpinIndicationScript.instance.DestroyFreeSpinIndication();

				if(OnGoingAutoSpinCount >0)
				{
                    Debug.Log ("OnGoingAutoSpinCount"+OnGoingAutoSpinCount);
					SlotManager.instance.AutoSpinCounter = OnGoingAutoSpinCount;
					OnGoingAutoSpinCount = 0;
					SlotManager.instance.FunctionForAutoSpin();
				}

				
			
			}
		}
	}

    //BONUS ROUND
    private void GetBonusRoundinSpin()
    {
		if (SlotManager.instance.bonusinFreeSpin && !LineManager.instance.isBonusRoundEnable)
        {

			SlotManager.instance.bonusinFreeSpin = false;
			GameEffects.instance.ShowBonusPopupEffect();
			SlotManager.instance.PlayBonusRound();

        }
        else
        {
            GUIManager.instance.OnSpinComplete();
        }
    }

	///SPIN HERE
	internal void StartAutoSpin()
	{
		Debug.Log ("ScatterSlotItemCount: "+ScatterSlotItemCount);
		// Three scatters read autoSpinActive[2], four read [1] and five or more read [0], with y
		// truncated to int. If no probability matches, noOfFreeSpin keeps its old value.
		if (ScatterSlotItemCount == 3)
		{
			if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.Low)
			{
				noOfFreeSpin = (int)MultilinePayTableLow.instance.autoSpinActive[2].y;
			}
			else if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.Medium)
			{
				noOfFreeSpin = (int)MultilinePayTableMedium.instance.autoSpinActive[2].y;
			}
			else if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.High)
			{
				noOfFreeSpin = (int)MultilinePayTableHigh.instance.autoSpinActive[2].y;
			}
			else if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.VeryHigh)
			{
				noOfFreeSpin = (int)MultilinePayTableVeryHigh.instance.autoSpinActive[2].y;
			}
			
		}
		else if (ScatterSlotItemCount == 4)
		{
			if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.Low)
			{
				noOfFreeSpin = (int)MultilinePayTableLow.instance.autoSpinActive[1].y;
			}
			else if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.Medium)
			{
				noOfFreeSpin = (int)MultilinePayTableMedium.instance.autoSpinActive[1].y;
			}
			else if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.High)
			{
				noOfFreeSpin = (int)MultilinePayTableHigh.instance.autoSpinActive[1].y;
			}
			else if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.VeryHigh)
			{
				noOfFreeSpin = (int)MultilinePayTableVeryHigh.instance.autoSpinActive[1].y;
			}
		}
		else if (ScatterSlotItemCount >= 5)
		{
			if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.Low)
			{
				noOfFreeSpin = (int)MultilinePayTableLow.instance.autoSpinActive[0].y;
			}
			else if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.Medium)
			{
				noOfFreeSpin = (int)MultilinePayTableMedium.instance.autoSpinActive[0].y;
			}
			else if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.High)
			{
				noOfFreeSpin = (int)MultilinePayTableHigh.instance.autoSpinActive[0].y;
			}
			else if (SlotManager.instance.mEnumNormalWinningProbability == SlotManager.EnumNormalWinningProbability.VeryHigh)
			{
				noOfFreeSpin = (int)MultilinePayTableVeryHigh.instance.autoSpinActive[0].y;
			}
		}
		// Resetting here makes the next scan start from zero.
		ScatterSlotItemCount = 0;
		Invoke("EnableAutoSpin",2f);
		freeSpinIndicationClone =  Instantiate(freeSpinIndicationPrefeb,Vector3.zero,Quaternion.identity) ;
		GameObject noOfSpinObject = freeSpinIndicationClone.transform.Find ("No Of Spin").gameObject;
		// EnableAutoSpin writes to this text, so StartAutoSpin must run before it.
		noOfSpinRemainingText = noOfSpinObject.GetComponent<TextMesh>();
		noOfSpinRemainingText.text = noOfFreeSpin.ToString ();
		

	}

	private void EnableAutoSpin()
	{
	
		OnAutoSpinComplete ();
	
		if (noOfFreeSpin == 0)
		{
			isFreeSpinEnable = false;

			
			GetBonusRoundinSpin();
			// This drops any queued EnableAutoSpin call, so no extra spin follows.
			CancelInvoke("EnableAutoSpin");
			return;
			
		}
	
		LineManager.instance.ShowEabledLine(false);
		SlotManager.instance.SpinButtonClicked();
		noOfFreeSpin --;
		noOfSpinRemainingText.text = noOfFreeSpin.ToString ();
	}
	
	//HIGHLIGHT
	
	internal void SetItemIndication(Vector3 pos)
	{
		getIndiaction = Instantiate (LineAnimationScript.instance.highlightBoxPrefab, pos, Quaternion.identity);
		// sequareIndication must already exist, and only TraceForScatter creates it.
		getIndiaction.transform.parent = sequareIndication.transform;
	}
	internal IEnumerator SquareGfxBlinkingForScatter()
	{
		PlayScatterItemAnimation();
		for (int i = 0; i < 5; ++i)
		{
			yield return new WaitForSeconds(.1f);
			yield return new WaitForSeconds(.1f);
		}
	}
	private void PlayScatterItemAnimation()
	{
		for (int i = 0; i < ScatterSlotItemCount; ++i)
		{
			int animIndex = scatterItems[i].animationIndex;
			GUIManager.instance.SetGuiButtonState(false);
		}
	}

    //DESTROY
	internal void DestroyIndication ()
	{
		// Destroying the parent also removes every highlight box under it.
		Destroy (sequareIndication);
	}
}
