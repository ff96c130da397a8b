/*
 * Runs an in-game shop with a bows list and an arrows list. storeArrows and storeBows pick the
 * list, LeftBtnFunc and RightBtnFunc move the shared static index x through it, and Update redraws
 * the shown item, price, description and buy/equipped markers each frame from x and saved
 * PlayerPrefs values. Buy, BuyLifeFunc and fireEffectsPurchase take coins from
 * StatsControl.noOfCoins and save purchases to PlayerPrefs. equipedGet saves the chosen bow or
 * arrow and, outside level index 1, applies it at once through GameController or FireButton.
 * Escape and backFunc close dialogs or leave the store, restoring the player camera and time
 * scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class Store : MonoBehaviour {
	
	
	public SpriteRenderer arrowsWinSp,bowsWinSp;
	public StatsControl statsCtrl;
	public AudioClip buttonClick;
	public Material[] arrowsNew;
	public GameObject EmptyDialog,AboutDialog,AboutButton;
	public GameObject leftBtn,rightBtn,itemPurchased; 
	public GameObject buyBtnBow,equippedBtnBow,equippedBow;
	public GameObject buyBtnArrow,equippedBtnArrow,equippedArrow;
	public GameObject arrow1,arrow2,bowStoreGfx,arrowStoreGfx,bowsParent,NextBtn,proceedBtn,backToArrows,arrowsParent,bow1,bow2,bow3,bow4,storeGrafix,topBar,playerCam,storeCam;
	public GameController gameController;
	public FireButton fireButton;
	public Text priceText,arrowbowText;
	public Text AboutText;
	public Text noEnoughCoins;
	
	/// <summary>
	/// Static, so other code can read it as Store.ArrowWind. Together with BowWind it picks which
	/// list Update draws, and storeArrows and storeBows always leave exactly one of the two true.
	/// </summary>
	public static bool ArrowWind;
	public bool BowWind;
	
	
	/// <summary>
	/// Set true by Buy only when neither view flag is set. While it is true, Update fades
	/// noEnoughCoins in and then clears it.
	/// </summary>
	public bool check;
	public bool check1;
	/// <summary>
	/// Static index of the item on display: 0–3 in the bows view and 0–5 in the arrows view. The
	/// arrow buttons move it with wraparound, and each view switch resets it to 0.
	/// </summary>
	public static int x;
	

	/// <summary>
	/// BowWind=true is overwritten at once by storeArrows, so the store always opens on the arrows
	/// list with x at 0. The click sound also plays here if music is on.
	/// </summary>
	void Start(){
		
		check=false;
		check1=false;
		
		ArrowWind=false;
		BowWind=true;
		storeArrows();
	}
	
	
	/// <summary>
	/// Rebuilds the item panel every frame from x and the saved state. Markers changed elsewhere,
	/// such as by equipedGet returning early, are therefore corrected on the next frame.
	/// </summary>
	void Update(){
		
		
		arrowsWinSp.renderer.enabled=false;
		arrowsWinSp.renderer.enabled=true;
		// Escape handles one layer per press, in this order: the bundles panel, EmptyDialog,
		// AboutDialog, then the view itself. In the bows view it switches to arrows; in the arrows
		// view it leaves the store. The returns skip the rest of this frame's redraw.
		if(Input.GetKeyUp(KeyCode.Escape)){
			if(PlayerPrefs.GetString("MusicOn")=="True") audio.PlayOneShot(buttonClick, 0.2f);
			
			if(statsCtrl.BundlesGrafix.activeSelf){
				statsCtrl.InappBackFunc();	
				return;
			}else if(EmptyDialog.activeSelf){
				emptyDialogHide();
				return;
			}else if(AboutDialog.activeSelf){
				AboutDialogHide();
				return;
			}else {
				
				if(BowWind)
					storeArrows();
				else
					backFunc();
				
			}
		}
		
	
	
		// The bow index maps to a saved key, and Buy must use the same mapping: 1 uses "bow2" at
		// 2000 coins, 2 uses "bow3" at 3000, and 3 uses "bow1" at 1000. Index 0 is free, so its
		// buy button stays hidden.
		if(BowWind){

			switch(x){
			case 0:
				bow1.SetActive(true);
				bow2.SetActive(false);
				bow3.SetActive(false);
				bow4.SetActive(false);
				
			
				bowsWinSp.renderer.enabled=false;
				bowsWinSp.renderer.enabled=true;
				priceText.text="0";
				arrowbowText.text="Accurate Fox";
				
				if(AboutButton.activeSelf)
					AboutButton.SetActive(false);
				
                   AboutText.text="\n"+"  "+"\n"+" ";

				buyBtnBow.SetActive(false);
				// The equipped marker follows GameController.weaponCount, which equipedGet sets to
				// x.
				if(GameController.weaponCount==0){
					equippedBow.SetActive(true);
					equippedBtnBow.SetActive(false);
				}
				else{
					equippedBow.SetActive(false);
					equippedBtnBow.SetActive(true);
				}
				break;



			case 1:

				
				bow1.SetActive(false);
				bow2.SetActive(true);
				bow3.SetActive(false);
				bow4.SetActive(false);
				
				bowsWinSp.renderer.enabled=false;
				bowsWinSp.renderer.enabled=true;
				priceText.text="2000";
				arrowbowText.text="Killer Wave";
				
				// The About button is shown for priced items, except when the loaded level index
				// is 1.
				if(!AboutButton.activeSelf && Application.loadedLevel!=1) AboutButton.SetActive(true);
				
				AboutText.text="\n"+" This Bow is Necessary for "+"\n"+" Hunting Mode, Without This "+"\n"+" you can't hit the Target "+"\n"+" Accurately.";
					
				if(PlayerPrefs.GetString("bow2")=="true")
				{
					buyBtnBow.SetActive(false);
					equippedBtnBow.SetActive(true);
				}
				else{
					buyBtnBow.SetActive(true);
					equippedBtnBow.SetActive(false);				
				}
				
				if(GameController.weaponCount==1)
					equippedBow.SetActive(true);
				else
					equippedBow.SetActive(false);
		
				break;
				
			case 2:
				bow1.SetActive(false);
				bow2.SetActive(false);
				bow3.SetActive(true);
				bow4.SetActive(false);

				bowsWinSp.renderer.enabled=false;
				bowsWinSp.renderer.enabled=true;
				
				priceText.text="3000";
				arrowbowText.text="Air Splitter";
				
				if(!AboutButton.activeSelf && Application.loadedLevel!=1) AboutButton.SetActive(true);
				
				AboutText.text="\n"+" This Bow is Compulsory for "+"\n"+" Action and Defence Mode "+"\n"+" Without This you can't hit "+"\n"+" the Target Precisely.";
				if(PlayerPrefs.GetString("bow3")=="true")
				{
					buyBtnBow.SetActive(false);
					equippedBtnBow.SetActive(true);
				}
				else{
					buyBtnBow.SetActive(true);
					equippedBtnBow.SetActive(false);				
				}
				
				if(GameController.weaponCount==2)
					equippedBow.SetActive(true);
				else
					equippedBow.SetActive(false);
				
				
				break;
				
			case 3:
				bow1.SetActive(false);
				bow2.SetActive(false);
				bow3.SetActive(false);
				bow4.SetActive(true);

				
				bowsWinSp.renderer.enabled=false;
				bowsWinSp.renderer.enabled=true;
				
				priceText.text="1000";
				arrowbowText.text="Instant Destructor";
				
				if(!AboutButton.activeSelf && Application.loadedLevel!=1) AboutButton.SetActive(true);
				
				AboutText.text="\n"+" This Bow is Mandatory for "+"\n"+" Action and Defence Mode "+"\n"+" Without This you can't hit "+"\n"+" the Target Perfectly.";
				if(PlayerPrefs.GetString("bow1")=="true")
				{
					buyBtnBow.SetActive(false);
					equippedBtnBow.SetActive(true);
				}
				else{
					buyBtnBow.SetActive(true);
					equippedBtnBow.SetActive(false);				
				}
				
				if(GameController.weaponCount==3)
					equippedBow.SetActive(true);
				else
					equippedBow.SetActive(false);
				
				
				break;
				
				

			


			}
			
			
			
		}else if(ArrowWind){
			// Arrow index 5 is the 100-coin item and draws arrowsNew[0], while indices 1–4 draw
			// arrowsNew[1] to arrowsNew[4], so arrowsNew needs at least five entries. The prices
			// shown here match the amounts charged in Buy.
			switch(x){
			case 0:
				arrow2.SetActive(true);
				arrow1.SetActive(false);
				priceText.text="0";
				arrowbowText.text="Sweeper";
				
				if(AboutButton.activeSelf && Application.loadedLevel!=1) AboutButton.SetActive(false);
				
				buyBtnArrow.SetActive(false);
				AboutText.text="\n"+"  "+"\n"+" ";

				
				// ArrowPick is written by equipedGet, so the marker appears on whichever index was
				// last equipped.
				if(PlayerPrefs.GetInt("ArrowPick")==0)
					equippedArrow.SetActive(true);
				else
					equippedArrow.SetActive(false);
				
				break;
			
			case 1:
				arrow2.SetActive(false);
				arrow1.SetActive(true);
				arrow1.transform.GetChild(0).renderer.material=arrowsNew[1];
				priceText.text="200";
				arrowbowText.text="Splashier";
				
				if(!AboutButton.activeSelf && Application.loadedLevel!=1) AboutButton.SetActive(true);
				
				AboutText.text="\n"+" This arrow will Cancel "+"\n"+" The Wind effect by -1km";
				buyBtnArrow.SetActive(true);
				
				if(PlayerPrefs.GetInt("ArrowPick")==1)
					equippedArrow.SetActive(true);
				else
					equippedArrow.SetActive(false);

				
				break;

			case 2:
				
				arrow1.SetActive(true);
				arrow1.transform.GetChild(0).renderer.material=arrowsNew[2];

				
				priceText.text="300";
				arrowbowText.text="Skidder";
				
				if(!AboutButton.activeSelf && Application.loadedLevel!=1) AboutButton.SetActive(true);
				
				AboutText.text="\n"+" This arrow will minimize "+"\n"+" The Wind effect by -2km";
				buyBtnArrow.SetActive(true);
				
				if(PlayerPrefs.GetInt("ArrowPick")==2)
					equippedArrow.SetActive(true);
				else
					equippedArrow.SetActive(false);

				
				break;
			
			case 3:
				
				arrow1.SetActive(true);
				arrow1.transform.GetChild(0).renderer.material=arrowsNew[3];

				priceText.text="400";
				arrowbowText.text="Smasher";
				
				if(!AboutButton.activeSelf && Application.loadedLevel!=1) AboutButton.SetActive(true);
				
				AboutText.text="\n"+" This arrow will reduce "+"\n"+" The Wind effect by -3km";
				buyBtnArrow.SetActive(true);
				
				if(PlayerPrefs.GetInt("ArrowPick")==3)
					equippedArrow.SetActive(true);
				else
					equippedArrow.SetActive(false);
				
				
				break;
				
			case 4:
				
				arrow1.SetActive(true);
				arrow2.SetActive(false);
				arrow1.transform.GetChild(0).renderer.material=arrowsNew[4];
				priceText.text="500";
				arrowbowText.text="Splinter";
				
				if(!AboutButton.activeSelf && Application.loadedLevel!=1) AboutButton.SetActive(true);
				
				AboutText.text="\n"+" this arrow is necessary for "+"\n"+" defence and action mode "+"\n"+" without this you can't be "+"\n"+" able to hit the target "+"\n"+" Accurately";
				
				buyBtnArrow.SetActive(true);
				
				
				if(PlayerPrefs.GetInt("ArrowPick")==4)
					equippedArrow.SetActive(true);
				else
					equippedArrow.SetActive(false);
				
				
				break;

		
		case 5:
			
			arrow1.SetActive(true);
			arrow2.SetActive(false);
				arrow1.transform.GetChild(0).renderer.material=arrowsNew[0];
			priceText.text="100";
			arrowbowText.text="Striker";
			
			if(!AboutButton.activeSelf && Application.loadedLevel!=1) AboutButton.SetActive(true);
			
			AboutText.text="\n"+"this arrow is required "+"\n"+" for hunting mode without "+"\n"+" this you can't be able "+"\n"+" to hit the target Precisely";
			buyBtnArrow.SetActive(true);
			
			
			if(PlayerPrefs.GetInt("ArrowPick")==5)
				equippedArrow.SetActive(true);
			else
				equippedArrow.SetActive(false);
			
			
			break;
		}

		}
		
		
		
		// Raises alpha by 0.01 per frame while it is at most 0.95. For example, starting from 0
		// the text reaches full fade-in after roughly 96 frames.
		if(check){
					if(noEnoughCoins.color.a <= 0.95f){
						float setAlpha=noEnoughCoins.color.a+0.01f;
						Color goldCoinAlpha=noEnoughCoins.color;
						goldCoinAlpha.a=setAlpha;
						noEnoughCoins.color=goldCoinAlpha;
			
					}else{
						// Once alpha passes 0.95 it snaps to 0 and check clears, which hides the
						// text until Buy sets check again.
						int setAlpha=0;
						Color goldCoinAlpha=noEnoughCoins.color;
						goldCoinAlpha.a=setAlpha;
						noEnoughCoins.color=goldCoinAlpha;
						check=false;
					}
			
				}
		
	}





	public void emptyDialogActive(){
		EmptyDialog.SetActive(true);
		
		
	}
	
	
	public void emptyDialogHide(){
		EmptyDialog.SetActive(false);
		
	}

	
	
	public void AboutDialogActive(){
		AboutDialog.SetActive(true);
		
		
	}
	
	
	public void AboutDialogHide(){
		AboutDialog.SetActive(false);
		
	}
	
	
	
	
	
	/// <summary>
	/// Switches to the arrows list. Resetting x to 0 keeps the index in range, because an arrow
	/// index of 4 or 5 would match no bow case. The arrows tab sprite is dimmed to 0.4 alpha and
	/// the bows tab sprite is made opaque.
	/// </summary>
	public void storeArrows(){
		if(PlayerPrefs.GetString("MusicOn")=="True") audio.PlayOneShot(buttonClick, 0.2f);
		x=0;
		
		arrowsWinSp.color=new Color(arrowsWinSp.color.r, arrowsWinSp.color.g, arrowsWinSp.color.b, 0.4f);
		bowsWinSp.color=new Color(bowsWinSp.color.r, bowsWinSp.color.g, bowsWinSp.color.b, 1);
		
		ArrowWind=true;
		BowWind=false;
		
		
		arrow1.SetActive(true);
		bowsParent.SetActive(false);
		arrowsParent.SetActive(true);
		arrowsWinSp.renderer.enabled=false;
		arrowsWinSp.renderer.enabled=true;
		bowsWinSp.renderer.enabled=false;
		bowsWinSp.renderer.enabled=true;
		
		
		arrowStoreGfx.SetActive(true);
		bowStoreGfx.SetActive(false);

		
		// In level index 1, Next shows in the arrows view and Proceed shows in the bows view.
		if(Application.loadedLevel==1){
			NextBtn.SetActive(true);
			proceedBtn.SetActive(false);
		}
		
	}
	
	
	
	
	
	/// <summary>
	/// Mirror of storeArrows for the bows list, with the tab alphas swapped and arrow1 hidden.
	/// </summary>
	public void storeBows(){
		if(PlayerPrefs.GetString("MusicOn")=="True") audio.PlayOneShot(buttonClick, 0.2f);
	
		x=0;
			arrowsWinSp.color=new Color(arrowsWinSp.color.r, arrowsWinSp.color.g, arrowsWinSp.color.b, 1);
		bowsWinSp.color=new Color(bowsWinSp.color.r, bowsWinSp.color.g, bowsWinSp.color.b, 0.4f);
		
		ArrowWind=false;
		BowWind=true;
		
		arrow1.SetActive(false);
		bowsParent.SetActive(true);
		arrowsParent.SetActive(false);
		arrowsWinSp.renderer.enabled=false;
		arrowsWinSp.renderer.enabled=true;

		bowsWinSp.renderer.enabled=false;
		bowsWinSp.renderer.enabled=true;
		
		
		arrowStoreGfx.SetActive(false);
		bowStoreGfx.SetActive(true);
		
		
		if(Application.loadedLevel==1){
			NextBtn.SetActive(false);
			proceedBtn.SetActive(true);
		}
		
	}
	
	
	
	/// <summary>
	/// Equips the item at x in the current view. The choice is saved as ArrowPick or BowPick, which
	/// Update reads to place the equipped marker.
	/// </summary>
	public void equipedGet(){
		if(PlayerPrefs.GetString("MusicOn")=="True") audio.PlayOneShot(buttonClick, 0.2f);
	
		if(ArrowWind){
			
			equippedArrow.SetActive(true);
			// Indices 1–5 need at least one of the matching stock. With none, the method returns
			// before ArrowPick is saved, so the pick is unchanged and Update moves the marker back
			// on the next frame.
			if(x!=0){
				if(x==1){
					if(StatsControl.noOfArrows1<1)
						return;
					StatsControl.noOfArrows=StatsControl.noOfArrows1;
				}else if(x==2){
					if(StatsControl.noOfArrows2<1)
						return;
					StatsControl.noOfArrows=StatsControl.noOfArrows2;
				}else if(x==3){
					if(StatsControl.noOfArrows3<1)
						return;
					StatsControl.noOfArrows=StatsControl.noOfArrows3;
				}else if(x==4){
					if(StatsControl.noOfArrows4<1)
						return;
					StatsControl.noOfArrows=StatsControl.noOfArrows4;
				}else if (x==5){
					if(StatsControl.noOfArrows5<1)
						return;
					StatsControl.noOfArrows=StatsControl.noOfArrows5;
				}

					
				FireButton.weaponCountArrow=x;
				// Outside level index 1 the fire button swaps arrows at once. In level 1 only the
				// saved pick changes.
				if(Application.loadedLevel!=1)
					fireButton.ArrowChange();
			}else{
				StatsControl.noOfArrows=StatsControl.noOfArrows0;
				if(Application.loadedLevel!=1)
					fireButton.ArrowChangeNew();
			}
			
				PlayerPrefs.SetInt("ArrowPick",x);			
				PlayerPrefs.Save();
		}
		
		
		else if(BowWind){
			
			// No ownership check is made here. The bow index goes straight to
			// GameController.weaponCount and is saved as BowPick.
			equippedBow.SetActive(true);
			GameController.weaponCount=x;
			PlayerPrefs.SetInt("BowPick",x);
			PlayerPrefs.Save();
			if(Application.loadedLevel!=1)
				gameController.weaponChange();
		}

	}
	
	
	
	
	

	
	void OnGUI(){
		


		
	}
	
	
	
	
	
	
	
	
	
	
	
	public void backFuncToBows(){
		
		
	}
	
	
	
	
	
	/// <summary>
	/// Leaves the store: hides its graphics, swaps storeCam for playerCam and sets Time.timeScale
	/// back to 1 so game time runs again.
	/// </summary>
	public void backFunc(){
		
		if(PlayerPrefs.GetString("MusicOn")=="True") audio.PlayOneShot(buttonClick, 0.2f);
		GameController.isGUI=true;
		

		storeGrafix.SetActive(false);
		topBar.SetActive(true);
		playerCam.SetActive(true);
		storeCam.SetActive(false);
		
		Time.timeScale=1;
		
	}

	
	
	
	
	/// <summary>
	/// Charges coins for the item at x. For example, with 1500 coins in the bows view, x at 3 and
	/// "bow1" not yet owned, 500 coins remain, "bow1" is saved as "true" and itemPurchased is
	/// shown. An owned bow, too few coins, or bow or arrow index 0 opens EmptyDialog instead.
	/// </summary>
	public void Buy(){
		
		if(PlayerPrefs.GetString("MusicOn")=="True") audio.PlayOneShot(buttonClick, 0.2f);
		if(BowWind){
			if(x==3 && StatsControl.noOfCoins >=1000 && PlayerPrefs.GetString("bow1")!="true")
			{
				StatsControl.noOfCoins-=1000;
				PlayerPrefs.SetString("bow1","true");
				PlayerPrefs.Save();
				itemPurchased.SetActive(true);
			}else if(x==1 && StatsControl.noOfCoins >=2000 && PlayerPrefs.GetString("bow2")!="true")
			{
				StatsControl.noOfCoins-=2000;
				PlayerPrefs.SetString("bow2","true");
				PlayerPrefs.Save();
				itemPurchased.SetActive(true);
			}else if(x==2 && StatsControl.noOfCoins >=3000 && PlayerPrefs.GetString("bow3")!="true")
			{
				StatsControl.noOfCoins-=3000;
				PlayerPrefs.SetString("bow3","true");
				PlayerPrefs.Save();
				itemPurchased.SetActive(true);
			}
			else
				EmptyDialog.SetActive(true);
		}else if(ArrowWind){
			
			if(x==5 && StatsControl.noOfCoins >=100){
				StatsControl.noOfCoins-=100;
				// Each arrow purchase adds one to that type's stock, writes the new count into
				// noOfArrows as well, and saves the stock under its own key.
				StatsControl.noOfArrows=StatsControl.noOfArrows5=StatsControl.noOfArrows5+1;
				PlayerPrefs.SetInt("noOfArrows5",StatsControl.noOfArrows5);
				PlayerPrefs.Save();
				
				itemPurchased.SetActive(true);
			}
			
			else if(x==1 && StatsControl.noOfCoins >=200){
				StatsControl.noOfCoins-=200;
				StatsControl.noOfArrows=StatsControl.noOfArrows1=StatsControl.noOfArrows1+1;
				PlayerPrefs.SetInt("noOfArrows1",StatsControl.noOfArrows1);
				PlayerPrefs.Save();
				
				itemPurchased.SetActive(true);
			}else if(x==2 && StatsControl.noOfCoins >=300){
				StatsControl.noOfCoins-=300;
				StatsControl.noOfArrows=StatsControl.noOfArrows2=StatsControl.noOfArrows2+1;
				PlayerPrefs.SetInt("noOfArrows2",StatsControl.noOfArrows2);
				PlayerPrefs.Save();
				
				itemPurchased.SetActive(true);
			}else if(x==3 && StatsControl.noOfCoins >=400){
				StatsControl.noOfCoins-=400;
				StatsControl.noOfArrows=StatsControl.noOfArrows3=StatsControl.noOfArrows3+1;
				PlayerPrefs.SetInt("noOfArrows3",StatsControl.noOfArrows3);
				PlayerPrefs.Save();
				
				itemPurchased.SetActive(true);
			}else if(x==4 && StatsControl.noOfCoins >=500){
				StatsControl.noOfCoins-=500;
				StatsControl.noOfArrows=StatsControl.noOfArrows4=StatsControl.noOfArrows4+1;
				PlayerPrefs.SetInt("noOfArrows4",StatsControl.noOfArrows4);
				PlayerPrefs.Save();
				
				itemPurchased.SetActive(true);
			}else
				EmptyDialog.SetActive(true);
			
				
			
		}
		else
			check=true;
		
		// totalCoins is saved after every call, including calls that bought nothing.
		PlayerPrefs.SetInt("totalCoins",StatsControl.noOfCoins);
		PlayerPrefs.Save();

	}
	
	
	/// <summary>
	/// Costs 500 coins for one health kit. Both counts are saved together; with fewer than 500
	/// coins, EmptyDialog opens instead.
	/// </summary>
	public void BuyLifeFunc(){
		if(PlayerPrefs.GetString("MusicOn")=="True") audio.PlayOneShot(buttonClick, 0.2f);
		if(StatsControl.noOfCoins >=500)
		{
			StatsControl.noOfCoins-=500;
			StatsControl.noOfHealthkit+=1;
			
			PlayerPrefs.SetInt("noOfHealthKit",StatsControl.noOfHealthkit);
			PlayerPrefs.SetInt("totalCoins",StatsControl.noOfCoins);
			PlayerPrefs.Save();
			
			itemPurchased.SetActive(true);
		}else
			EmptyDialog.SetActive(true);
	}
	
	/// <summary>
	/// Same pattern as BuyLifeFunc at 250 coins for one fire arrow.
	/// </summary>
	public void fireEffectsPurchase(){
		if(PlayerPrefs.GetString("MusicOn")=="True") audio.PlayOneShot(buttonClick, 0.2f);
		if(StatsControl.noOfCoins >=250)
		{
			StatsControl.noOfCoins-=250;
			StatsControl.noOfFireArrow+=1;
			
			PlayerPrefs.SetInt("noOfFireArrow",StatsControl.noOfFireArrow);
			PlayerPrefs.SetInt("totalCoins",StatsControl.noOfCoins);
			
			PlayerPrefs.Save();
			
			itemPurchased.SetActive(true);
		}else
			EmptyDialog.SetActive(true);
	}
	
	
	/// <summary>
	/// Steps x back with wraparound: 0 becomes 3 for bows and 5 for arrows. Update shows the new
	/// item on the next frame.
	/// </summary>
	public void LeftBtnFunc(){
		if(PlayerPrefs.GetString("MusicOn")=="True") audio.PlayOneShot(buttonClick, 0.2f);
		if(BowWind){
			
			x--;
			if(x==-1){
				x=3;
				
			}
		}else if(ArrowWind){
			x--;
			if(x==-1){
				x=5;
				
			}
		}
	}
	
	/// <summary>
	/// Steps x forward with wraparound: 3 becomes 0 for bows, and 5 becomes 0 for arrows.
	/// </summary>
	public void RightBtnFunc(){
		if(PlayerPrefs.GetString("MusicOn")=="True") audio.PlayOneShot(buttonClick, 0.2f);
		if(BowWind){
			
			x++;
			if(x==4){
				x=0;
				
			}
		}else if(ArrowWind){
			x++;
			if(x==6){
				x=0;
				
			}
		}
	}



}
