/*
 * Builds a mobile main menu from a list of MenuButton entries. Each entry holds a button's text,
 * click handler, tag and locked flag. Initialize stacks a logo, a localized title and the buttons
 * from top to bottom, with sizes taken from the screen height, and switches to two columns when
 * there are more than four buttons. createButton turns each entry into an EvilGuiButton with a
 * skin, edge decoration images, an optional lock icon and a staggered entrance. createTicker adds
 * a bottom panel with a scrolling label and three link icons. Destroy removes the menu GUI by
 * name, and also the ticker GUI when tickerDestroy is set.
 */
using System;
using UnityEngine;


namespace SyderRetro
{
	/// <summary>
	/// Data for one menu entry; the overloads below differ only in which optional fields they fill.
	/// </summary>
	public class MenuButton
	{
		public string title;
		public EvilGuiComponent.EvilGuiEvent onMouseUp;
		public string tagString;
		public EvilGuiComponent.EvilGuiEvent onLeft;
		public EvilGuiComponent.EvilGuiEvent onRight;
		public bool locked;
		
		/// <summary>
		/// Builds through the two-argument overload, then sets the tag and lock state; in
		/// createButton a locked entry gets the locked skin and a lock icon.
		/// </summary>
		public static MenuButton create( string title , EvilGuiComponent.EvilGuiEvent onMouseUp , string tagString , bool lockStatus)
		{
			MenuButton m = create ( title , onMouseUp );
			m.tagString = tagString;
			m.locked = lockStatus;
			return m;
		}
		
		/// <summary>
		/// Every other overload starts here, so tagString, onLeft and onRight stay null and locked
		/// stays false unless the caller sets them afterwards.
		/// </summary>
		public static MenuButton create( string title , EvilGuiComponent.EvilGuiEvent onMouseUp )
		{
			return new MenuButton()
			{
				title = title ,
				onMouseUp = onMouseUp
			};
		}
		
		public static MenuButton create( string title , EvilGuiComponent.EvilGuiEvent onMouseUp , string tagString )
		{
			MenuButton m = create ( title , onMouseUp );
			m.tagString = tagString;
			return m;
		}
		
		/// <summary>
		/// Adds separate left and right handlers on top of the basic title and click handler.
		/// </summary>
		public static MenuButton create( string title , EvilGuiComponent.EvilGuiEvent onMouseUp , EvilGuiComponent.EvilGuiEvent onleft , EvilGuiComponent.EvilGuiEvent onright  )
		{
			MenuButton m = create ( title , onMouseUp );
			m.onLeft = onleft;
			m.onRight = onright;
			return m;
		}
	}
	
	/// <summary>
	/// Mobile layout for the base menu; reads buttonList, columns, titleString and the ticker flags
	/// inherited from EvilGuiDefaultMenu.
	/// </summary>
	public class EvilGuiDefaultMenu_MOBILE : EvilGuiDefaultMenu
	{
		public EvilGuiDefaultMenu_MOBILE() : base()
		{
			
		}
		
		/// <summary>
		/// Lays the menu out top to bottom with cursorY. For Screen.height 720: buttonSize 90,
		/// space 11 (integer division), logo at y 11 and 169 high, title at y 191 with font size
		/// 57, first button row at cursorY 270.
		/// </summary>
		public override void Initialize()
		{
			// Removes any existing ticker before the menu is rebuilt.
			if (this.tickerDestroyOnEnter)
			{
				EvilGui.instance().destroyGui("MainMenuGuiTicker");
			}
			int buttonSize = Screen.height / 8;
			int space = buttonSize / 8;
			int cursorY = 0;
			
			Texture2D textureLogo = ResourcesManager.Self.LoadGUITexture("syderarcadelogo");
			int logoHeight = (buttonSize*2) - space;
			// Keeps the texture's aspect ratio; for example, a 400x200 texture at logoHeight 169
			// gives a width of 338.
			int logoWidth = Mathf.RoundToInt(logoHeight * ((float)textureLogo.width / textureLogo.height));
			
			cursorY+=space;
			
			EvilGuiImage logo = EvilGuiImage.create(_guiName + ".logo", textureLogo, 0 , cursorY , logoWidth , logoHeight , null , EvilGuiComponent.Align.Top , EvilGuiComponent.Align.Middle);
			logo.Update();
			
			cursorY += logoHeight;
			
			cursorY+=space;
			
			title = EvilGuiLabel.create(_guiName + ".mainPanelTitle", Localization.Self.Get(titleString), 0 , cursorY );
			title.setSkin("menufont72");
			title.setAlignment( EvilGuiComponent.Align.Top , EvilGuiComponent.Align.Middle );
			title.Update();
			title.setFontSize(buttonSize-(space*3));
			title.appear(1f, 0.3f);
			//Set the title shown
			
			disappearingComponents.Add(title);
			
			cursorY+=buttonSize-space;
			
			int columnOffset = 0;
			// Button width is 43% of the screen width, kept within 230..900; 1280 px gives 550.
			int fullWidth = Mathf.Clamp(Mathf.RoundToInt(Screen.width * 0.43f) ,230,900);
			int[] buttonPosition = new int[2];
			
			// With five or more buttons, column 0 is shifted by +fullWidth/2 and column 1 by
			// -fullWidth/2 from the middle. Otherwise columns keeps its existing value and both
			// positions stay 0.
			if (this.buttonList.Count > 4)
			{
				this.columns = 2;
				columnOffset = fullWidth / 2;
				buttonPosition[0] = columnOffset;
				buttonPosition[1] = -columnOffset;
			}
			
			//In this point all buttons appear in mobile
			for (int i = 0; i< this.buttonList.Count; i++)
			{
				// pos chooses the edge decoration in createButton: 1 for the first column, 2 for
				// the second, 0 for a centered button. Five buttons give pos 1,2,1,2, and then 0
				// for the last one.
				int col = i % this.columns;
				int pos = 0;
				if (this.columns == 2 && col == 0)
				{
					pos = 1;
				}
				if (this.columns == 2 && col == 1)
				{
					pos = 2;
				}
				
				// A last button that would sit alone in column 0 is centered instead; this
				// overwrites buttonPosition[0], which no later button reads.
				if (col == 0 && i == this.buttonList.Count - 1)
				{
					buttonPosition[col] = 0;
					pos = 0;
				}
				
				
				
				EvilGuiButton button = createButton(this.buttonList[i] , buttonPosition[col] , cursorY , buttonSize , fullWidth , space , i, pos);
				
				disappearingComponents.Add(button);
				
				// The row advances only after the last column is filled, so two-column rows share
				// one y value.
				if (col == this.columns - 1)
				{
					cursorY+=buttonSize;
				}
			}
			
			// Runs only after all components exist; the ticker is then built only when
			// tickerCreate is set.
			ApplicationManager.Run(this);
			
			if (this.tickerCreate)
			{
				this.createTicker();
			}
		}
		
		/// <summary>
		/// The component name is _guiName, a dot, and the title with its dots turned into
		/// underscores, so the title adds no extra dot-separated segment. The button is drawn space
		/// below starty and is size-space tall. Its label font is 35% of that height: 79 px gives
		/// 28.
		/// </summary>
		public EvilGuiButton createButton( MenuButton buttonLogic , int startx ,  int starty , int size , int width , int space ,int index, int pos )
		{
			EvilGuiButton button = EvilGuiButton.create(_guiName + "." + buttonLogic.title.Replace(".", "_") , 
			                                            buttonLogic.title , 
			                                            startx , 
			                                            starty + space , 
			                                            width , 
			                                            size - space);
			if (!buttonLogic.locked)
			{
				button.setSkin("ButtonSimpleMenuMobile");
			}
			else
			{
				button.setSkin("ButtonSimpleMenuMobileLocked");
			}
			button.horizontalAlign = EvilGuiComponent.Align.Middle;
			button.verticalAlign = EvilGuiComponent.Align.Top;
			button.tagString = buttonLogic.tagString;
			button.labelScript.setFontSize(Mathf.RoundToInt((size - space) * 0.35f));
			button.labelScript.zorder += 2;
			button.labelScript.Update();
			button.registerDelegate("onMouseUp" , buttonLogic.onMouseUp);
			
			
			//details
			Texture2D textureRight = ResourcesManager.Self.LoadGUITexture("mobile_buttons_detail_r");
			
			Texture2D textureLeft = ResourcesManager.Self.LoadGUITexture("mobile_buttons_detail_l");
			
			Texture2D textureMiddle = ResourcesManager.Self.LoadGUITexture("mobile_buttons_detail_m");
			
			// All three detail images use the right texture's aspect ratio at the button's height.
			int H = button.h;
			int W = Mathf.RoundToInt(H * ((float)textureRight.width / textureRight.height));
			
			// A centered button (pos 0) gets a right and a left cap. The second column (pos 2)
			// gets only the right cap. The first column (pos 1) gets the middle piece on its right
			// edge plus the left cap.
			if (pos == 2 || pos == 0)
			{
				EvilGuiImage.create(this._guiName + "." + buttonLogic.title.Replace(".", "_") + "_right" ,
				                    textureRight , 
				                    -W/2,
				                    0,
				                    W ,
				                    H ,
				                    button , 
				                    EvilGuiComponent.Align.Middle , 
				                    EvilGuiComponent.Align.Right);
			}
			
			
			if ( pos == 1)
			{
				EvilGuiImage.create(this._guiName + "." + buttonLogic.title.Replace(".", "_") + "_right" ,
				                    textureMiddle , 
				                    -W/2,
				                    0,
				                    W ,
				                    H ,
				                    button , 
				                    EvilGuiComponent.Align.Middle , 
				                    EvilGuiComponent.Align.Right);
			}
			
			if ( pos == 1 || pos == 0)
			{
				EvilGuiImage.create(this._guiName + "." + buttonLogic.title.Replace(".", "_") + "_left" ,
				                    textureLeft , 
				                    -W/2,
				                    0,
				                    W ,
				                    H ,
				                    button , 
				                    EvilGuiComponent.Align.Middle , 
				                    EvilGuiComponent.Align.Left);
			}
			
			
			////lock if is locked
			if (buttonLogic.locked)
			{
				// A square icon, 90% of the button height, centered on the button.
				Texture2D lock_texture = ResourcesManager.Self.LoadGUITexture("mobile_buttons_detail_lock");
				
				EvilGuiImage lockIcon = EvilGuiImage.create(this._guiName + "." + buttonLogic.title.Replace(".", "_") + "_lock" ,
				                                            lock_texture ,
				                                            0 ,
				                                            0 ,
				                                            Mathf.RoundToInt(H*0.9f) ,
				                                            Mathf.RoundToInt(H*0.9f) ,
				                                            button ,
				                                            EvilGuiComponent.Align.Middle , 
				                                            EvilGuiComponent.Align.Middle );
				lockIcon.zorder = 10;
			}
			
				// Update runs after the decorations are attached. The second appear argument grows
				// by 0.2 per index, so button 0 gets 0.3, the same value as the title, and button
				// 3 gets 0.9.
				button.Update();
			//Add easing for entering
			button.appear(1f,0.3f+(0.2f*index));
				
			return button;
		}
		
		/// <summary>
		/// Removes every component registered under _guiName; the ticker lives under its own name
		/// and is removed only when tickerDestroy is set.
		/// </summary>
		public override void Destroy()
		{
			EvilGui.instance().destroyGui(_guiName);
			
			if (this.tickerDestroy)
			{
				EvilGui.instance().destroyGui("MainMenuGuiTicker");
			}
		}
		
		
		/// <summary>
		/// Returns without building anything when getComponent finds "Ticker". Here space is
		/// buttonSize/4, not /8 as in Initialize. With buttonSize 90 and space 22, box_size is
		/// 66+68*2=202, and xPos is the screen width minus 404.
		/// </summary>
		public void createTicker()
		{
			if (EvilGui.instance().getComponent("Ticker") != null)
			{
				return;
			}
			int buttonSize = Screen.height / 8;
			int space = buttonSize / 4;
			
			int box_size = ((space * 3) + (buttonSize - space) * 2);
			
			int xPos = Screen.width - box_size * 2;
			
			EvilGuiPanel tickerPanel = EvilGuiPanel.create ("MainMenuGuiTicker.Ticker" , box_size , space,xPos ,  buttonSize - space , null , EvilGuiComponent.Align.Bottom , EvilGuiComponent.Align.Left );
			
			tickerPanel.setSkin("PanelDark");
			
			// Clips the label to the panel, inset 16 px on each horizontal side.
			tickerPanel.setClipArea(16,0,tickerPanel.w - 32,tickerPanel.h);
			
			// The label starts far outside the panel and stays there until LabelTicker takes it
			// over when the slide finishes.
			EvilGuiLabel lbTicker = EvilGuiLabel.create("MainMenuGuiTicker.TickerLabel" , string.Empty, -1000000 , 0 , tickerPanel );
			
			lbTicker.setSkin("geo32");
			
			lbTicker.setAlignment( EvilGuiComponent.Align.Middle , EvilGuiComponent.Align.Right );
			
			// The icons are square at buttonSize-space. The second icon sits one icon width plus
			// one gap to the right of the first. The third uses that same offset measured from the
			// right edge.
			EvilGuiImage.create("MainMenuGuiTicker.Facebook", ResourcesManager.Self.LoadGUITexture("icons/facebook"),
			                     space , space , buttonSize - space , buttonSize - space , null , EvilGuiComponent.Align.Bottom , EvilGuiComponent.Align.Left ).registerDelegate("onMouseUp" , new EvilGuiComponent.EvilGuiEvent(hFacebook));
			
			EvilGuiImage.create("MainMenuGuiTicker.Twitter", ResourcesManager.Self.LoadGUITexture("icons/twitter"),
			                     space * 2 + (buttonSize - space) , space , buttonSize - space , buttonSize - space , null , EvilGuiComponent.Align.Bottom , EvilGuiComponent.Align.Left ).registerDelegate("onMouseUp" , new EvilGuiComponent.EvilGuiEvent(hTwitter));
			
			
				EvilGuiImage.create("MainMenuGuiTicker.Info", ResourcesManager.Self.LoadGUITexture("icons/info"),
			                     space * 2 + (buttonSize - space) , space , buttonSize - space , buttonSize - space , null , EvilGuiComponent.Align.Bottom , EvilGuiComponent.Align.Right ).registerDelegate("onMouseUp" , new EvilGuiComponent.EvilGuiEvent(hEvil));
				
				// Slides tickerPanel.x from Screen.width to box_size over one second. The null
				// checks skip the work when a reference is null by the time a callback runs.
				Easing.easeFloat(Screen.width , box_size , 1f , EasingType.InOutCubic)
				.setOnEasingProgressFloat (delegate (Easing es , float val) { 
					if (tickerPanel != null)
					{
						tickerPanel.x = Mathf.RoundToInt(val);
					}
				})
				.setOnEasingComplete ( delegate ()
				{
					if (lbTicker != null)
					{
						lbTicker.gameObject.AddComponent<SyderRetro.LabelTicker>().TickMe(tickerPanel , lbTicker );
					}
				});
		}
		
		/// <summary>
		/// Each handler matches the EvilGuiEvent signature, ignores its arguments, and opens a URL
		/// read from GameOptions.
		/// </summary>
		public void hEvil (Vector3 coords , EvilGuiComponent cmp)
		{
			Application.OpenURL(GameOptions.Self.evil_URL);
		}
		public void hFacebook (Vector3 coords , EvilGuiComponent cmp)
		{
			Application.OpenURL(GameOptions.Self.facebook_URL);
		}
		
		public void hTwitter (Vector3 coords , EvilGuiComponent cmp)
		{
			Application.OpenURL(GameOptions.Self.twitter_URL);
		}
		
		public void hGreenlight (Vector3 coords , EvilGuiComponent cmp)
		{
			Application.OpenURL(GameOptions.Self.greenlight_URL);
		}
		
		public void hGCAch (Vector3 coords , EvilGuiComponent cmp)
		{
			GameCenterManager.Self.ShowAchievements();
		}
		
	}
}
